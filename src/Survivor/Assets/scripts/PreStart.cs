/*
 * Resets the "starting" preference, loads the "LEVEL" scene, sets "jogando" to "true" and sets
 * "trilha" to 1 when it has no value yet.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class PreStart : MonoBehaviour
{
	public virtual void Start()
	{
		PlayerPrefs.SetInt("starting", 0);
		Application.LoadLevel("LEVEL");
		PlayerPrefs.SetString("jogando", "true");
		// PauseWindow looks up the soundtrack only when "trilha" is 1.
		if (!PlayerPrefs.HasKey("trilha"))
		{
			PlayerPrefs.SetInt("trilha", 1);
		}
	}
}
