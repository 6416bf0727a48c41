using UnityEngine;

/// <summary>
/// The bike's own model, run each physics step while enabled: speed in km/h, gears, revs,
/// steering, wheelie, crash and the riding camera. BikeCamera writes the inputs.
/// </summary>
public class BikeControl : MonoBehaviour
{
    [System.Serializable]
    public class BikeSetting
    {
        public bool automaticGear = true;
        public float maxWheelie = 50f;
        public Transform bikeCamera;
        // Zoom: the camera comes to half its distance.
        public bool On;
        public float maxSpeed = 120f;
        public float maxSpeedRe = 15f;
        // km/h gained per second at full throttle, and lost per second braking or rolling.
        public float aceleracao = 20f;
        public float freio = 40f;
        public float atrito = 5f;
        public int gears = 5;
        public float idleRPM = 800f;
        public float maxRPM = 4400f;
        // Degrees per second at full steer.
        public float curva = 60f;
        public float velocidadeWheelie = 60f;
        public float velocidadeBatida = 20f;
    }

    [System.Serializable]
    public class BikeRetrovisores
    {
        // true while the normal (unfolded) mirror set is on.
        public bool Lefth = true;
        public bool Rigth = true;
        public GameObject Normal_Lefth, Normal_Rigth, Dobrado_Lefth, Dobrado_Rigth;
        public GameObject[] Retrovisores_Normal_Lefth, Retrovisores_Dobrado_Lefth;
        public GameObject[] Retrovisores_Normal_Rigth, Retrovisores_Dobrado_Rigth;
    }

    public BikeSetting bikeSetting = new BikeSetting();
    public BikeRetrovisores bikeRetrovisores = new BikeRetrovisores();
    public GameObject _frente, _rabeta;
    public Material _corMoto, _corRoda;

    public float accelFwd, accelBack, steerAmount;
    public bool brake, shift, corte, controlCam;
    // Cleared when the fuel runs out: nothing accelerates.
    public bool activeControl = true;

    public float speed, motorRPM, wheelie;
    public int currentGear;
    public bool NeutralGear = true;
    public bool crash;

    // Signed speed: below zero while reversing.
    float velocidade;
    Vector3 posicaoCamera;
    Quaternion rotacaoCamera;

    void Start()
    {
        posicaoCamera = bikeSetting.bikeCamera.localPosition;
        rotacaoCamera = bikeSetting.bikeCamera.localRotation;
    }

    void FixedUpdate()
    {
        float dt = Time.deltaTime;

        if (brake)
        {
            velocidade = Aproximar(velocidade, 0, bikeSetting.freio * 2 * dt);
        }
        else if (activeControl && accelFwd > 0)
        {
            velocidade = Mathf.Clamp(velocidade + bikeSetting.aceleracao * accelFwd * dt, -bikeSetting.maxSpeedRe, bikeSetting.maxSpeed);
        }
        else if (accelBack > 0 && velocidade > 0)
        {
            velocidade = Aproximar(velocidade, 0, bikeSetting.freio * accelBack * dt);
        }
        else if (accelBack > 0 && activeControl)
        {
            // Standing still, the brake stick backs the bike up slowly.
            velocidade = Mathf.Clamp(velocidade - bikeSetting.aceleracao / 2 * accelBack * dt, -bikeSetting.maxSpeedRe, 0);
        }
        else
        {
            velocidade = Aproximar(velocidade, 0, bikeSetting.atrito * dt);
        }

        speed = velocidade < 0 ? -velocidade : velocidade;
        NeutralGear = velocidade == 0;

        float faixa = bikeSetting.maxSpeed / bikeSetting.gears;
        float giro;
        if (velocidade < 0)
        {
            currentGear = 0;
            giro = speed / bikeSetting.maxSpeedRe;
        }
        else
        {
            currentGear = (int)Mathf.Clamp((int)(speed / faixa) + 1, 1, bikeSetting.gears);
            giro = (speed - (currentGear - 1) * faixa) / faixa;
        }
        motorRPM = corte ? bikeSetting.maxRPM : bikeSetting.idleRPM + (bikeSetting.maxRPM - bikeSetting.idleRPM) * Mathf.Clamp(giro, 0, 1);

        if (crash && speed > 1)
        {
            crash = false;
        }

        wheelie = Aproximar(wheelie, shift ? bikeSetting.maxWheelie : 0, bikeSetting.velocidadeWheelie * dt);

        // Turns only while rolling; backwards the steering is mirrored.
        float yaw = transform.eulerAngles.y;
        if (speed > 0)
        {
            yaw += steerAmount * bikeSetting.curva * dt * (velocidade < 0 ? -1 : 1);
        }
        transform.rotation = Quaternion.Euler(-wheelie, yaw, 0);
        transform.position = transform.position + Quaternion.Euler(0, yaw, 0) * Vector3.forward * (velocidade / 3.6f * dt);

        bikeSetting.bikeCamera.localPosition = bikeSetting.On ? posicaoCamera * 0.5f : posicaoCamera;
        if (!controlCam)
        {
            bikeSetting.bikeCamera.localRotation = rotacaoCamera;
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        if (speed >= bikeSetting.velocidadeBatida)
        {
            crash = true;
            velocidade = 0;
            speed = 0;
        }
    }

    static float Aproximar(float atual, float alvo, float passo)
    {
        if (atual < alvo)
        {
            return Mathf.Clamp(atual + passo, atual, alvo);
        }
        return Mathf.Clamp(atual - passo, alvo, atual);
    }
}
