/*
 * Shows one random tip at start, clears _cenaGame on the found ScriptDeSave and saves, then swaps
 * tips once after three seconds.
 */
using System.Collections;
using UnityEngine;

public class DicasBehaviour : MonoBehaviour
{
    public GameObject[] Textos;
    ScriptDeSave _script;
    int i;

    void Start()
    {
        i = Random.Range(0, Textos.Length);
        Textos[i].SetActive(true);
        _script = FindObjectOfType<ScriptDeSave>();
        _script._cenaGame = false;
        _script.Save();
        StartCoroutine("Tempo");
    }

    IEnumerator Tempo()
    {
        yield return new WaitForSeconds(3f);
        Textos[i].SetActive(false);
        // May pick the same tip again; the coroutine does not loop, so this is the only swap.
        i = Random.Range(0, Textos.Length);
        Textos[i].SetActive(true);
    }
}
