/*
 * Lets the player sleep. Entering the trigger shows the sleep button only when the
 * DayNightController's currentTime is above 20 or below 6. Sono starts the sleeping animation, and
 * Update advances the clock by 12 after five seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dormir : MonoBehaviour {
    public DayNightController script;
    float hora;
    float cronometro;
    public GameObject Btn;
    bool dormindo;
    public Animator anim;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            // The hour is read once on entry, so the button does not appear if night falls while
            // the player is already inside.
            hora = script.currentTime;
            if (hora > 20)
            {
                Btn.SetActive(true);
            }
            else if(hora < 6)
            {
                Btn.SetActive(true);
            }
            else
            {
                Btn.SetActive(false);
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            Btn.SetActive(false);
        }
    }

    public void Sono()
    {
        anim.SetBool("Dormindo", true);
        dormindo = true;
        Btn.SetActive(false);
    }

    void Update()
    {
        if (dormindo == true)
        {
            cronometro += Time.deltaTime;

            if (cronometro >= 5)
            {
                // No wrap is applied here; for example, 22 becomes 34 as far as this code goes.
                script.currentTime += 12;
                anim.SetBool("Dormindo", false);
                dormindo = false;
                cronometro = 0;
            }
        }
    }
}
