/*
 * Runs a three-step tutorial. Each Fire1 press advances etapa, up to 3. OnGUI shows the message
 * for the current step and sets "jogando" and the time scale. DirectionArrows picks up step 3 to
 * start play.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class TutorialInstru : MonoBehaviour
{
	public GameObject player;

	public GUISkin gameoverEstilo;

	public GameObject relogioPonteiro;

	public GUISkin boxRelogio;

	public int etapa;

	public GameObject flechas;

	public virtual void Start()
	{
		// Shows the direction arrows and starts with a low torque, which DirectionArrows later
		// raises to 20.
		flechas.SetActive(true);
		player = GameObject.FindGameObjectWithTag("Player");
		UnicycleController controlador = player.GetComponent<UnicycleController>();
		controlador.torque = 5;
	}

	public virtual void Update()
	{
		print(PlayerPrefs.GetString("jogando"));
		// Input is read in Update, which keeps running at timeScale 0, so taps still advance past
		// the paused step.
		if (Input.GetButtonDown("Fire1") && etapa < 3)
		{
			etapa++;
		}
	}

	public virtual void OnGUI()
	{
		// OnGUI runs on every GUI event, so these preferences are written again and again while a
		// step is showing.
		if (etapa == 0)
		{
			PlayerPrefs.SetString("jogando", "start");
			Recadao("Tap the screen to\nchange unicycle's direction", Screen.height * 0.7f);
		}
		else if (etapa == 1)
		{
			Time.timeScale = 0f;
			PlayerPrefs.SetString("jogando", "pause");
			Recadao("Where you tap\non screen don't affects\nthe movement", Screen.height * 0.7f);
		}
		else if (etapa == 2)
		{
			// Step 2 does not change "jogando" or the time scale. At step 3 nothing is drawn.
			RecadaoRelogio("Try to stand up\nuntil the clock\ncomplete one turn", Screen.height * 0.2f);
		}
	}

	public virtual void Recadao(string texto, float posicaoY)
	{
		GUI.skin = gameoverEstilo;
		GUI.skin.box.fontSize = Screen.width / 15;
		// A negative bottom padding shifts the text downward; at width 720 it is −86 px, with font
		// size 48.
		GUI.skin.box.padding.bottom = (int)(-1 * Screen.width * 0.12f);
		GUI.Box(new Rect(Screen.width * 0.1f, posicaoY, Screen.width * 0.8f, Screen.height / 4), texto);
	}

	public virtual void RecadaoRelogio(string texto, float posicaoY)
	{
		GUI.skin = boxRelogio;
		GUI.skin.box.fontSize = Screen.height / 25;
		// This box is a square 80% of the screen width wide.
		GUI.skin.box.padding.bottom = (int)(-1 * Screen.width * 0.25f);
		GUI.Box(new Rect(Screen.width * 0.1f, posicaoY, Screen.width * 0.8f, Screen.width * 0.8f), texto);
	}
}
