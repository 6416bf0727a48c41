using UnityEngine;

public class TelaDeMorte : MonoBehaviour
{
    public GameObject _painel;

    /// <summary>
    /// Only shows _painel, which must be assigned.
    /// </summary>
    public void morreu()
    {
        _painel.SetActive(true);
    }
}
