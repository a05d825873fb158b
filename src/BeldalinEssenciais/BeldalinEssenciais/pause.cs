/*
 * Shows the in-game pause button and hands control to PauseWindow when it is pressed. The two
 * components enable each other, and the "jogando" preference tells which side is active.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class pause : MonoBehaviour
{
	public GUISkin exit;

	public Texture quadrado;

	public Texture t;

	public bool ligaBotao;

	private bool firstStart = true;

	public GameObject player;

	public PauseWindow janelaPause;

	public virtual void Start()
	{
		player = GameObject.FindGameObjectWithTag("Player");
	}

	public virtual void OnEnable()
	{
		// Enabling this component resumes play. PauseWindow's NO button is what re-enables it.
		PlayerPrefs.SetString("jogando", "true");
		Time.timeScale = 1f;
	}

	public virtual void OnGUI()
	{
		GUI.skin = exit;
		if (!ligaBotao)
		{
			// On the first GUI pass after resuming, this hides the pause window and turns off
			// SituacaoJogando, leaving timeScale at 1.
			if (PlayerPrefs.GetString("jogando") == "true" || PlayerPrefs.GetString("jogando") == "start")
			{
				ligaBotao = true;
				janelaPause.enabled = false;
				player.GetComponent<SituacaoJogando>().enabled = false;
			}
		}
		else if (GUI.Button(new Rect(10f, Screen.height - 0.06f * Screen.height, Screen.height * 0.06f, Screen.height * 0.06f), t))
		{
			// The button is a square 6% of screen height, in the bottom-left corner; at height 800
			// it is 48 px wide at y 752. Pressing it sets "pause", which SituacaoJogando turns
			// into timeScale 0.
			player.GetComponent<SituacaoJogando>().enabled = true;
			janelaPause.enabled = true;
			ligaBotao = false;
			PlayerPrefs.SetString("jogando", "pause");
			if (!audio.isPlaying)
			{
				audio.Play();
			}
		}
	}
}
