/*
 * Maps the "jogando" preference to Time.timeScale every frame. Playing states run at 1, level or
 * world completion at 0.1 and pause at 0. "gameOver" and any other value leave the scale
 * unchanged.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SituacaoJogando : MonoBehaviour
{
	public float spareValue;

	public virtual void Update()
	{
		SituationCheck();
	}

	public virtual void SituationCheck()
	{
		print(PlayerPrefs.GetString("jogando"));
		string jogando = PlayerPrefs.GetString("jogando");
		if (jogando == "true" || jogando == "start" || jogando == "firstStart")
		{
			Time.timeScale = 1f;
		}
		else if (jogando == "gameOver")
		{
			return;
		}
		else if (jogando == "levelComplete" || jogando == "mundoComplete")
		{
			Time.timeScale = 0.1f;
		}
		else if (jogando == "pause")
		{
			Time.timeScale = 0f;
		}
	}
}
