/*
 * Switches the player between walking and riding a motorbike. The trigger shows the mount button
 * when a Moto-tagged collider is near. Subir hides the walking player, shows the rider, swaps
 * canvases, parks the person camera under the rider, enables BikeCamera and moves the phone onto
 * the holder. Descer reverses these steps. Person finds the rider and holder by tag, so it must
 * run before Subir or Descer is used.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnterAndExit : MonoBehaviour 
{
    public GameObject _canvasPlayer;
    public GameObject _canvasMoto;

    public GameObject _player;
    public GameObject _piloto;

    public GameObject _camPerson;

    public Button _subir;

    [HideInInspector]
    public bool _naMoto;
    public BikeCamera _scriptMoto;

    public Transform _celPlayer, _SuporteCel, _celular;

    public Transform _pivotCasa;

	void Start()
	{
        // Person runs after 0.6 s, later than the 0.5 s delay gerarMoto uses before spawning the
        // bike.
        Invoke("Person", .6f);

	}

	void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Moto"))
        {
            _subir.gameObject.SetActive(true);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Moto"))
        {
            _subir.gameObject.SetActive(false);

        }
    }

    public void Subir()
    {
        _scriptMoto.enabled = true;

        _player.SetActive(false);
        _piloto.SetActive(true);

        _canvasPlayer.SetActive(false);
        _canvasMoto.SetActive(true);

        _subir.gameObject.SetActive(false);

        // The camera is reparented and aligned to the rider before being switched off, so it sits
        // with the bike while riding.
        _camPerson.transform.SetParent(_piloto.transform);
        _camPerson.transform.rotation = _piloto.transform.rotation;
        _camPerson.SetActive(false);

        _scriptMoto.AtivarComponentes();

        _celular.SetParent(_SuporteCel);
        _celular.position = _SuporteCel.position;
        _celular.rotation = _SuporteCel.rotation;

        _naMoto = true;
    }
    public void Descer()
    {
        _scriptMoto.enabled = false;
        _player.SetActive(true);
        _piloto.SetActive(false);

        _canvasPlayer.SetActive(true);
        _canvasMoto.SetActive(false);

        // Places the player 1.5 units along world negative x from the rider, whatever way the bike
        // faces; a rider at (10,0,4) leaves the player at (8.5,0,4).
        _player.transform.position = new Vector3(_piloto.transform.position.x - 1.5f, _piloto.transform.position.y, _piloto.transform.position.z);

        _camPerson.transform.SetParent(_player.transform);
        _camPerson.SetActive(true);

        _scriptMoto.DesativarComponentes();

        _celular.SetParent(_celPlayer);
        _celular.position = _celPlayer.position;
        _celular.rotation = _celPlayer.rotation;

        _naMoto = false;
    }

    void Person()
    {
        _piloto = GameObject.FindWithTag("Person");
        _SuporteCel = GameObject.FindGameObjectWithTag("Suporte").transform;
        _piloto.SetActive(false);
        _scriptMoto.enabled = false;
    }

    public void Restart()
    {
        // Restart moves BikeCamera's target to the home pivot's position and rotation.
        _scriptMoto.target.transform.position =_pivotCasa.transform.position;
        _scriptMoto.target.transform.rotation = _pivotCasa.transform.rotation;
    }


}
