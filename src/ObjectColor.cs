using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Workshop colour panel: each colour button paints mt, the bike material BikeCamera hands in.
/// </summary>
public class ObjectColor : MonoBehaviour
{
    public Material mt;

    public void TrocarCor(Image cor)
    {
        mt.color = cor.color;
    }
}
