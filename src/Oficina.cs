/*
 * Lets the player change a bike's mirror models, fold the mirrors, and show or hide its front and
 * rear parts. Start schedules Igualar one second later. Igualar takes the BikeControl from the
 * BikeCamera and copies the bike's mirror flags, so every other public method must run after it.
 * Trocar steps through the mirror array for the current state, one side at a time, and shows only
 * the chosen entry. Config switches between the normal and folded groups and reuses the saved
 * index there.
 */
using UnityEngine;

public class Oficina : MonoBehaviour
{
    public BikeCamera _scriptBike;
    BikeControl _BikeScript;
    bool lefth;
    /// <summary>
    /// These starting values are only used until Igualar replaces lefth and rigth with the bike's
    /// own flags. frente and rabeta start true, so the first Frente or Rabeta call hides that part.
    /// </summary>
    bool rigth = true;
    bool frente = true;
    bool rabeta = true;
    public enum Lefth { Normal, Dobrado };
    public enum Rigth { Normal, Dobrado };
    /// <summary>
    /// Only one index per side is kept, and it is used for both the normal and the folded arrays.
    /// indiceL and indiceR hold the last value that Trocar showed.
    /// </summary>
    int l;
    int r;
    int indiceL;
    int indiceR;
    public Lefth _estadoLefth;
    public Rigth _estadoRigth;

    private void Start()
    {
        Invoke("Igualar", 1);
    }
    void Igualar()
    {
        _BikeScript = _scriptBike.bikeScript;
        lefth = _BikeScript.bikeRetrovisores.Lefth;
        rigth = _BikeScript.bikeRetrovisores.Rigth;
    }
    public void TrocarLefth()
    {
        switch (_estadoLefth)
        {
            case Lefth.Normal:

                GameObject[] NL = _BikeScript.bikeRetrovisores.Retrovisores_Normal_Lefth;

                for (int I = 0; I < NL.Length; I++)
                {
                    NL[I].SetActive(false);
                }

                // This steps the index forward and wraps it. With 3 entries, l goes 1, 2, 0, so
                // the first press after start shows entry 1. The >= branch also resets an index
                // carried over from a longer array.
                if (l < NL.Length - 1)
                {
                    l++;
                }
                else if (l >= NL.Length - 1)
                {
                    l = 0;
                }
                indiceL = l;
                NL[l].SetActive(true);
                break;

            case Lefth.Dobrado:

                GameObject[] DL = _BikeScript.bikeRetrovisores.Retrovisores_Dobrado_Lefth;

                for (int I = 0; I < DL.Length; I++)
                {
                    DL[I].SetActive(false);
                }
                if (l < DL.Length - 1)
                {
                    l++;
                }
                else if (l >= DL.Length - 1)
                {
                    l = 0;
                }

                indiceL = l;
                DL[l].SetActive(true);
                break;

        }
    }
    public void TrocarRigth()
    {
        switch (_estadoRigth)
        {
            case Rigth.Normal:

                GameObject[] NR = _BikeScript.bikeRetrovisores.Retrovisores_Normal_Rigth;

                for (int I = 0; I < NR.Length; I++)
                {
                    NR[I].SetActive(false);
                }

                if (r < NR.Length - 1)
                {
                    r++;
                }
                else if (r >= NR.Length - 1)
                {
                    r = 0;
                }
                indiceR = r;
                NR[r].SetActive(true);
                break;

            case Rigth.Dobrado:

                GameObject[] DR = _BikeScript.bikeRetrovisores.Retrovisores_Dobrado_Rigth;

                for (int I = 0; I < DR.Length; I++)
                {
                    DR[I].SetActive(false);
                }

                if (r < DR.Length - 1)
                {
                    r++;
                }
                else if (r >= DR.Length - 1)
                {
                    r = 0;
                }

                indiceR = r;
                DR[r].SetActive(true);
                break;

        }
    }
    public void ConfigLefth()
    {
        lefth = !lefth;

        // When lefth is true, the normal group is shown and the folded group is hidden.
        if (lefth)
        {
            _BikeScript.bikeRetrovisores.Normal_Lefth.SetActive(true);
            _BikeScript.bikeRetrovisores.Dobrado_Lefth.SetActive(false);
            _estadoLefth = Lefth.Normal;
            GameObject[] L = _BikeScript.bikeRetrovisores.Retrovisores_Normal_Lefth;
            for (int I = 0; I < L.Length; I++)
            {
                L[I].SetActive(false);
            }
            // The index chosen under the other state is reused here, so the target array needs
            // more than indiceL entries.
            L[indiceL].SetActive(true);
        }
        else
        {
            _BikeScript.bikeRetrovisores.Normal_Lefth.SetActive(false);
            _BikeScript.bikeRetrovisores.Dobrado_Lefth.SetActive(true);
            _estadoLefth = Lefth.Dobrado;
            GameObject[] L = _BikeScript.bikeRetrovisores.Retrovisores_Dobrado_Lefth;
            for (int I = 0; I < L.Length; I++)
            {
                L[I].SetActive(false);
            }
            L[indiceL].SetActive(true);
        }
    }
    public void ConfigRigth()
    {
        rigth = !rigth;

        if (rigth)
        {
            _BikeScript.bikeRetrovisores.Dobrado_Rigth.SetActive(false);
            _BikeScript.bikeRetrovisores.Normal_Rigth.SetActive(true);
            _estadoRigth = Rigth.Normal;
            GameObject[] R = _BikeScript.bikeRetrovisores.Retrovisores_Normal_Rigth;
            for (int I = 0; I < R.Length; I++)
            {
                R[I].SetActive(false);
            }
            // As on the left side, the saved right index is applied to whichever array has just
            // become active.
            R[indiceR].SetActive(true);
        }
        else
        {
            _BikeScript.bikeRetrovisores.Normal_Rigth.SetActive(false);
            _BikeScript.bikeRetrovisores.Dobrado_Rigth.SetActive(true);
            _estadoRigth = Rigth.Dobrado;
            GameObject[] R = _BikeScript.bikeRetrovisores.Retrovisores_Dobrado_Rigth;
            for (int I = 0; I < R.Length; I++)
            {
                R[I].SetActive(false);
            }
            R[indiceR].SetActive(true);
        }
    }

    /// <summary>
    /// Each call flips the visibility of the bike's front part. The local flag is the only record
    /// of its state.
    /// </summary>
    public void Frente()
    {
        frente = !frente;
        _BikeScript._frente.SetActive(frente);
    }

    public void Rabeta()
    {
        rabeta = !rabeta;
        _BikeScript._rabeta.SetActive(rabeta);
    }
}
