/*
 * Checks the menu's world selector through the x position of "painel", where world 1 sits at -1
 * and world 2 at -0.5. Keys, touch drags and a finished world move the panel. Each test then
 * checks "Mundo", the lock and which level a click or tap loads.
 */
using UnityEngine;
using Xunit;

public class Seletor
{
	static float Posicao ()
	{
		return Cena.Objeto ("painel").transform.position.x;
	}

	[Fact]
	public void KeysPickTheWorldAndAClickLoadsItsLevel ()
	{
		Cena.Menu ();
		PlayerPrefs.SetString ("M2L1", "completo");
		// Key 2 moves the panel to world 2 within two frames and sets "Mundo" to 2, with select1
		// moved to z -0.22 and select2 to 0.
		Jogo.Comando ("key 2");
		Jogo.Comando ("wait 0.04");
		Assert.Equal (-0.5f, Posicao ());
		Assert.Equal (2, PlayerPrefs.GetInt ("Mundo"));
		Assert.Equal (-0.22f, Cena.Objeto ("select1").transform.localPosition.z);
		Assert.Equal (0, Cena.Objeto ("select2").transform.localPosition.z);
		// With M2L1 complete, the click at 400,240 loads M2L3.
		Assert.StartsWith ("M2L3 |", Jogo.Comando ("click 400 240"));
	}

	[Fact]
	public void ADragIsStoppedByTheLockAndSnapsToAWorld ()
	{
		Cena.Menu (RuntimePlatform.Android);
		PlayerPrefs.SetInt ("MundoConquistado", 2);
		// With two worlds conquered, the first 60-pixel drag leaves the panel at -1 with the lock
		// placed at 0. The second drag reaches -0.4, and the third cannot move it past that.
		Jogo.Comando ("touch 400 400 60 Moved");
		Assert.Equal (-1, Posicao ());
		Assert.Equal (0, Cena.Objeto ("cadeado").transform.position.x);
		Jogo.Comando ("touch 400 400 60 Moved");
		Assert.Equal (-0.4f, Posicao (), 4);
		Jogo.Comando ("touch 400 400 60 Moved");
		Assert.Equal (-0.4f, Posicao (), 4);
		// Releasing the touch snaps the panel to world 2 at -0.5.
		Jogo.Comando ("touch 400 400 0 Ended");
		Jogo.Comando ("wait 0.02");
		Assert.Equal (-0.5f, Posicao ());
		Assert.Equal (2, PlayerPrefs.GetInt ("Mundo"));
		Assert.StartsWith ("M2L4 |", Jogo.Comando ("touch 560 240 0 Ended"));
	}

	[Fact]
	public void AFinishedWorldSlidesOnToTheNext ()
	{
		Cena.Menu ();
		PlayerPrefs.SetInt ("MundoConquistado", 1);
		// A "mundoComplete" return slides the panel from world 1 toward world 2, carrying the lock
		// with it. Within 5 s it rests at -0.5, with "jogando" back to "start" and "Mundo" at 2.
		PlayerPrefs.SetString ("jogando", "mundoComplete");
		Jogo.Comando ("wait 0.1");
		Assert.True (Posicao () > -1 && Posicao () < -0.5f);
		Assert.Equal (Posicao (), Cena.Objeto ("cadeado").transform.position.x);
		Jogo.Comando ("wait 5");
		Assert.Equal (-0.5f, Posicao ());
		Assert.Equal ("start", PlayerPrefs.GetString ("jogando"));
		Assert.Equal (2, PlayerPrefs.GetInt ("Mundo"));
	}

	[Fact]
	public void AfterTheFifthWorldItGoesBackToTheFirstAndClearsProgress ()
	{
		Cena.Menu ();
		// With world 5 selected and a conquered count of 5, the panel slides back: it passes 0
		// after 10 s and rests at -1 after 20.1 s, when the count, level marks and world state
		// keys are cleared.
		Jogo.Comando ("key 5");
		PlayerPrefs.SetInt ("MundoConquistado", 5);
		PlayerPrefs.SetString ("M3L2", "completo");
		PlayerPrefs.SetInt ("Mundo3Sit", 1);
		Jogo.Comando ("wait 10");
		Assert.Equal (0, Posicao (), 4);
		Assert.Equal (5, PlayerPrefs.GetInt ("MundoConquistado"));
		Jogo.Comando ("wait 10.1");
		Assert.Equal (-1, Posicao ());
		Assert.Equal (0, PlayerPrefs.GetInt ("MundoConquistado"));
		Assert.Equal ("", PlayerPrefs.GetString ("M3L2"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Mundo3Sit"));
	}
}
