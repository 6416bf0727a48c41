/*
 * Shows BtnFree while a collider tagged Player or Moto is inside this trigger and hides it when
 * such a collider leaves; both tags are handled the same way.
 */
using UnityEngine;

public class DoorDepositoFree : MonoBehaviour {

    public GameObject BtnFree;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            BtnFree.SetActive(true);
        }
        else if (other.CompareTag("Moto"))
        {
            BtnFree.SetActive(true);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            BtnFree.SetActive(false);
        }
        else if (other.CompareTag("Moto"))
        {
            BtnFree.SetActive(false);
        }
    }
}
