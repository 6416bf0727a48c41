/*
 * Shows _button when any collider enters this trigger and hides it when any collider leaves.
 */
using UnityEngine;

public class ColliderGarage : MonoBehaviour
{
    public GameObject _button;

    void OnTriggerEnter(Collider other)
    {
        _button.SetActive(true);
    }

    void OnTriggerExit(Collider other)
    {
        _button.SetActive(false);
    }
}
