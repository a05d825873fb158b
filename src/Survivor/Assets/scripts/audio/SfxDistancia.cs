/*
 * Plays the attached sound based on distance to referencial, starting after the first Fire1 press.
 * In absolutoMode it plays whenever closer than distanciaMin. Otherwise, coming within
 * distanciaMin arms it and moving out past distanciaMax plays it once. With limits 2 and 5,
 * approaching to 1.5 arms it and leaving to 6 plays it.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SfxDistancia : MonoBehaviour
{
	public GameObject referencial;

	public float distanciaMin;

	public float distanciaMax;

	public bool encostou;

	public float distancia;

	public bool absolutoMode;

	public bool startou;

	public virtual void Update()
	{
		distancia = Vector3.Distance(transform.position, referencial.transform.position);
		if (startou)
		{
			if (!encostou)
			{
				if (distancia < distanciaMin)
				{
					if (absolutoMode)
					{
						if (!audio.isPlaying)
						{
							audio.Play();
						}
					}
					else
					{
						encostou = true;
					}
				}
			}
			else if (distancia > distanciaMax)
			{
				encostou = false;
				if (!audio.isPlaying)
				{
					audio.Play();
				}
			}
		}
		else if (Input.GetButton("Fire1"))
		{
			startou = true;
		}
	}
}
