using System;
using UnityEngine;

// The start: dotnet run --project example [platform], then one command a line (see README.md).
public static class Program
{
	public static void Main (string[] args)
	{
		// An unknown platform name throws here, outside the loop's catch, and ends the run.
		Console.WriteLine (Jogo.Iniciar (args.Length > 0 ? Enum.Parse<RuntimePlatform> (args [0]) : RuntimePlatform.WindowsPlayer));
		string linha;
		while ((linha = Console.ReadLine ()) != null) {
			try {
				Console.WriteLine (Jogo.Comando (linha));
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
				Console.WriteLine ("not understood: " + linha);
			}
		}
	}
}
