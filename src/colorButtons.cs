/*
 * Eases this Image's colour toward a random opaque target and picks a new target every
 * tempoParaTrocar seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class colorButtons : MonoBehaviour
{
    Color corRandom;
    public float velocidadeCor, tempoParaTrocar, cronometro;

    void Start()
    {
        corRandom = new Color(Random.Range(0f, 1f), Random.Range(0f, 1f), Random.Range(0f, 1f), 1);
    }

    void Update()
    {
        // Each frame this closes a deltaTime times velocidadeCor share of the remaining gap, so
        // the colour slows as it nears the target.
        GetComponent<Image>().color = Color.Lerp(GetComponent<Image>().color, corRandom, Time.deltaTime * velocidadeCor);
        cronometro += Time.deltaTime;
        if (cronometro > tempoParaTrocar)
        {
            cronometro = 0;
            corRandom = new Color(Random.Range(0f, 1f), Random.Range(0f, 1f), Random.Range(0f, 1f), 1);
        }
    }
}
