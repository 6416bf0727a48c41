/*
 * Runs a single delivery drop-off point. A Player or Moto collider entering shows the action
 * button. Pressing the button calls Utilizar, which turns off the map marker and pays a random
 * amount, chosen by TipoDoItem, into the save script. It then shows the save notice and
 * deactivates this object half a second later. Start copies the save script from Exibir_Dinheiro,
 * so it relies on Exibir_Dinheiro.Start having set it first.
 */
using UnityEngine;
using UnityEngine.UI;

public class Entregas : MonoBehaviour {

    public enum TIPO
    { Pizzaria, Agua, Gas, Farmacia }
    public TIPO TipoDoItem;

    public float QuantoPagar;
    public Exibir_Dinheiro script;
    public Button button_Acao;
    public ScriptDeSave _saveScript;
    public bool entregando;
    public MapMarker _scrip;
    void Start()
    {
        // Start runs once per object, so the listener is added only once even if the object is
        // later re-enabled.
        button_Acao.onClick.AddListener(Utilizar);

        _saveScript = script.script;

    }
    public void Utilizar()
    {
        // The marker is switched off before payment so it stops showing this drop-off.
        _scrip.isActive = false;
        switch (TipoDoItem)
        {
            case TIPO.Pizzaria:
                // Random.Range with int arguments excludes the maximum, so a Pizzaria delivery
                // pays 250 to 449 in whole units.
                QuantoPagar = Random.Range(250, 450);
                _saveScript.adicionarDinheiro(QuantoPagar);
                button_Acao.gameObject.SetActive(false);
                script.Save();
                entregando = false;
                // The object disables itself after 0.5 s, ending this drop-off until something
                // reactivates it.
                Invoke("Desativar", 0.5f);
                break;
            case TIPO.Agua:
                // Agua and Gas share the same range, 200 to 349.
                QuantoPagar = Random.Range(200, 350);
                _saveScript.adicionarDinheiro(QuantoPagar);
                button_Acao.gameObject.SetActive(false);
                script.Save();
                entregando = false;
                Invoke("Desativar", 0.5f);
                break;
            case TIPO.Gas:
                QuantoPagar = Random.Range(200, 350);
                _saveScript.adicionarDinheiro(QuantoPagar);
                button_Acao.gameObject.SetActive(false);
                script.Save();
                entregando = false;
                Invoke("Desativar", 0.5f);
                break;
            case TIPO.Farmacia:
                // Farmacia pays 200 to 399.
                QuantoPagar = Random.Range(200, 400);
                _saveScript.adicionarDinheiro(QuantoPagar);
                button_Acao.gameObject.SetActive(false);
                script.Save();
                entregando = false;
                Invoke("Desativar", 0.5f);
                break;
        }
    }

    void Desativar()
    {
        gameObject.SetActive(false);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            button_Acao.gameObject.SetActive(true);
        }
        else if (other.CompareTag("Moto"))
        {
            button_Acao.gameObject.SetActive(true);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            button_Acao.gameObject.SetActive(false);
        }
        else if (other.CompareTag("Moto"))
        {
            button_Acao.gameObject.SetActive(false);
        }
    }
}
