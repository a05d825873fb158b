/*
 * Plays single levels through Cena and Jogo and checks how a ride starts, ends and moves on. The
 * tests cover the countdown, direction flips on fire, crashes and reloads, completion after thirty
 * seconds, world and game completion, pause, the tutorial, difficulty and shortcut keys. State is
 * read from the "jogando" pref, which takes the values "start", "true", "gameOver",
 * "levelComplete" and "mundoComplete", and from components found by name. Sonda and BotaoDeus are
 * added to a running scene so that Unity's own Start and OnGUI calls expose the time scale and
 * draw the clock's button.
 */
using UnityEngine;
using Xunit;

// A script of the tests' own, put in a level to see what the level's scripts do at the moments Unity calls.
public class Sonda : MonoBehaviour
{
	public float escala;

	/// <summary>
	/// Start runs on the frame after AddComponent, so escala holds the time scale in force once
	/// that frame begins, for example 1.2 at difficulty 2.
	/// </summary>
	public void Start () { escala = Time.timeScale; }
}

/// <summary>
/// Calling GodMode on every GUI pass makes relogio draw its button; the test finds it as an
/// unlabeled button at 14,14 and clicks it.
/// </summary>
public class BotaoDeus : MonoBehaviour
{
	/// <summary>
	/// Must be set before the next GUI pass, since OnGUI uses it without a check.
	/// </summary>
	public relogio relogio;

	public void OnGUI () { relogio.GodMode (); }
}

public class Nivel
{
	/// <summary>
	/// Wheel collider of the object named "roda", read for its brake torque after completion.
	/// </summary>
	static WheelCollider Roda ()
	{
		return Cena.Script<WheelCollider> ("roda");
	}

	[Fact]
	public void TheIntroThenFireStartsTheRideAndFlipsTheDirection ()
	{
		Cena.Menu ();
		Cena.Nivel (2, 1);
		// Level 2-1 counts down, with "1" and "2" both listed at 1.9 s; "jogando" stays "start"
		// until fire.
		Assert.Contains ("\"1\" | \"2\"", Jogo.Comando ("wait 1.9"));
		Assert.Equal ("start", PlayerPrefs.GetString ("jogando"));
		Assert.DoesNotContain ("\"2\"", Jogo.Comando ("wait 0.2"));
		// The first fire starts the ride with negative torque at 100 rpm; the next fire flips the
		// sign, which shows on the next frame.
		Jogo.Comando ("fire");
		Assert.Equal ("true", PlayerPrefs.GetString ("jogando"));
		Assert.Contains ("torque=-597 ", Jogo.Comando ("rpm 100"));
		Jogo.Comando ("fire");
		Assert.Contains ("torque=603 ", Jogo.Comando ("wait 0.02"));
		UnicycleController controlador = Cena.Script<UnicycleController> ("jogador");
		Assert.Equal (1, controlador.somMonociclo.volume);
		// A speed of -20 plays corpo's GiroGeral clip in reverse at twenty times its normal rate.
		Assert.Equal (-20, Cena.Objeto ("corpo").animation ["GiroGeral"].speed);
	}

	[Fact]
	public void RunningIntoAnEnemyExplodesAndTheLevelStartsAgain ()
	{
		Cena.Menu ();
		Cena.Pedala ();
		GameObject jogador = GameObject.FindGameObjectWithTag ("Player");
		// An enemy hit sets "gameOver" at once, spawns the explosion and plays the crash sound.
		Assert.Contains ("jogando=gameOver", Jogo.Comando ("hit inimigo"));
		Assert.NotNull (Cena.Objeto ("explosao"));
		Assert.True (Cena.Script<UnicycleController> ("jogador").somEspatifo.isPlaying);
		// By 0.7 s diafragma plays Abre in reverse at 1.5 speed. The player object is unchanged at
		// 0.8 s and replaced by 0.9 s, when M2L1 has reloaded in the "start" state.
		Jogo.Comando ("wait 0.7");
		Assert.True (Cena.Objeto ("diafragma").activeSelf);
		Assert.Equal (-1.5f, Cena.Objeto ("diafragma").animation ["Abre"].speed);
		Jogo.Comando ("wait 0.1");
		Assert.Same (jogador, GameObject.FindGameObjectWithTag ("Player"));
		Jogo.Comando ("wait 0.1");
		Assert.NotSame (jogador, GameObject.FindGameObjectWithTag ("Player"));
		Assert.StartsWith ("M2L1 |", Jogo.Comando ("wait 0.02"));
		Assert.Equal ("start", PlayerPrefs.GetString ("jogando"));
	}

