/*
 * Makes a wheel mesh follow its WheelCollider's orientation and steering, and spins it by the
 * collider's rpm.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class WheelVisual : MonoBehaviour
{
	public WheelCollider rodaCollider;

	private float rotacao;

	public virtual void Update()
	{
		transform.rotation = rodaCollider.transform.rotation * Quaternion.Euler(rotacao, rodaCollider.steerAngle, 0f);
		// Multiplying rpm by 6 converts it to degrees per second (360° per 60 s), so 100 rpm turns
		// the mesh 600° each second.
		rotacao += rodaCollider.rpm * 6f * Time.deltaTime;
	}
}
