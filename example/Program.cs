// The example host: starts the game at its Menu scene and reads one command a line from standard
// input. The first argument, if any, is the folder for the save files.
using System;

public static class Program
{
    public static void Main(string[] args)
    {
        Comandos.Iniciar(args.Length > 0 ? args[0] : null);
        Console.WriteLine("Menu loaded. Commands: wait, click, send, enter, leave, hit, type, axis, put, show.");
        string linha;
        while ((linha = Console.ReadLine()) != null)
        {
            if (linha.Trim().Length > 0 && !linha.Trim().StartsWith("#")) Console.WriteLine("> " + linha.Trim());
            string saida = Comandos.Executar(linha);
            if (saida != null) Console.WriteLine(saida);
        }
    }
}