	[Fact]
	public void TheExplosionGoesOnceItsParticlesEnd ()
	{
		Cena.Menu ();
		Cena.Pedala ();
		Jogo.Comando ("hit inimigo");
		// The explosion object is still there at 0.4 s and gone by 0.6 s, while the state stays
		// "gameOver".
		Jogo.Comando ("wait 0.4");
		Assert.NotNull (Cena.Objeto ("explosao"));
		Jogo.Comando ("wait 0.2");
		Assert.Null (Cena.Objeto ("explosao"));
		Assert.Equal ("gameOver", PlayerPrefs.GetString ("jogando"));
	}

	[Fact]
	public void TheBorderAndAnEnemyReachingTheBodyEndTheRideToo ()
	{
		Cena.Menu ();
		Cena.Pedala ();
		// The border ends the ride without an explosion. After the reload and intro, fire starts a
		// new ride; a trigger between the ToqueCollider part and the obstacle ends it again and
		// turns off the player's gravity.
		Assert.Contains ("jogando=gameOver", Jogo.Comando ("hit borda"));
		Assert.Null (Cena.Objeto ("explosao"));
		Jogo.Comando ("wait 1");
		Jogo.Comando ("wait 2.1");
		Jogo.Comando ("fire");
		Cena.Script<ToqueCollider> ("parte").OnTriggerEnter (Cena.Script<Collider> ("obstaculo"));
		Assert.Equal ("gameOver", PlayerPrefs.GetString ("jogando"));
		Assert.False (Cena.Script<Rigidbody> ("jogador").useGravity);
	}

	[Fact]
	public void NothingCrashesOnceTheLevelIsComplete ()
	{
		Cena.Menu ();
		Cena.Pedala ();
		// Once "levelComplete" is forced, enemy and border hits and an enemy trigger leave the
		// state, the explosion and the gravity unchanged; "mundoComplete" ignores the trigger in
		// the same way.
		PlayerPrefs.SetString ("jogando", "levelComplete");
		Jogo.Comando ("hit inimigo");
		Jogo.Comando ("hit borda");
		Jogo.Comando ("trigger inimigo");
		Assert.Equal ("levelComplete", PlayerPrefs.GetString ("jogando"));
		Assert.Null (Cena.Objeto ("explosao"));
		Assert.True (Cena.Script<Rigidbody> ("jogador").useGravity);
		PlayerPrefs.SetString ("jogando", "mundoComplete");
		Jogo.Comando ("trigger inimigo");
		Assert.Equal ("mundoComplete", PlayerPrefs.GetString ("jogando"));
	}

	[Fact]
	public void ThirtySecondsOfRidingCompleteTheLevelAndTheNextLoads ()
	{
		Cena.Menu ();
		Cena.Pedala ();
		// At 29.9 s the ride still runs. By 30 s the level is complete, M2L1 is marked "completo"
		// and the wheel is braked with 1000.
		Assert.Contains ("jogando=true", Jogo.Comando ("wait 29.9"));
		Jogo.Comando ("wait 0.1");
		Assert.Equal ("levelComplete", PlayerPrefs.GetString ("jogando"));
		Assert.Equal ("completo", PlayerPrefs.GetString ("M2L1"));
		Assert.Equal (1000, Roda ().brakeTorque);
		// The next level loads 3.5 to 4.1 s after completion: the scene is still M2L1 at 33.5 s
		// and M2L2 by 34.1 s.
		Assert.StartsWith ("M2L1 |", Jogo.Comando ("wait 3.5"));
		Assert.StartsWith ("M2L2 |", Jogo.Comando ("wait 0.6"));
	}

	[Fact]
	public void AWorldCountsAsConqueredOnce ()
	{
		Cena.Menu ();
		// Completing world 2 counts one conquered world and returns to the menu within 4.1 s.
		Cena.CompletaMundo (2);
		Assert.Equal ("mundoComplete", PlayerPrefs.GetString ("jogando"));
		Assert.Equal (1, PlayerPrefs.GetInt ("MundoConquistado"));
		Assert.StartsWith ("LEVEL |", Jogo.Comando ("wait 4.1"));
		Jogo.Comando ("wait 6");
		// Finishing a level of that world again ends as a plain "levelComplete" and leaves the
		// count at 1.
		Cena.Pedala ();
		Jogo.Comando ("wait 30");
		Assert.Equal ("levelComplete", PlayerPrefs.GetString ("jogando"));
		Assert.Equal (1, PlayerPrefs.GetInt ("MundoConquistado"));
	}

