using System.Linq;
using UnityEngine;

// Helpers of the tests: find what the example's scenes hold, and reach the menu or a level as a player would.
public static class Cena
{
	public static GameObject Objeto (string nome)
	{
		// Gives the first object of that name, or null, in which case Script throws.
		return Host.Objects.FirstOrDefault (o => o.name == nome);
	}

	public static T Script<T> (string nome)
	{
		return Objeto (nome).GetComponent<T> ();
	}

	// A click, then what the next frame draws.
	public static string Clica (string ponto)
	{
		Jogo.Comando ("click " + ponto);
		// "wait 0.02" is one frame. Input is cleared at the frame's end, so the click counts only
		// in that frame.
		return Jogo.Comando ("wait 0.02");
	}

	// Boot, then the title's animation: the selector is on.
	public static void Menu (RuntimePlatform plataforma = RuntimePlatform.WindowsPlayer)
	{
		Jogo.Iniciar (plataforma);
		Jogo.Comando ("wait 0.1");
		Jogo.Comando ("fire");
		Jogo.Comando ("wait 1.1");
	}

	// From the menu, the level button of that world: the level is loaded, its intro not yet shown.
	public static void Nivel (int mundo, int level)
	{
		Jogo.Comando ("key " + mundo);
		Jogo.Comando ("wait 0.02");
		// The level buttons sit at x = 160 * level - 80, y 240, where Cenas.Menu places them.
		Jogo.Comando ("click " + (160 * level - 80) + " 240");
	}

	// From the menu, a level of world 2 (no tutorial) through its intro to the ride.
	public static void Pedala (int level = 1)
	{
		Nivel (2, level);
		Jogo.Comando ("wait 2.1");
		Jogo.Comando ("fire");
	}

	// From the menu, level 1 of a world whose other four levels the shortcut keys mark complete, ridden to its end.
	public static void CompletaMundo (int mundo)
	{
		Nivel (mundo, 1);
		foreach (string tecla in new [] { "7", "8", "9", "0" })
			Jogo.Comando ("key " + tecla);
		Jogo.Comando ("wait 2.1");
		Jogo.Comando ("fire");
		Jogo.Comando ("wait 30");
	}
}
