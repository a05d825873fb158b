/*
 * After the first Fire1 press, keeps the attached sound playing while timeScale is above 0.9 and
 * pauses it otherwise. Pause (0) and completion (0.1) therefore both silence it.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SfxConstante : MonoBehaviour
{
	public bool startou;

	public virtual void Update()
	{
		if (startou)
		{
			if (Time.timeScale > 0.9f)
			{
				if (!audio.isPlaying)
				{
					audio.Play();
				}
			}
			else
			{
				audio.Pause();
			}
		}
		else if (Input.GetButton("Fire1"))
		{
			startou = true;
		}
	}
}
