/*
 * Keeps a money balance and a bike index in memory and mirrors them to one JSON file. Awake and
 * DadosdoGame reload the file over the fields; Save and Atualizar write them out. Adding or
 * removing money changes only memory until a save.
 */
using System.IO;
using UnityEngine;

/// <summary>
/// The save object on DATA: the balance and the current bike, kept in
/// persistentDataPath/save.json.
/// </summary>
public class ScriptDeSave : MonoBehaviour
{
    /// <summary>
    /// Only these two values reach the file; _cenaGame stays in memory.
    /// </summary>
    [System.Serializable]
    public class Dados
    {
        public float valorDinheiro;
        public int _motoAtual;
    }

    public float valorDinheiro;
    public int _motoAtual;
    public bool _cenaGame;

    string Diretorio()
    {
        return Application.persistentDataPath + "/save.json";
    }

    void Awake()
    {
        Load();
    }

    public void DadosdoGame()
    {
        Load();
    }

    public void adicionarDinheiro(float valor)
    {
        valorDinheiro += valor;
    }

    // No floor: a negative balance is shown in red.
    public void removerDinheiro(float valor)
    {
        valorDinheiro -= valor;
    }

    public void Save()
    {
        Dados dados = new Dados();
        dados.valorDinheiro = valorDinheiro;
        dados._motoAtual = _motoAtual;
        File.WriteAllText(Diretorio(), JsonUtility.ToJson(dados));
    }

    public void Atualizar()
    {
        Save();
    }

    void Load()
    {
        // With no file yet, the fields keep their existing values.
        if (File.Exists(Diretorio()))
        {
            Dados dados = JsonUtility.FromJson<Dados>(File.ReadAllText(Diretorio()));
            valorDinheiro = dados.valorDinheiro;
            _motoAtual = dados._motoAtual;
        }
    }
}
