/*
 * Displays the money held by ScriptDeSave and flashes each change. Each frame Update compares its
 * cached grana with the saved amount. On a drop it shows the difference in red with a minus sign,
 * and on a rise in green with a plus sign. It then updates the total, caches the new value and
 * hides the difference after 2 s. Save persists through Atualizar and shows a notice for 3 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class Exibir_Dinheiro : MonoBehaviour {

    [HideInInspector]
    public ScriptDeSave script;
    public Text Dinheiro_Text, Diferenca_Text, _textSave;

    float grana, valorAtual, valorDiferente, time;
    bool desconto, acrecento;

    void Start()
    {
        script = FindObjectOfType<ScriptDeSave>();

        grana = script.valorDinheiro;

        // The first display uses currency format "C"; later updates use "f2".
        Dinheiro_Text.text = script.valorDinheiro.ToString("C");

        valorAtual = grana;
        valorDiferente = script.valorDinheiro;
    }

    void Update()
    {
        if (grana > script.valorDinheiro)
        {
            valorAtual = grana;
            valorDiferente = script.valorDinheiro;
            valorAtual -= valorDiferente;
            Diferenca_Text.color = Color.red;
            Diferenca_Text.enabled = true;
            Diferenca_Text.text = "-" + valorAtual.ToString("f2");
            Dinheiro_Text.text = script.valorDinheiro.ToString("f2");
            // Caching the new value ends the mismatch, so the flash fires once per change.
            grana = script.valorDinheiro;
            Invoke("Desable", 2f);
        }
        if (grana < script.valorDinheiro)
        {
            valorAtual = grana;
            valorDiferente = script.valorDinheiro;
            // On a gain, grana minus the new value is negative, so it is flipped; going from 100
            // to 350 gives -250, shown as +250.
            valorAtual -= valorDiferente;
            valorAtual = valorAtual * -1;

            Diferenca_Text.color = Color.green;
            Diferenca_Text.enabled = true;
            Diferenca_Text.text = "+" + valorAtual.ToString("f2");

            Dinheiro_Text.text = script.valorDinheiro.ToString("f2");
            grana = script.valorDinheiro;
            Invoke("Desable", 2f);
        }
    }
    void Desable()
    {
        Diferenca_Text.enabled = false;
        // After the flash the total turns red when negative, otherwise yellow.
        if (grana < 0)
        {
            Dinheiro_Text.color = Color.red;
        }
        else
        {
            Dinheiro_Text.color = Color.yellow;
        }
    }

    public void Save()
    {
        script.Atualizar();
        _textSave.gameObject.SetActive(true);
        Invoke("SaveText", 3f);
    }
    void SaveText()
    {
        _textSave.gameObject.SetActive(false);
    }

    public void False()
    {
        // This clears the save script's _cenaGame flag.
        script._cenaGame = false;
    }
}
