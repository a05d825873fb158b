/*
 * Spins the object about its local y axis at velocidade degrees per second, only while "jogando"
 * is "true".
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SpinRotator : MonoBehaviour
{
	public float velocidade = 10f;

	public virtual void Update()
	{
		if (PlayerPrefs.GetString("jogando") == "true")
		{
			transform.Rotate(0f, velocidade * Time.deltaTime, 0f);
		}
	}
}
