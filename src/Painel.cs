/*
 * Each frame, shows the bike's speed and gear from BikeControl as text, as a needle, or both,
 * depending on selecione. If _contaGiro is set, it also turns a rev needle from the motor RPM. The
 * Digital and Dois cases use the same gear text rules.
 */
using UnityEngine;
using UnityEngine.UI;

public class Painel : MonoBehaviour
{
    public enum Opcoes { Digital, Ponteiro, Dois };

    public Opcoes selecione;

    public Text Velo;

    public Text GearText;
    private int gearst;
    public BikeControl script;

    public bool _contaGiro;
    public Transform velo, giro;

    public float _valorX, _valorXGiro;

    public float velocidade;
    float thisAngle;

    private void Update()
    {
        switch (selecione)
        {
            case Opcoes.Digital:

                gearst = script.currentGear;

                // The int cast drops the fraction, so a speed of 59.9 is shown as 59.
                Velo.text = ((int)script.speed).ToString();
                if (script.bikeSetting.automaticGear)
                {
                    // With automatic gears, a number appears only while the bike moves faster than
                    // 1. Moving with gear 0 or below shows R, and at or below speed 1 the text
                    // shows N whatever the gear, so gear 3 at speed 0.5 shows N.
                    if (gearst > 0 && script.speed > 1)
                    {
                        GearText.color = Color.green;
                        GearText.text = gearst.ToString();
                    }

                    else if (script.speed > 1)
                    {
                        GearText.color = Color.red;
                        GearText.text = "R";
                    }
                    else
                    {
                        GearText.color = Color.white;
                        GearText.text = "N";
                    }
                }
                else
                {
                    // With manual gears, the NeutralGear flag comes first, and otherwise gear 0
                    // shows R.
                    if (script.NeutralGear)
                    {
                        GearText.color = Color.white;
                        GearText.text = "N";
                    }
                    else if (script.currentGear != 0)
                    {
                        GearText.color = Color.green;
                        GearText.text = gearst.ToString();
                    }
                    else
                    {
                        GearText.color = Color.red;
                        GearText.text = "R";
                    }
                }

                break;

            case Opcoes.Ponteiro:

                // The needle turns 1.5 degrees per unit of speed, so a speed of 100 gives 150
                // degrees. The angle is negated on Z, and _valorX keeps the dial's fixed X tilt.
                velocidade = script.speed + (script.speed / 2);

                velo.localEulerAngles = new Vector3(_valorX, 0, -velocidade);

                break;
            case Opcoes.Dois:

                gearst = script.currentGear;

                Velo.text = ((int)script.speed).ToString();
                if (script.bikeSetting.automaticGear)
                {
                    if (gearst > 0 && script.speed > 1)
                    {
                        GearText.color = Color.green;
                        GearText.text = gearst.ToString();
                    }

                    else if (script.speed > 1)
                    {
                        GearText.color = Color.red;
                        GearText.text = "R";
                    }
                    else
                    {
                        GearText.color = Color.white;
                        GearText.text = "N";
                    }
                }
                else
                {
                    if (script.NeutralGear)
                    {
                        GearText.color = Color.white;
                        GearText.text = "N";
                    }
                    else if (script.currentGear != 0)
                    {
                        GearText.color = Color.green;
                        GearText.text = gearst.ToString();
                    }
                    else
                    {
                        GearText.color = Color.red;
                        GearText.text = "R";
                    }
                }
                // The Dois case draws the needle as well as the text, with the same 1.5 factor.
                velocidade = script.speed + (script.speed / 2);
                velo.localEulerAngles = new Vector3(_valorX, 0, -velocidade);
                break;
        }

        if (_contaGiro)
        {
            // The rev needle turns one degree per 20 RPM and is clamped to the range -180 to 220.
            // For example, 6000 RPM gives 300, which is limited to 220.
            thisAngle = script.motorRPM/20;
            thisAngle = Mathf.Clamp(thisAngle, -180, 220);
            giro.localEulerAngles = new Vector3(_valorXGiro, 0, -thisAngle);
        }
    }
}
