/*
 * Five seconds after start, hides the mini map and then this object itself.
 */
using UnityEngine;

public class CarregandoDados : MonoBehaviour
{
    public GameObject _miniMap;

    private void Start()
    {
        Invoke("Carregou", 5);
    }
    void Carregou()
    {
        _miniMap.SetActive(false);
        gameObject.SetActive(false);
    }
}
