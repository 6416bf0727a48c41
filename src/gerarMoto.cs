using UnityEngine;
using UnityEngine.UI;

public class gerarMoto : MonoBehaviour {
    private GameObject motoAinstanciar;
    public GameObject _pivot;
    public ScriptDeSave script;
    int i;

    void Start()
    {
        Invoke("Gerar", 0.5f);
    }

    public void Gerar()
    {
        script = FindObjectOfType<ScriptDeSave>();

        i = script._motoAtual;

        //Instancia a moto de acordo com a var i
        // The prefab name is the _motoAtual number as text, e.g. 2 loads "2" from Resources.
        motoAinstanciar = Resources.Load(i.ToString(), typeof(GameObject)) as GameObject;
        Instantiate(motoAinstanciar, _pivot.transform.position, _pivot.transform.rotation);
    }

    public void CobrarReviver()
    {
        // Charges 5 percent of the balance, only above 100 and capped at 5000, e.g. 2000 costs 100
        // and 200000 costs 5000.
        float porcentagem = (script.valorDinheiro * 5) / 100f;

        if(script.valorDinheiro > 100)
        {
            if(porcentagem < 5000)
            {
                script.removerDinheiro(porcentagem);
            }
            else
            {
                script.removerDinheiro(5000);
            }
        }
    }
}
