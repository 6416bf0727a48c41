/*
 * Slides a garage door open while a Player or Moto collider stays in the trigger; after any
 * collider leaves, it slides the door toward the closed position for five seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class DoorGaragem : MonoBehaviour {

    public Transform openDoor;
    public Transform closeDoor;
    public Transform porta;
    float cronometro;
    bool close;

	void OnTriggerStay (Collider other)
    {
        if (other.CompareTag("Player"))
        {
            porta.position = Vector3.Lerp(porta.position, openDoor.position, Time.deltaTime);
        }
        else if (other.CompareTag("Moto"))
        {
            porta.position = Vector3.Lerp(porta.position, openDoor.position, Time.deltaTime);
        }
    }
    void OnTriggerExit(Collider other)
    {
        // This runs for a collider with any tag, not only Player or Moto.
        close = true;
    }

    void Update()
    {
        if (close == true)
        {
            cronometro += Time.deltaTime;

            porta.position = Vector3.Lerp(porta.position, closeDoor.position, Time.deltaTime);

            // Closing motion lasts only 5 seconds, so the door then stays wherever the easing left
            // it.
            if (cronometro >= 5)
            {
                close = false;
                cronometro = 0;
            }
        }
    }


}
