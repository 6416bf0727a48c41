/*
 * Destroys the first DATA-tagged object found if two or more exist, then marks this object to
 * persist across scene loads.
 */
using UnityEngine;

public class DATA : MonoBehaviour
{
    private GameObject[] Datas;

    private void Awake()
    {
        Datas = GameObject.FindGameObjectsWithTag("DATA");

        if (Datas.Length >= 2)
        {
            Destroy(Datas[0]);
        }
        DontDestroyOnLoad(transform.gameObject);
    }
}
