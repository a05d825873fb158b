/*
 * Swings the object back and forth about its z axis by a cosine of elapsed time, starting once
 * "jogando" first becomes "true".
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Spinner : MonoBehaviour
{
	public float velocidade = 1f;

	public float amplitude;

	public float deslocamento;

	public float fase;

	private int ligado;

	private float timer;

	public float aceleracao;

	public virtual void Update()
	{
		if (PlayerPrefs.GetString("jogando") == "true")
		{
			// ligado latches to 1 and multiplies every step, so nothing moves before play starts.
			// Under "pause" the timer and speed freeze. Speed grows by aceleracao × 0.001 per
			// second.
			ligado = 1;
		}
		if (PlayerPrefs.GetString("jogando") != "pause")
		{
			timer += Time.deltaTime * ligado;
			velocidade += aceleracao * ligado * Time.deltaTime * 0.001f;
			// This angle is applied each frame, not scaled per second.
			transform.Rotate(0f, 0f, Mathf.Cos((timer + fase) * velocidade) * amplitude * ligado);
		}
	}
}
