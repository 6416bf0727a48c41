/*
 * Runs a spin wheel: Play spends one chip and starts a spin whose speed, in degrees per frame, is
 * cronometro, which Update lowers by the frame time until it reaches zero. The wheel's final z
 * angle then picks a band that returns a chip, credits a fixed sum and saves, wipes all chips, or
 * gives nothing. Audio volume follows cronometro, so the sound fades as the wheel slows.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Casino : MonoBehaviour
{
    public string nomeCenaJogo = "Menu";
    public GameObject BT_Assistir;
    public Button play;
    public Button sair;
    public Text ficha_Text;
    /// <summary>
    /// Serves as both spin speed and audio volume; 0.001 is the idle value that keeps it above zero
    /// between spins.
    /// </summary>
    float cronometro;
    public bool rodar;
    public bool contemFichas;
    public bool premio;
    public Exibir_Dinheiro script;
    public int fichas;

    void Start()
    {
        cronometro = 0.001f;
        // Assigning a fresh event drops any listeners set in the Inspector, so each button runs
        // only the handler added here.
        play.onClick = new Button.ButtonClickedEvent();
        play.onClick.AddListener(() => { Play();});
        sair.onClick = new Button.ButtonClickedEvent();
        sair.onClick.AddListener(() => { Sair(); });
    }

    void Update()
    {
        GetComponent<AudioSource>().volume = cronometro;
        // The watch button is shown only while no chips are left.
        if (fichas >= 1)
        {
            contemFichas = true;
            BT_Assistir.SetActive(false);
        }
        else
        {
            contemFichas = false;
            BT_Assistir.SetActive(true);
        }
        if (rodar == true)
        {
            // Rotation is per frame, not scaled by time: a start of 10 at 60 frames per second
            // drops by 1/60 each frame for about 600 frames, turning roughly 3000 degrees.
            cronometro -= Time.deltaTime;
            transform.Rotate(0, 0, cronometro);
        }
        // Reached once per spin; setting premio makes the prize check below run in this same
        // frame.
        if (cronometro <= 0)
        {
            cronometro = 0;
            rodar = false;
            premio = true;
        }

        if (premio == true)
        {
            // Bands run in order of the z angle from 0 to 360, each upper bound inclusive; the
            // lowest band returns one chip.
            if (transform.localEulerAngles.z <= 15.75f)
            {
                fichas += 1;
                // Going back to the idle value stops the zero check above from setting premio
                // again and paying out every frame.
                cronometro = 0.001f;
                premio = false;
            }
            else if (transform.localEulerAngles.z > 15.75f && transform.localEulerAngles.z <= 44.5f)
            {
                script.script.adicionarDinheiro(250f);
                script.script.Save();
                cronometro = 0.001f;
                premio = false;
            }
            else if (transform.localEulerAngles.z > 44.5f && transform.localEulerAngles.z <= 73.25f)
            {
                script.script.adicionarDinheiro(150f);
                script.script.Save();
                cronometro = 0.001f;
                premio = false;
            }
            else if (transform.localEulerAngles.z > 73.25f && transform.localEulerAngles.z <= 105.75f)
            {
                fichas = 0;
                cronometro = 0.001f;
                premio = false;
            }
            else if (transform.localEulerAngles.z > 105.75f && transform.localEulerAngles.z <= 134.5f)
            {
                cronometro = 0.001f;
                premio = false;
            }
            else if (transform.localEulerAngles.z > 134.5f && transform.localEulerAngles.z <= 163.25f)
            {
                script.script.adicionarDinheiro(1000f);
                script.script.Save();
                cronometro = 0.001f;
                premio = false;
            }
            else if (transform.localEulerAngles.z > 163.25f && transform.localEulerAngles.z <= 195.25f)
            {
                script.script.adicionarDinheiro(350);
                script.script.Save();
                cronometro = 0.001f;
                premio = false;
            }
            else if (transform.localEulerAngles.z > 195.25f && transform.localEulerAngles.z <= 224f)
            {
                script.script.adicionarDinheiro(500f);
                script.script.Save();
                cronometro = 0.001f;
                premio = false;
            }
            else if (transform.localEulerAngles.z > 224f && transform.localEulerAngles.z <= 252.75f)
            {
                cronometro = 0.001f;
                premio = false;
            }
            else if (transform.localEulerAngles.z > 252.75f && transform.localEulerAngles.z <= 285.75f)
            {
                fichas = 0;
                cronometro = 0.001f;
                premio = false;
            }
            else if (transform.localEulerAngles.z > 285.75f && transform.localEulerAngles.z <= 314.5f)
            {
                script.script.adicionarDinheiro(850f);
                script.script.Save();
                cronometro = 0.001f;
                premio = false;
            }
            else if (transform.localEulerAngles.z > 314.5f)
            {
                script.script.adicionarDinheiro(80f);
                script.script.Save();
                cronometro = 0.001f;
                premio = false;
            }
        }
        ficha_Text.text = " " + fichas;
    }
    void Play()
    {
        if (rodar == false && contemFichas == true)
        {
            // The int overload excludes the upper bound, so the starting speed is a whole number
            // from 2 to 19.
            cronometro = Random.Range(2, 20);
            rodar = true;
            fichas -= 1;
        }
    }
    void Sair()
    {
        SceneManager.LoadScene(nomeCenaJogo, LoadSceneMode.Single);
    }
}
