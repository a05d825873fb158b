/*
 * Draws the exit dialog shown while paused and handles its two answers. Enabling it turns off the
 * pause button component and turns on SituacaoJogando, so "pause" becomes timeScale 0. Update
 * fades the soundtrack out. YES reloads the "LEVEL" scene, and NO restores sound and volume and
 * hands control back to pause.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class PauseWindow : MonoBehaviour
{
	public GUISkin exit;

	public Texture quadrado;

	public bool ligaJanela;

	private bool firstStart = true;

	public GameObject player;

	public SonsTrilha script;

	public UnicycleController scriptControlador;

	public virtual void Start()
	{
		player = GameObject.FindGameObjectWithTag("Player");
		// The soundtrack is looked up only when "trilha" is 1. Update and the NO button check the
		// same preference before touching it.
		if (PlayerPrefs.GetInt("trilha") == 1)
		{
			script = GameObject.FindGameObjectWithTag("trilha").GetComponent<SonsTrilha>();
		}
		scriptControlador = GameObject.FindGameObjectWithTag("Player").GetComponent<UnicycleController>();
		GameObject.FindGameObjectWithTag("Player").GetComponent<UnicycleController>().somMonociclo.Stop();
	}

	public virtual void OnEnable()
	{
		GetComponent<pause>().enabled = false;
		player.GetComponent<SituacaoJogando>().enabled = true;
		scriptControlador.somMonociclo.Stop();
	}

	public virtual void Update()
	{
		if (PlayerPrefs.GetInt("trilha") == 1 && script.somDurante.volume > 0f)
		{
			// The step is taken per frame, not per second, so volume 1 reaches 0 in 10 frames.
			// Update keeps running at timeScale 0.
			script.somDurante.volume = script.somDurante.volume - 0.1f;
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = exit;
		GUI.skin.box.fontSize = Screen.width / 10;
		GUI.skin.box.padding.top = (int)(Screen.width * 0.09f);
		GUI.skin.box.normal.background = (Texture2D)quadrado;
		// At 800×1280 the box is 400 px square at x 200, y 440.
		GUI.Box(new Rect(Screen.width * 0.25f, (Screen.height - Screen.width * 0.5f) / 2, Screen.width * 0.5f, Screen.width * 0.5f), "E X I T");
		GUI.Label(new Rect(Screen.width * 0.3f, (Screen.height - Screen.width * 0.5f) / 2 + Screen.width * 0.25f, Screen.width * 0.4f, Screen.width * 0.02f), string.Empty);
		GUI.skin.button.fontSize = Screen.height / 30;
		GUI.skin.button.alignment = TextAnchor.MiddleLeft;
		// At 800 px width, YES sits at x 264, y 704 and is 96 by 112 px; NO is the same size at x
		// 440.
		if (GUI.Button(new Rect(Screen.width * 0.33f, (Screen.height - Screen.width * 0.5f) / 2 + 0.33f * Screen.width, Screen.width * 0.12f, Screen.width * 0.14f), "Y E S"))
		{
			PlayerPrefs.SetString("jogando", "true");
			Application.LoadLevel("LEVEL");
		}
		GUI.skin.button.alignment = TextAnchor.MiddleRight;
		if (GUI.Button(new Rect(Screen.width * 0.55f, (Screen.height - Screen.width * 0.5f) / 2 + 0.33f * Screen.width, Screen.width * 0.12f, Screen.width * 0.14f), "N O"))
		{
			scriptControlador.somMonociclo.Play();
			PlayerPrefs.SetString("jogando", "true");
			// pause.OnEnable sets "jogando" to "true" and timeScale to 1. Its next OnGUI then
			// disables this window.
			GetComponent<pause>().enabled = true;
			if (!audio.isPlaying)
			{
				audio.Play();
			}
			if (PlayerPrefs.GetInt("trilha") == 1)
			{
				script.somDurante.volume = 1f;
			}
		}
	}
}
