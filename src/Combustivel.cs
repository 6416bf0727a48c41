/*
 * Each physics step adds the sibling BikeControl's speed divided by 3000 to _quantGasolina; for
 * example, a speed of 60 adds 0.02.
 */
using UnityEngine;

public class Combustivel : MonoBehaviour
{
    BikeControl _Bikescript;
    public float _quantGasolina = 30;

    void Start()
    {
        _Bikescript = GetComponent<BikeControl>();
    }
    void FixedUpdate()
    {
        _quantGasolina += (_Bikescript.speed)/3000;
    }
}
