using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time, each from a fresh engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh game started at Menu, its saves in a folder of its own.</summary>
public abstract class Partida : IDisposable
{
    protected readonly string pasta = Directory.CreateTempSubdirectory("motovida").FullName;

    protected Partida()
    {
        Comandos.Iniciar(pasta);
    }

    /// <summary>Runs the commands a line each; a refused command fails the test.</summary>
    protected static void Jogar(string comandos)
    {
        foreach (string linha in comandos.Split('\n'))
        {
            string saida = Comandos.Executar(linha) ?? "";
            Assert.DoesNotMatch("no object|can't|no public method|failed|usage|is no", saida);
        }
    }

    protected static T C<T>(string nome) where T : class
    {
        return Comandos.Achar(nome).GetComponent<T>();
    }

    protected static bool Ativo(string nome)
    {
        return Comandos.Achar(nome).activeInHierarchy;
    }

    /// <summary>Menu, then the game scene until the bike is inert and the loading is over.</summary>
    protected static void EntrarNoJogo()
    {
        Jogar("send Menu carregarGame\nwait 5.1");
    }

    protected static void Montar()
    {
        Jogar("enter Player 0(Clone)\nclick Subir");
    }

    public void Dispose()
    {
        Directory.Delete(pasta, true);
    }
}
