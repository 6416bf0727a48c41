/*
 * Enables the listed behaviours while any collider is inside this trigger. The count of colliders
 * inside decides when they switch off.
 */
using UnityEngine;

public class Otimizacao_Collider : MonoBehaviour
{
    public Behaviour[] objetos;
    int dentro;

    private void OnTriggerEnter(Collider other)
    {
        dentro++;
        for (int I = 0; I < objetos.Length; I++)
        {
            objetos[I].enabled = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        // They switch off when the last collider inside leaves.
        dentro--;
        for (int I = 0; I < objetos.Length; I++)
        {
            objetos[I].enabled = dentro > 0;
        }
    }
}
