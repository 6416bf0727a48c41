/*
 * Runs a door that charges to open. A Player-tagged collider entering the trigger shows the pay
 * button, and AbrirFecharPorta charges quantoCobrar through the shared save script and toggles the
 * door. Each frame Update eases the door toward its open or closed target, then closes it again
 * after 30 seconds open.
 */
using UnityEngine;

public class DoorDeposito : MonoBehaviour {

    public Transform openDoor;
    public Transform closeDoor;
    public Transform porta;
    public float quantoCobrar;
    bool isOpened;
    float cronometro;
    public Exibir_Dinheiro script;
    public GameObject BtnPago;
    public Collider colliderPago;
    // Update is called once per frame
    void Update () {
		if (isOpened == true)
        {
            // Lerp with Time.deltaTime as the factor covers a fraction of the remaining distance
            // each frame, so the door slows as it nears the target.
            porta.position = Vector3.Lerp(porta.position, openDoor.position, Time.deltaTime);
        }
        else
        {
            porta.position = Vector3.Lerp(porta.position, closeDoor.position, Time.deltaTime);
        }

        if (isOpened == true)
        {
            cronometro += Time.deltaTime;

            // The timer counts only while open; at 30 seconds it resets and re-enables
            // colliderPago so the paid trigger works again.
            if (cronometro >= 30)
            {
                isOpened = false;
                cronometro = 0;
                colliderPago.enabled = true;
            }
        }
	}

    public void AbrirFecharPorta()
    {
        script.script.removerDinheiro(quantoCobrar);
        colliderPago.enabled = false;
        BtnPago.SetActive(false);
        // This toggles rather than sets, so a second call while open starts closing the door.
        isOpened = !isOpened;
    }
    public void OpenFree()
    {
        // Opens without charging; the 30-second timer in Update still closes it.
        isOpened = true;
        colliderPago.enabled = false;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            BtnPago.SetActive(true);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            BtnPago.SetActive(false);
        }
    }
}
