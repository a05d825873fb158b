/*
 * Drives the boot scene, main menu, options window and credits through text commands to Jogo and
 * object lookups in Cena. It then checks PlayerPrefs keys, soundtrack volumes and which objects
 * survive scene loads. Replies are read by their leading scene name, such as "boot" or "LEVEL",
 * and by the labels and click points they list. Parallel runs are turned off for the whole
 * assembly because every test shares the same PlayerPrefs and the loaded scene.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class Menu
{
	[Fact]
	public void BootLoadsTheMenuKeepingTheSoundtrack ()
	{
		Assert.StartsWith ("boot |", Jogo.Iniciar (RuntimePlatform.WindowsPlayer));
		// The soundtrack object is taken before the menu loads, so the check after the load can
		// show it is the same instance rather than a new one.
		GameObject trilha = GameObject.FindGameObjectWithTag ("trilha");
		Assert.StartsWith ("LEVEL |", Jogo.Comando ("wait 0.02"));
		Assert.Same (trilha, GameObject.FindGameObjectWithTag ("trilha"));
		// Boot leaves the title flag "starting" at 0 and switches music on.
		Assert.Equal (0, PlayerPrefs.GetInt ("starting"));
		Assert.Equal (1, PlayerPrefs.GetInt ("trilha"));
		// With music switched off and boot loaded again, boot keeps the 0 instead of turning music
		// back on.
		PlayerPrefs.SetInt ("trilha", 0);
		Application.LoadLevel (0);
		Jogo.Comando ("wait 0.04");
		Assert.Equal (0, PlayerPrefs.GetInt ("trilha"));
	}

	[Fact]
	public void TitleThenCreditsWithMusicAndReset ()
	{
		Jogo.Iniciar (RuntimePlatform.WindowsPlayer);
		Jogo.Comando ("wait 0.1");
		// Before the fire tap the panel's selector is disabled; about a second after it,
		// "starting" is 1 and the selector is enabled.
		Assert.False (Cena.Script<BotaoSeletor> ("painel").enabled);
		Jogo.Comando ("fire");
		Jogo.Comando ("wait 1.1");
		Assert.Equal (1, PlayerPrefs.GetInt ("starting"));
		Assert.True (Cena.Script<BotaoSeletor> ("painel").enabled);
		// The click at 710,430 opens the options window, whose buttons are listed once its opening
		// has finished.
		Jogo.Comando ("click 710 430");
		Assert.Contains ("[RESET ALL] @200,414 | [MUSIC ON] @440,414", Jogo.Comando ("wait 1.1"));
		SonsTrilha trilha = Cena.Script<SonsTrilha> ("trilha");
		Assert.Contains ("[MUSIC OFF]", Cena.Clica ("440 414"));
		// Off drives both menu and ride music to 0; on sets each back to 1, for a sum of 2.
		Assert.Equal (0, trilha.somMenu.volume + trilha.somDurante.volume);
		Assert.Contains ("[MUSIC ON]", Cena.Clica ("440 414"));
		Assert.Equal (2, trilha.somMenu.volume + trilha.somDurante.volume);
		// RESET ALL only asks first, and N O returns to the options without clearing anything.
		Assert.Contains ("\"ALL ADVANCE\\nWILL BE LOST\" | [Y E S] @312,360 | [N O] @488,360", Cena.Clica ("200 414"));
		Assert.Contains ("[RESET ALL]", Cena.Clica ("488 360"));
		Jogo.Comando ("click 200 414");
		Assert.StartsWith ("boot |", Jogo.Comando ("click 312 360"));
		// A destroyed Unity object tests false, so this shows the reset destroyed the old
		// soundtrack, and the missing "starting" key shows the prefs were cleared.
		Assert.False (trilha);
		Assert.False (PlayerPrefs.HasKey ("starting"));
		Assert.StartsWith ("LEVEL |", Jogo.Comando ("wait 0.02"));
		Assert.NotNull (GameObject.FindGameObjectWithTag ("trilha"));
	}

	[Fact]
	public void CreditsCountTheFinishedGamesAndTheLockGoes ()
	{
		Cena.Menu ();
		Assert.True (Cena.Objeto ("cadeado").activeSelf);
		// The prefs are set after the reload is requested but before the wait lets the menu start,
		// so its scripts read 2 finished games and hide the lock.
		Application.LoadLevel ("LEVEL");
		Jogo.Comando ("wait 0.02");
		PlayerPrefs.SetInt ("fechou", 2);
		PlayerPrefs.SetInt ("starting", 2);
		Assert.Contains ("\"Completed the game 2 times\"", Jogo.Comando ("wait 0.02"));
		Assert.False (Cena.Objeto ("cadeado").activeSelf);
		// Leaving through the corner button hides the count and sets "starting" back to 1.
		Jogo.Comando ("click 710 430");
		Assert.DoesNotContain ("Completed", Jogo.Comando ("wait 1.1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("starting"));
	}
}

public class Trilha
{
	[Fact]
	public void MenuMusicThenTheJingleThenTheRideMusicWithABeat ()
	{
		Cena.Menu ();
		SonsTrilha trilha = Cena.Script<SonsTrilha> ("trilha");
		Assert.True (trilha.somMenu.isPlaying);
		// After a second of the level the start jingle plays alone; fire after the intro switches
		// to the ride music and its beat, at full volume.
		Cena.Nivel (1, 2);
		Jogo.Comando ("wait 1");
		Assert.False (trilha.somMenu.isPlaying);
		Assert.True (trilha.somStartLevel.isPlaying);
		Assert.False (trilha.somDurante.isPlaying);
		Jogo.Comando ("wait 1.1");
		Jogo.Comando ("fire");
		Jogo.Comando ("wait 0.02");
		Assert.False (trilha.somStartLevel.isPlaying);
		Assert.True (trilha.somDurante.isPlaying && trilha.somBatida.isPlaying);
		Assert.Equal (1, trilha.somDurante.volume);
	}

	[Fact]
	public void WithTheMusicOffTheVolumesStayAtZero ()
	{
		Cena.Menu ();
		// Options are opened, music is turned off at 440,414, and the window is closed before the
		// level; the ride music still plays, only muted.
		Jogo.Comando ("click 710 430");
		Jogo.Comando ("wait 1.1");
		Cena.Clica ("440 414");
		Jogo.Comando ("click 710 430");
		Jogo.Comando ("wait 1.1");
		Cena.Nivel (1, 2);
		Jogo.Comando ("wait 2.2");
		Jogo.Comando ("fire");
		Jogo.Comando ("wait 0.02");
		SonsTrilha trilha = Cena.Script<SonsTrilha> ("trilha");
		Assert.True (trilha.somDurante.isPlaying);
		Assert.Equal (0, trilha.somMenu.volume + trilha.somDurante.volume);
	}
}
