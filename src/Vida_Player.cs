/*
 * Tracks the player's health, stamina, hunger and thirst every physics step and shows each as a
 * fill bar. FixedUpdate applies fall damage, checks health, then updates stamina, hunger and
 * thirst. Hunger and thirst lower stamina and health, so a change made in one step is clamped or
 * checked only on the next. When stamina runs out, the FirstPersonController's run speed is
 * swapped for the walking speed. Zero health hands off to the death screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

public class Vida_Player : MonoBehaviour
{
    CharacterController controlador;
    public GameObject  Jogador;

    [Range(1, 15)]
    public float AlturaQueda = 4f;
    [Range(1, 15)]
    public float DanoPorMetro = 5f;


    /// <summary>
    /// Height on the previous step; any downward change since then is added to the current fall.
    /// </summary>
    float UltimaPosicaoEmY;
    /// <summary>
    /// Total drop of the fall in progress, cleared whenever the controller is grounded.
    /// </summary>
    float DistanciaDeQueda;


    public Image BarraVida;
    public Image BarraEstamina;
    public Image BarraFome;
    public Image BarraSede;

    [Range(20, 1000)]
    public float VidaCheia = 100f;
    [Range(20, 1000)]
    public float EstaminaCheia = 100f;
    [Range(20, 1000)]
    public float FomeCheia = 100f;
    [Range(20, 1000)]
    public float SedeCheia = 100f;

    public float VidaAtual;
    public float EstaminaAtual;
    public float FomeAtual;
    public float SedeAtual;

    [Range(20, 1000)]
    public float velocidadeEstamina = 250f;

    bool semEstamina;
    //Tempo para tirar a vida por conta da baixa de comida ou bebida
    float cronometroFome;
    float cronometroSede;


    //Velocidade do personagem
    float velocidadeCaminhando;
    float velocidadeCorrendo;

    //Script para tela de Morte
    public TelaDeMorte _scriptMorte;

    private void Start()
    {
        controlador = Jogador.GetComponent<CharacterController>();

        //Setando os status
        VidaAtual = VidaCheia;
        EstaminaAtual = EstaminaCheia;
        FomeAtual = FomeCheia;
        SedeAtual = SedeCheia;

        //Setando as velocidades
        velocidadeCaminhando = Jogador.GetComponent<FirstPersonController>().m_WalkSpeed;
        velocidadeCorrendo = Jogador.GetComponent<FirstPersonController>().m_RunSpeed;
    }

    private void FixedUpdate()
    {
        SistemaDeQueda();
        SistemaDeVida();
        SistemaDeEstamina();
        SistemaDeFome();
        SistemaDeSede();
        AplicarBarras();
    }

    private void SistemaDeQueda()
    {
        if (UltimaPosicaoEmY > Jogador.transform.position.y)
        {
            // Only downward velocity counts, so a position drop while moving upward adds nothing.
            if (controlador.velocity.y < 0)
            {
                DistanciaDeQueda += UltimaPosicaoEmY - Jogador.transform.position.y;
            }
        }

        UltimaPosicaoEmY = Jogador.transform.position.y;

        // Example: with AlturaQueda 4 and DanoPorMetro 5, landing after a 6 m drop costs 30
        // health, while a 3 m drop is cleared below without damage.
        if (DistanciaDeQueda >= AlturaQueda && controlador.isGrounded)
        {
            VidaAtual -= DanoPorMetro * DistanciaDeQueda;
            DistanciaDeQueda = 0f;
        }

        if (DistanciaDeQueda < AlturaQueda && controlador.isGrounded)
        {
            DistanciaDeQueda = 0f;
        }
    }

    private void SistemaDeFome()
    {
        // Hunger drops half a unit per second, so a full 100 empties in 200 seconds.
        FomeAtual -= Time.deltaTime / 2;
        if (FomeAtual >= FomeCheia)
        {
            FomeAtual = FomeCheia;
        }

        if (FomeAtual <= 0)
        {
            FomeAtual = 0;
            cronometroFome += Time.deltaTime;
            // Every three seconds spent at zero hunger costs 0.5% of full health and 10% of full
            // stamina.
            if (cronometroFome >= 3)
            {
                VidaAtual -= VidaCheia * 0.005f;
                EstaminaAtual -= EstaminaCheia * 0.100f;
                cronometroFome = 0;
            }
        }
        else
        {
            cronometroFome = 0;
        }
    }
    private void SistemaDeSede()
    {
        SedeAtual -= Time.deltaTime / 2;
        if (SedeAtual >= SedeCheia)
        {
            SedeAtual = SedeCheia;
        }

        if (SedeAtual <= 0)
        {
            SedeAtual = 0;
            cronometroSede += Time.deltaTime;
            if (cronometroSede >= 3)
            {
                // Zero thirst only drains stamina, 10% of full every three seconds.
                EstaminaAtual -= EstaminaCheia * 0.100f;
                cronometroSede = 0;
            }
        }
        else
        {
            cronometroSede = 0;
        }
    }

    private void SistemaDeEstamina()
    {
        // Product of the stamina and hunger fractions, each 0 to 1 when in range; e raised to it
        // scales regeneration and drain by 1 to about 2.72.
        float calculoDePotencia = (1 / EstaminaCheia * EstaminaAtual) * (1 / FomeCheia * FomeAtual);

        //Regenerar estamina
        if (EstaminaAtual >= EstaminaCheia)
        {
            EstaminaAtual = EstaminaCheia;
        }
        else
        {
            // With velocidadeEstamina 250, regeneration is 6.25 per second times that factor.
            EstaminaAtual += Time.deltaTime * (velocidadeEstamina / 40f) * Mathf.Pow(2.718f, calculoDePotencia);
        }

        //Gasta estamina
        if (EstaminaAtual <= 0)
        {
            EstaminaAtual = 0;
            Jogador.GetComponent<FirstPersonController>().m_RunSpeed = velocidadeCaminhando;
            semEstamina = true;
        }
        // Running returns only once stamina refills to 15% of full, so it does not toggle each
        // step near zero.
        if (semEstamina == true && EstaminaAtual >= (EstaminaCheia * 0.15f))
        {
            Jogador.GetComponent<FirstPersonController>().m_RunSpeed = velocidadeCorrendo;
            semEstamina = false;
        }

        if (Jogador.GetComponent<FirstPersonController>().m_IsWalking == false && semEstamina == false)
        {

            // Running drains 250/15, about 16.7 per second times the factor, which exceeds
            // regeneration, for a net loss near 10.4 at factor 1.
            EstaminaAtual -= Time.deltaTime * (velocidadeEstamina / 15f) * Mathf.Pow(2.718f, calculoDePotencia);
        }
    }
    private void SistemaDeVida()
    {
        if (VidaAtual >= VidaCheia)
        {
            VidaAtual = VidaCheia;
        }
        else
        if (VidaAtual <= 0)
        {
            VidaAtual = 0;
            Morreu();
        }
    }

    private void AplicarBarras()
    {
        // Each fill is the stat divided by its full value.
        BarraVida.fillAmount = 1f / VidaCheia * VidaAtual;
        BarraEstamina.fillAmount = 1f / EstaminaCheia * EstaminaAtual;
        BarraFome.fillAmount = 1f / FomeCheia * FomeAtual;
        BarraSede.fillAmount = 1f / SedeCheia * SedeAtual;
    }
    
    private void Morreu()
    {   
        // A mounted player is dismounted before the death screen starts.
        if (Jogador.GetComponent<EnterAndExit>()._naMoto == true)
        {
            Jogador.GetComponent<EnterAndExit>().Descer();
        }

        _scriptMorte.enabled = true;
        _scriptMorte.morreu();
        // Health is set back so the zero check does not call Morreu again on the next step.
        VidaAtual = 100;
    }

    public void Dano()
	{
        // The integer overload excludes the upper bound, so damage ranges from 5 to 19.
        int dano = Random.Range(5, 20);
        VidaAtual = VidaAtual - dano;
    }
}
