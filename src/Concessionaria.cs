/*
 * Shows one bike from _motos at a time, paired by index with a price in _valores. Prices load from
 * a JSON file in persistent storage. A bike bought with the save script's money gets price zero,
 * which Update reads to show Usar instead of Comprar. Buying or choosing a bike sets the save
 * script's current bike and saves.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Base
{
    public int valor;
}

public class Concessionaria : MonoBehaviour
{
    /// <summary>
    /// JsonUtility cannot serialize a bare list at the top level, so the prices are wrapped in this
    /// class.
    /// </summary>
    [System.Serializable]
    public class Valor
    {
        public List<Base> _valores = new List<Base>();
    }

    [Header("Configurações")]
    public string DiretorioDoArquivo;
    public string FormatoDoArquivo;
    public string NomeDoArquivo;
    ScriptDeSave _script;
    public int indice;
    public Button _btComprar, _btUsar, _btEsq, _btDir;
    public Text _valor;
    public List<Base> _valores = new List<Base>();
    /// <summary>
    /// Must line up index for index with _valores.
    /// </summary>
    public List<GameObject> _motos = new List<GameObject>();

    void Start()
    {
        Invoke("Carregamento", 0.3f);
    }
    void Carregamento()
    {
        // Load reads DiretorioDoArquivo, which Update builds every frame, so the 0.3 second delay
        // means the path is already set here.
        Load();
        _script = FindObjectOfType<ScriptDeSave>();
        indice = _script._motoAtual;
        _motos[indice].SetActive(true);
        _script._cenaGame = false;
        // Uses two decimals, so 1500 shows as 1500.00, with the separator taken from the current
        // culture.
        _valor.text = _valores[indice].valor.ToString("f2");
    }

    public void Save()
    {
        Debug.Log("Save");

        Valor valor = new Valor();

        for (int i = 0; i < _valores.Count; i++)
        {
            valor._valores.Add(_valores[i]);
        }
        File.WriteAllText(DiretorioDoArquivo, JsonUtility.ToJson(valor));
    }

    public void Load()
    {
        Debug.Log("Load");

        if (File.Exists(DiretorioDoArquivo))
        {
            string conteudo = File.ReadAllText(DiretorioDoArquivo);
            // Unparseable contents leave valor null, which keeps the prices set in the Inspector.
            Valor valor = null;
            try
            {
                valor = JsonUtility.FromJson<Valor>(conteudo);
            }
            catch (System.ArgumentException)
            {
            }

            if (valor != null)
            {
                for (int i = 0; i < valor._valores.Count; i++)
                {
                    // Copies by index onto the existing list, so the file must not hold more
                    // entries than _valores.
                    _valores[i] = valor._valores[i];
                }
            }
        }
    }

    public void Comprar()
    {
        if(_script.valorDinheiro >= _valores[indice].valor)
        {
            _script.removerDinheiro(_valores[indice].valor);
            // Zero marks the bike as owned; the Save call below writes that to the price file.
            _valores[indice].valor = 0;
            _script._motoAtual = indice;
            _script.Save();
            Save();
            _valor.text = _valores[indice].valor.ToString("f2");
        }
    }
    public void Usar()
    {
        _script._motoAtual = indice;
        _script.Save();
    }
    public void Anterior()
    {
        _motos[indice].SetActive(false);
        indice--;
        _motos[indice].SetActive(true);
        _valor.text = _valores[indice].valor.ToString("f2");
    }
    public void Proximo()
    {
        _motos[indice].SetActive(false);
        indice++;
        _motos[indice].SetActive(true);
        _valor.text = _valores[indice].valor.ToString("f2");
    }

    private void Update()
    {
        DiretorioDoArquivo = Application.persistentDataPath + "/" + NomeDoArquivo + "." + FormatoDoArquivo;       

        if (_valores[indice].valor == 0)
        {
            _btComprar.gameObject.SetActive(false);
            _btUsar.gameObject.SetActive(true);
            _valor.enabled = false;
        }
        else
        {
            _btComprar.gameObject.SetActive(true);
            _btUsar.gameObject.SetActive(false);
            _valor.enabled = true;
        }

        // With four bikes, index 0 disables the left arrow, 1 and 2 enable both, and 3 disables
        // the right one; Anterior and Proximo have no bounds checks of their own.
        if (indice == 0)
        {
            _btEsq.interactable = false;
            _btDir.interactable = true;
        }
        else if (indice < _motos.Count - 1)
        {
            _btEsq.interactable = true;
            _btDir.interactable = true;
        }
        else
        {
            _btDir.interactable = false;
            _btEsq.interactable = true;
        }
    }
}
