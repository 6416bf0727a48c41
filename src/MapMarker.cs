using UnityEngine;

/// <summary>
/// The minimap icon of a point; shown only while isActive.
/// </summary>
public class MapMarker : MonoBehaviour
{
    public bool isActive;
    public GameObject _icone;

    void Update()
    {
        _icone.SetActive(isActive);
    }
}
