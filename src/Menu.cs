/*
 * Each public method replaces the current scene with the one named in its matching string field,
 * using SceneManager.LoadScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
    public string _cenaGame;
    public string _cenaCassino;
    public string _cenaConcessionaria;

    public void carregarGame()
    {
        SceneManager.LoadScene(_cenaGame);
    }
    public void carregarCassino()
    {
        SceneManager.LoadScene(_cenaCassino);
    }

    public void carregarConcessionaria()
    {
        SceneManager.LoadScene(_cenaConcessionaria);
    }
}
