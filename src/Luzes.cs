/*
 * Drives a vehicle's turn signals, hazard light and headlights by counting Update calls. The
 * public Ligar methods only flip flags and reset the shared counter Contagem. Update runs
 * SistPiscas while EstaNoCarro is true, and SistPiscas wraps Contagem at Tempo and runs the blink
 * routine for whichever flag is set. Each blink routine advances Contagem, so the toggles keep at
 * most one of the three blinkers running at a time.
 */
using UnityEngine;

public class Luzes : MonoBehaviour
{

    public GameObject[] LuzPiscaEsq;
    public GameObject[] LuzPiscaDir;
    public Material LuzPiscaAlerta;
    public GameObject LuzesNormais;
    public Material Farol;
    private bool LigDeslPiscaDir;
    private bool LigDeslPiscaEsq;
    private bool LigDeslLuzes;
    private bool LuzAlertaLigada;
    private float Contagem;
    /// <summary>
    /// Length of one blink cycle in Update calls. The lights are dark up to Tempo/2 (integer
    /// division) and lit after it, so the real blink rate follows the frame rate.
    /// </summary>
    public int Tempo = 50;
    public bool _setas;

    [HideInInspector]
    public bool EstaNoCarro;
    // Start is called before the first frame update
    void Start()
    {
        EstaNoCarro = true;

        LigDeslPiscaDir = false;
        LigDeslPiscaEsq = false;
        LigDeslLuzes = false;
    }

    // Update is called once per frame
    void Update()
    {
        // The headlight objects follow the flag every frame even when EstaNoCarro is false, but
        // the Farol emission changes only inside SistPiscas.
        LuzesNormais.SetActive(LigDeslLuzes);
        if (EstaNoCarro) { SistPiscas(); }
    }
    void PiscaEsquerdo()
    {
        Contagem++;
        if (Contagem > Tempo / 2)
        {
            for (int I = 0; I < LuzPiscaEsq.Length; I++)
            {
                LuzPiscaEsq[I].SetActive(true);
            }
        }
        // When Contagem reaches Tempo, both conditions hold in the same call, so the lights go on
        // and then off at once. With Tempo 50 they are lit on counts 26 to 49 and dark from 50
        // until SistPiscas wraps the count and it climbs past 25 again.
        if (Contagem >= Tempo)
        {
            for (int I = 0; I < LuzPiscaEsq.Length; I++)
            {
                LuzPiscaEsq[I].SetActive(false);
            }
        }
    }
    void PiscaDireito()
    {
        Contagem++;
        if (Contagem > Tempo / 2)
        {
            for (int I = 0; I < LuzPiscaDir.Length; I++)
            {
                LuzPiscaDir[I].SetActive(true);
            }
        }
        if (Contagem >= Tempo)
        {
            for (int I = 0; I < LuzPiscaDir.Length; I++)
            {
                LuzPiscaDir[I].SetActive(false);
            }
        }
    }

    void PiscaAlerta()
    {
        Contagem++;
        if (Contagem > Tempo / 2)
        {
            // The hazard light blinks by switching the material's emission keyword on and off, not
            // by activating objects.
            LuzPiscaAlerta.EnableKeyword("_EMISSION");
        }
        if (Contagem >= Tempo)
        {
            LuzPiscaAlerta.DisableKeyword("_EMISSION");
        }
    }
    void SistPiscas()
    {
        // The wrap happens before any blink routine runs, so the call after the off step starts
        // again from a count of 1.
        if (Contagem >= Tempo)
        {
            Contagem = 0;
        }
        // When _setas is false, the blinkers and the hazard light are left in whatever state they
        // last had, and only the headlight material is still updated.
        if (_setas)
        {
            if (LuzAlertaLigada)
            {
                PiscaAlerta();
            }
            else
            {
                // While the hazard light is off, its emission is cleared every frame, so turning
                // it off also darkens it mid-cycle.
                LuzPiscaAlerta.DisableKeyword("_EMISSION");
            }
            if (LigDeslPiscaDir)
            {
                PiscaDireito();
            }
            else
            {
                for (int I = 0; I < LuzPiscaDir.Length; I++)
                {
                    LuzPiscaDir[I].SetActive(false);
                }
            }
            if (LigDeslPiscaEsq)
            {
                PiscaEsquerdo();
            }
            else
            {
                for (int I = 0; I < LuzPiscaEsq.Length; I++)
                {
                    LuzPiscaEsq[I].SetActive(false);
                }
            }
        }
        if (LigDeslLuzes)
        {
            Farol.EnableKeyword("_EMISSION");
        }
        else
        {
            Farol.DisableKeyword("_EMISSION");
        }
    }
    public void LigarFarol()
    {
        LigDeslLuzes = !LigDeslLuzes;
    }
    /// <summary>
    /// Resetting Contagem starts the new blinker with a dark half cycle. Clearing the other two
    /// flags stops a second routine from also advancing the shared counter, which would make the
    /// blink twice as fast.
    /// </summary>
    public void LigarSetaEsq()
    {
        LigDeslPiscaEsq = !LigDeslPiscaEsq;
        Contagem = 0;
        LigDeslPiscaDir = false;
        LuzAlertaLigada = false;
    }
    public void LigarSetaDir()
    {
        LigDeslPiscaDir = !LigDeslPiscaDir;
        Contagem = 0;
        LigDeslPiscaEsq = false;
        LuzAlertaLigada = false;
    }
    public void LigarAlerta()
    {
        LuzAlertaLigada = !LuzAlertaLigada;
        Contagem = 0;
        LigDeslPiscaEsq = false;
        LigDeslPiscaDir = false;
    }
}
