/*
 * Switches a shop behaviour, its canvas and two objects on while a collider tagged Moto is inside
 * this trigger, and off when it leaves.
 */
using UnityEngine;
using UnityEngine.UI;

public class AtivarOficina : MonoBehaviour
{
    public Behaviour _script;
    public GameObject _canvasOficina, cor1, cor2, ads, ads2;
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Moto"))
        {
            _script.enabled = true;
            _canvasOficina.SetActive(true);
            cor1.SetActive(true);
            cor2.SetActive(true);
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Moto"))
        {
            _script.enabled = false;
            _canvasOficina.SetActive(false);
            cor1.SetActive(false);
            cor2.SetActive(false);
            // On leaving, ads is also hidden and ads2 shown.
            ads.SetActive(false);
            ads2.SetActive(true);
        }
    }
}
