/*
 * Tests that the scenery of a world-2 level starts moving when it should: some from the ride's
 * start, some from the first tap, some from load, with timers, pause, the camera and touches. Each
 * test reaches the level through Cena and drives frames with Jogo commands. Estados records each
 * named object's state as a string, and Mudaram asserts that every recorded state changed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Cenario
{
	/// <summary>
	/// These are expected to stand still through the intro and move after the fire that starts the
	/// ride; the second list starts with the first tap.
	/// </summary>
	static readonly string[] DaPartida = { "deslocaX", "deslocaZ", "forwardMover", "spinRotator", "spinZOnPlay", "waveMotion", "waveZ", "ventilador", "giradorUniversalLocal", "spinner", "runAnimationSpeed", "pendulo", "targetFollowObject" };
	static readonly string[] DoPrimeiroToque = { "sinkOnHold", "spinYOnHold", "giradorPivotPlayer" };

	// Where each object is, how it is turned, and how far its animation has run.
	static string[] Estados (params string[] nomes)
	{
		return nomes.Select (nome => {
			GameObject o = Cena.Objeto (nome);
			Animation a = o.animation;
			// An object without an Animation adds nothing, because a null Animation converts to
			// false. Otherwise the state named by its clip adds its time to two decimals.
			return nome + o.transform.position + o.transform.eulerAngles + (a ? a [a.clip.name].time.ToString ("0.00") : "");
		}).ToArray ();
	}

	static void Mudaram (string[] antes, string[] depois)
	{
		// States are compared by index, so both arrays must list the same names in the same order.
		for (int i = 0; i < antes.Length; i++)
			Assert.NotEqual (antes [i], depois [i]);
	}

	[Fact]
	public void TheRideStartSetsTheSceneryGoing ()
	{
		Cena.Menu ();
		Cena.Nivel (2, 1);
		Jogo.Comando ("rpm 60");
		string[] inicio = Estados (DaPartida);
		Jogo.Comando ("wait 2.1");
		string[] intro = Estados (DaPartida);
		// The pendulum is played when the scene is built, so its time advances during the intro
		// and it is left out of this comparison.
		Assert.Equal (inicio.Where (e => !e.StartsWith ("pendulo")), intro.Where (e => !e.StartsWith ("pendulo")));
		Jogo.Comando ("fire");
		// Jogo rounds 0.5 / 0.02 to 25 frames.
		Jogo.Comando ("wait 0.5");
		Mudaram (intro, Estados (DaPartida));
		Assert.Equal (new Vector3 (5.2f, 0, 0).ToString (), Cena.Objeto ("deslocaX").transform.position.ToString ());
		Assert.Equal (5.2f, Cena.Objeto ("giradorUniversalLocal").transform.eulerAngles.y, 4);
	}

	[Fact]
	public void TheFirstTapSetsItsMoversGoing ()
	{
		Cena.Menu ();
		Cena.Nivel (2, 1);
		Jogo.Comando ("rpm 60");
		string[] antes = Estados (DoPrimeiroToque);
		Jogo.Comando ("wait 0.5");
		Assert.Equal (antes, Estados (DoPrimeiroToque));
		Assert.False (Cena.Objeto ("sfxConstante").audio.isPlaying);
		Jogo.Comando ("fire");
		Jogo.Comando ("wait 0.5");
		Mudaram (antes, Estados (DoPrimeiroToque));
		Assert.True (Cena.Objeto ("sfxConstante").audio.isPlaying);
		Assert.False (Cena.Objeto ("sfxDistancia").audio.isPlaying);
		Jogo.Comando ("wait 2");
		Jogo.Comando ("fire");
		Jogo.Comando ("wait 0.3");
		Assert.True (Cena.Objeto ("sfxDistancia").audio.isPlaying);
	}

	[Fact]
	public void SomeThingsMoveFromTheStart ()
	{
		Cena.Menu ();
		Cena.Nivel (2, 1);
		Jogo.Comando ("rpm 60");
		// Moving the player to z 4 before the wait: chupaZ is then expected at that z after 5
		// frames.
		Cena.Objeto ("jogador").transform.position = new Vector3 (0, 1, 4);
		string[] antes = Estados ("spinX", "rodaVisual", "chupaZ");
		float torque = Cena.Script<WheelCollider> ("roda").motorTorque;
		Jogo.Comando ("wait 0.1");
		Mudaram (antes, Estados ("spinX", "rodaVisual", "chupaZ"));
		Assert.Equal (4, Cena.Objeto ("chupaZ").transform.position.z);
		Assert.Equal (torque + 0.1f, Cena.Script<WheelCollider> ("roda").motorTorque, 3);
	}

	[Fact]
	public void TheElevatorsGoDownThenBackUpOnTheirTimers ()
	{
		Cena.Menu ();
		Cena.Nivel (2, 1);
		Jogo.Comando ("fire");
		// 0.96 seconds is 48 frames; the elevator is still at 0 just before its timers take it
		// down.
		Jogo.Comando ("wait 0.96");
		Assert.Equal (0, Cena.Objeto ("timedElevator").transform.position.y);
		Jogo.Comando ("wait 1.1");
		Assert.Equal (-1, Cena.Objeto ("timedElevator").transform.position.y);
		Assert.Equal (-1, Cena.Objeto ("teclaXilo").transform.position.y);
		Jogo.Comando ("wait 0.9");
		Assert.Equal (-1, Cena.Objeto ("teclaXilo").transform.position.y);
		Jogo.Comando ("wait 0.5");
		Assert.Equal (-0.5f, Cena.Objeto ("timedElevator").transform.position.y, 1);
		Jogo.Comando ("wait 0.6");
		Assert.Equal (0, Cena.Objeto ("timedElevator").transform.position.y);
		Assert.Equal (0, Cena.Objeto ("teclaXilo").transform.position.y);
	}

	[Fact]
	public void TheSpinnerHoldsStillWhilePaused ()
	{
		Cena.Menu ();
		Cena.Pedala ();
		// The click lands at y 480 - 466 = 14 from the bottom, and Clica then waits one frame for
		// it to take effect.
		Cena.Clica ("24 466");
		string[] pausado = Estados ("spinner");
		Jogo.Comando ("wait 0.5");
		Assert.Equal (pausado, Estados ("spinner"));
		Cena.Clica ("488 360");
		Mudaram (pausado, Estados ("spinner"));
	}

	[Fact]
	public void TheCameraFollowsFromBehindAndMovesOutWithTheWheel ()
	{
		Cena.Menu ();
		Cena.Nivel (2, 1);
		Jogo.Comando ("wait 2.1");
		Transform camera = Cena.Objeto ("camera").transform;
		Assert.Equal (-10, camera.position.z, 3);
		Assert.Equal (6, camera.position.y, 0);
		Jogo.Comando ("fire");
		Jogo.Comando ("rpm 100");
		Jogo.Comando ("wait 1");
		Assert.Equal (-11, camera.position.z, 1);
		Assert.True (camera.eulerAngles.x > 0 && camera.eulerAngles.x < 90);
	}

	[Fact]
	public void TouchesAreCountedAndATouchHidesItsObject ()
	{
		Cena.Menu ();
		Cena.Nivel (2, 1);
		Jogo.Comando ("fire");
		// The second fire is expected to show the count "2" among the drawn texts.
		Assert.Contains ("\"2\"", Jogo.Comando ("fire"));
		// The point maps to (600, 400), where Cenas puts tocaObjeto. A Moved touch leaves it
		// active, and an Ended one hides it.
		Jogo.Comando ("touch 600 80 0 Moved");
		Assert.True (Cena.Objeto ("tocaObjeto").activeSelf);
		Jogo.Comando ("touch 600 80 0 Ended");
		Assert.False (Cena.Objeto ("tocaObjeto").activeSelf);
	}
}
