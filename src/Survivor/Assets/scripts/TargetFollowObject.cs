/*
 * While "jogando" is "true", turns the object about y and moves it up in proportion to the rpm of
 * the wheel tagged "roda". Negative rpm turns and moves it the other way.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class TargetFollowObject : MonoBehaviour
{
	public float fatorRotacao;

	public float fatorVertical;

	public float rpm;

	public virtual void Update()
	{
		if (PlayerPrefs.GetString("jogando") == "true")
		{
			rpm = GameObject.FindGameObjectWithTag("roda").GetComponent<WheelCollider>().rpm;
			transform.Rotate(0f, fatorRotacao * rpm * Time.deltaTime, 0f);
			transform.Translate(0f, fatorVertical * rpm * Time.deltaTime, 0f);
		}
	}
}
