/*
 * Keeps one music object alive across scene loads and switches its sources by scene. Scene 1 plays
 * the menu track. Any later scene plays a start jingle while the player's controller reports
 * firstStart, then plays the running track plus a one-shot hit once "jogando" is "true". Scene 0
 * leaves playback as it is.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SonsTrilha : MonoBehaviour
{
	public GameObject player;

	public AudioSource somMenu;

	public AudioSource somStartLevel;

	public AudioSource somDurante;

	public AudioSource somBatida;

	public bool batida;

	public virtual void Start()
	{
		DontDestroyOnLoad(transform.gameObject);
		// Sources are taken by position 1 to 4, so the object needs at least five AudioSources.
		// The one at position 0 is not assigned here.
		Component[] fontes = GetComponents(typeof(AudioSource));
		somMenu = (AudioSource)fontes[1];
		somDurante = (AudioSource)fontes[2];
		somStartLevel = (AudioSource)fontes[3];
		somBatida = (AudioSource)fontes[4];
	}

	public virtual void OnLevelWasLoaded()
	{
		player = GameObject.FindGameObjectWithTag("Player");
	}

	public virtual void Update()
	{
		if (Application.loadedLevel != 0 && Application.loadedLevel != 1)
		{
			somMenu.Stop();
			if (player.GetComponent<UnicycleController>().firstStart && !somStartLevel.isPlaying)
			{
				somStartLevel.time = 0f;
				somStartLevel.Play();
				somDurante.Pause();
				batida = false;
			}
			if (PlayerPrefs.GetString("jogando") == "true")
			{
				somStartLevel.Pause();
				if (!somDurante.isPlaying)
				{
					somDurante.Play();
				}
				// batida latches so the hit plays once per start. The jingle branch clears it
				// again.
				if (!batida)
				{
					somBatida.time = 0f;
					somBatida.Play();
					batida = true;
				}
			}
		}
		else if (Application.loadedLevel == 1)
		{
			somDurante.Pause();
			if (!somMenu.isPlaying)
			{
				somMenu.Play();
			}
		}
	}
}