	[Fact]
	public void AfterTheFifthLevelOrBeforeACompleteOneTheMenuComesBack ()
	{
		Cena.Menu ();
		// Finishing level 5 returns to the menu instead of loading another level.
		Cena.Pedala (5);
		Jogo.Comando ("wait 30");
		Assert.StartsWith ("LEVEL |", Jogo.Comando ("wait 4.1"));
		// With M2L3 already "completo", finishing M2L2 also returns to the menu instead of loading
		// M2L3.
		PlayerPrefs.SetString ("M2L3", "completo");
		Cena.Pedala (2);
		Jogo.Comando ("wait 30");
		Assert.StartsWith ("LEVEL |", Jogo.Comando ("wait 4.1"));
	}

	[Fact]
	public void StandingStillBringsApplauseAndMovingEndsIt ()
	{
		Cena.Menu ();
		Cena.Pedala ();
		// After the wheel stops from 100 rpm, "EstadoBracos" is still 0 at 1.9 s and 1 by 2.1 s,
		// and the applause plays.
		Jogo.Comando ("rpm 100");
		Jogo.Comando ("rpm 0");
		Jogo.Comando ("wait 1.9");
		Assert.Equal (0, PlayerPrefs.GetInt ("EstadoBracos"));
		Jogo.Comando ("wait 0.2");
		Assert.Equal (1, PlayerPrefs.GetInt ("EstadoBracos"));
		AudioSource aplausos = Cena.Objeto ("aplausos").audio;
		Assert.True (aplausos.isPlaying);
		float alto = aplausos.volume;
		// Moving again resets the arms state at once and lowers the applause volume on that same
		// frame; within 0.1 s the applause stops.
		Jogo.Comando ("rpm 100");
		Assert.Equal (0, PlayerPrefs.GetInt ("EstadoBracos"));
		Assert.InRange (aplausos.volume, 0, alto - 0.01f);
		Jogo.Comando ("wait 0.1");
		Assert.False (aplausos.isPlaying);
	}

	[Fact]
	public void FinishingTheFifthWorldEndsTheGame ()
	{
		Cena.Menu ();
		// With four worlds already conquered, completing world 5 raises the count to 5. Within 5 s
		// it shows the congratulations on a black background with stars and sets "fechou" to 1.
		PlayerPrefs.SetInt ("MundoConquistado", 4);
		Cena.CompletaMundo (5);
		Assert.Equal (5, PlayerPrefs.GetInt ("MundoConquistado"));
		Assert.Contains ("\"Congratulations!\"", Jogo.Comando ("wait 5"));
		Assert.Equal (1, PlayerPrefs.GetInt ("fechou"));
		Assert.Equal (Color.black, Cena.Objeto ("fundo").renderer.material.color);
		Assert.True (Cena.Objeto ("estrelas").activeSelf);
		// After about 30 s more, the credits count one finished game.
		Jogo.Comando ("wait 25");
		Assert.Contains ("\"Completed the game one time\"", Jogo.Comando ("wait 0.1"));
	}

	[Fact]
	public void PauseStopsTimeAndNoResumes ()
	{
		Cena.Menu ();
		Cena.Pedala ();
		// The button at 24,466 opens the exit window and stops both time and the unicycle sound; N
		// O restarts both.
		Assert.Contains ("\"E X I T\"", Cena.Clica ("24 466"));
		Assert.Equal (0, Time.timeScale);
		UnicycleController controlador = Cena.Script<UnicycleController> ("jogador");
		Assert.False (controlador.somMonociclo.isPlaying);
		Assert.DoesNotContain ("E X I T", Cena.Clica ("488 360"));
		Assert.Equal (1, Time.timeScale);
		Assert.True (controlador.somMonociclo.isPlaying);
		// N O sets the music back to 1; the window, still on for one more frame, fades it by 0.1 once.
		Assert.Equal (0.9f, Cena.Script<SonsTrilha> ("trilha").somDurante.volume, 4);
		// Y E S in the same window leaves for the menu.
		Cena.Clica ("24 466");
		Assert.StartsWith ("LEVEL |", Jogo.Comando ("click 312 360"));
	}

