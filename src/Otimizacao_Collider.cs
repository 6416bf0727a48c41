using UnityEngine;

/// <summary>
/// Switches the listed components on while something is inside the trigger.
/// </summary>
public class Otimizacao_Collider : MonoBehaviour
{
    public Behaviour[] objetos;

    private void OnTriggerEnter(Collider other)
    {
        for (int I = 0; I < objetos.Length; I++)
        {
            objetos[I].enabled = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        // Any collider leaving switches them off, even if another collider is still inside.
        for (int I = 0; I < objetos.Length; I++)
        {
            objetos[I].enabled = false;
        }
    }
}
