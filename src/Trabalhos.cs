/*
 * Runs a delivery-job point that the player or the moto can enter. On entry it shows the contract
 * object when no delivery is running, or the olhoGrande object when one is, and hides the same
 * object on exit. Pressing the action button starts a job: it moves the Entrega object to a random
 * destination, sets its item type from workType, marks it as delivering, turns on the map marker
 * and hides the contract. The shared Entregas.entregando flag ties the button and both trigger
 * handlers together.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Trabalhos : MonoBehaviour {
    public enum Works
    {
        Pizzaria,
        Agua,
        Gas,
        Farmacia
    }
    public Works workType;
    public Transform[] Destinos;
    public GameObject contrato;
    public GameObject olhoGrande;
    public GameObject Entrega;
    public Button button_Acao;
    /// <summary>
    /// Cached Entregas component of Entrega, read by Trabalho and both trigger handlers.
    /// </summary>
    Entregas Script;
    public MapMarker _scriptMarker;



    private void Start()
    {
        button_Acao.onClick.AddListener(Trabalho);
        // Caching here means the trigger handlers and Trabalho depend on Start having already run.
        Script = Entrega.GetComponent<Entregas>();
    }

    public void Trabalho()
    {
        
        // The integer Random.Range excludes its upper bound, so with 3 destinations destino is 0,
        // 1 or 2. At least one destination is required, because the result is used as an index.
        int destino = Random.Range(0, Destinos.Length);
        _scriptMarker.isActive = true;

         // Each case runs the same steps and differs only in the Entregas.TIPO value. A workType
         // outside the four cases changes nothing here, although the marker is already active.
         switch (workType)
        {
            case Works.Pizzaria:
                Entrega.SetActive(true);
                Script.TipoDoItem = Entregas.TIPO.Pizzaria;
                contrato.SetActive(false);
                Script.entregando = true;
                Entrega.transform.position = Destinos[destino].position;
                break;

            case Works.Agua:
                Entrega.SetActive(true);
                Script.TipoDoItem = Entregas.TIPO.Agua;
                contrato.SetActive(false);
                Script.entregando = true;
                Entrega.transform.position = Destinos[destino].position;
                break;
            case Works.Gas:
                Entrega.SetActive(true);
                Script.TipoDoItem = Entregas.TIPO.Gas;
                contrato.SetActive(false);
                Script.entregando = true;
                Entrega.transform.position = Destinos[destino].position;
                break;
            case Works.Farmacia:
                Entrega.SetActive(true);
                Script.TipoDoItem = Entregas.TIPO.Farmacia;
                contrato.SetActive(false);
                Script.entregando = true;
                Entrega.transform.position = Destinos[destino].position;
                break;
        }




    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {

            // OnTriggerExit reads the same flag, so the object shown on entry is the one hidden on
            // exit, unless entregando changes while the collider is inside.
            if (Script.entregando)
            {
                olhoGrande.SetActive(true);
            }
            else
            {
                contrato.SetActive(true);
            }


        }
        else
        if (other.CompareTag("Moto"))
        {

            if (Script.entregando)
            {
                olhoGrande.SetActive(true);
            }
            else
            {
                contrato.SetActive(true);
            }
          

        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
          
                if (Script.entregando)
                {
                    olhoGrande.SetActive(false);
                }
                else
                {
                    contrato.SetActive(false);
                }
            


        }
        else
        if (other.CompareTag("Moto"))
        {
            
                if (Script.entregando)
                {
                    olhoGrande.SetActive(false);
                }
                else
                {
                    contrato.SetActive(false);
                }
            


        }
    }
}