	[Fact]
	public void TheTutorialTakesThreeTapsThenTheTorqueRises ()
	{
		Cena.Menu ();
		// Level 1-1 runs a tutorial. Each fire moves to the next tip while time is stopped, the
		// third tip shows "frente", and the fourth fire starts the ride and hides it.
		Cena.Nivel (1, 1);
		Assert.Contains ("\"Tap the screen to\\nchange unicycle's direction\"", Jogo.Comando ("wait 2.1"));
		Assert.Contains ("\"Where you tap\\non screen don't affects\\nthe movement\"", Jogo.Comando ("fire"));
		Assert.Equal (0, Time.timeScale);
		Assert.Contains ("\"Try to stand up\\nuntil the clock\\ncomplete one turn\"", Jogo.Comando ("fire"));
		Assert.True (Cena.Objeto ("frente").activeSelf);
		Jogo.Comando ("fire");
		Assert.Equal ("true", PlayerPrefs.GetString ("jogando"));
		Assert.False (Cena.Objeto ("frente").activeSelf);
		UnicycleController controlador = Cena.Script<UnicycleController> ("jogador");
		// After 10 s of riding, the torque has risen to about 12 and frente's alpha is below 1.
		Jogo.Comando ("wait 10");
		Assert.Equal (12, controlador.torque, 1);
		Assert.True (Cena.Objeto ("frente").renderer.material.color.a < 1);
	}

	[Fact]
	public void DifficultySetsTheTimeScaleAtTheLevelsStart ()
	{
		Cena.Menu ();
		// Difficulty is stored before the level loads, because the check is of the scale in force
		// as the level starts.
		PlayerPrefs.SetInt ("Dificuldade", 2);
		Cena.Nivel (2, 1);
		Sonda sonda = GameObject.FindGameObjectWithTag ("Player").AddComponent<Sonda> ();
		Jogo.Comando ("wait 0.02");
		Assert.Equal (1.2f, sonda.escala);
	}

	[Fact]
	public void ShortcutKeysMarkLevelsAndTheClockButtonEndsTheLevel ()
	{
		Cena.Menu ();
		Cena.Pedala ();
		// Key 6 toggles M2L1 between "completo" and unmarked.
		Jogo.Comando ("key 6");
		Assert.Equal ("completo", PlayerPrefs.GetString ("M2L1"));
		Jogo.Comando ("key 6");
		Assert.Equal ("", PlayerPrefs.GetString ("M2L1"));
		// With BotaoDeus added, the clock's button is drawn, and the click at 10,10 lands on it
		// and completes the level at once.
		Cena.Objeto ("gui").AddComponent<BotaoDeus> ().relogio = Cena.Script<relogio> ("relogio");
		Assert.Contains ("[] @14,14", Jogo.Comando ("wait 0.02"));
		Jogo.Comando ("click 10 10");
		Assert.Equal ("levelComplete", PlayerPrefs.GetString ("jogando"));
	}

	[Fact]
	public void TheHelpersNothingCallsDoWhatTheySay ()
	{
		Cena.Menu ();
		// ArrayTotal sets M1L1 to "lock", turns the locked M2L2 into "incompleto" and leaves
		// completed levels unchanged.
		start titulo = Cena.Script<start> ("titulo");
		PlayerPrefs.SetString ("M2L1", "completo");
		PlayerPrefs.SetString ("M2L2", "lock");
		PlayerPrefs.SetString ("M2L3", "completo");
		PlayerPrefs.SetString ("M2L4", "completo");
		titulo.ArrayTotal ();
		Assert.Equal ("lock", PlayerPrefs.GetString ("M1L1"));
		Assert.Equal ("incompleto", PlayerPrefs.GetString ("M2L2"));
		Assert.Equal ("completo", PlayerPrefs.GetString ("M2L4"));
		// The title script's LoadLevel loads M1L1.
		titulo.LoadLevel ();
		Assert.StartsWith ("M1L1 |", Jogo.Comando ("wait 0.02"));
		Jogo.Comando ("wait 0.02");
		UnicycleController controlador = Cena.Script<UnicycleController> ("jogador");
		// After AnimaComemora, corpo's "Final" clip reports a length of 1.
		controlador.AnimaComemora ();
		Assert.Equal (1, Cena.Objeto ("corpo").animation ["Final"].length);
	}
}
