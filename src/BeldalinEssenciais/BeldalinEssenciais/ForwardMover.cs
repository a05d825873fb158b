/*
 * Moves the object along its local x axis at velocidade units per second, only while "jogando" is
 * "true".
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class ForwardMover : MonoBehaviour
{
	public float velocidade = 10f;

	public virtual void Update()
	{
		if (PlayerPrefs.GetString("jogando") == "true")
		{
			transform.Translate(velocidade * Time.deltaTime, 0f, 0f);
		}
	}
}
