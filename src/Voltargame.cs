/*
 * Loads the scene named in nome_Cena when the assigned button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Voltargame : MonoBehaviour
{
    public Button voltar;
    public string nome_Cena;

    void Start()
    {
        // Subscribed once at startup.
        voltar.onClick.AddListener(voltarMenu);
    }

    public void voltarMenu()
    {
        SceneManager.LoadScene(nome_Cena);
    }
}
