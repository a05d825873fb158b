/*
 * Adds ventoFavor per second to the wheel's motor torque every frame, whatever the game state, so
 * the torque builds up: 2 per second adds 10 after 5 s.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Vento : MonoBehaviour
{
	public WheelCollider roda;

	public float ventoFavor;

	public virtual void Update()
	{
		roda.motorTorque = roda.motorTorque + ventoFavor * Time.deltaTime;
	}
}
