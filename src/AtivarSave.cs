/*
 * On start, flags the scene's ScriptDeSave with _cenaGame and calls DadosdoGame.
 */
using UnityEngine;

public class AtivarSave : MonoBehaviour
{
    ScriptDeSave script;

    private void Start()
    {
        script = FindObjectOfType<ScriptDeSave>();
        script._cenaGame = true;
        script.DadosdoGame();
    }
}
