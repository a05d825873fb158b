/*
 * Keeps the camera behind and above a target, easing its yaw and height toward the target's in
 * each LateUpdate while the horizontal offset stays at distance. While the "jogando" preference is
 * "true", Update also grows distance and height in proportion to the rpm of the wheel tagged
 * "roda".
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
	public Transform target;

	public float distance = 10f;

	public float fatorDistanciaRpm;

	public float fatorAlturaRpm;

	public float height = 5f;

	public float heightDamping = 2f;

	public float rotationDamping = 3f;

	private float rpm;

	public virtual void Update()
	{
		if (PlayerPrefs.GetString("jogando") == "true")
		{
			// The rpm used here was read on the previous frame, because the read comes after. With
			// rpm 60, factor 0.01 and a 0.02 s frame, distance grows by 0.012.
			distance += rpm * fatorDistanciaRpm * Time.deltaTime;
			height += rpm * fatorAlturaRpm * Time.deltaTime;
		}
		rpm = GameObject.FindGameObjectWithTag("roda").GetComponent<WheelCollider>().rpm;
	}

	public virtual void LateUpdate()
	{
		if (!target)
		{
			return;
		}
		float alvoAngulo = target.eulerAngles.y;
		float alvoAltura = target.position.y + height;
		float angulo = transform.eulerAngles.y;
		float altura = transform.position.y;
		// Lerp with factor damping × deltaTime closes a fraction of the remaining gap each frame.
		// For example, 3 × 0.02 closes 6%. LerpAngle takes the shorter way around 0/360.
		angulo = Mathf.LerpAngle(angulo, alvoAngulo, rotationDamping * Time.deltaTime);
		altura = Mathf.Lerp(altura, alvoAltura, heightDamping * Time.deltaTime);
		Quaternion rotacao = Quaternion.Euler(0f, angulo, 0f);
		transform.position = target.position;
		transform.position = transform.position - rotacao * Vector3.forward * distance;
		Vector3 posicao = transform.position;
		posicao.y = altura;
		transform.position = posicao;
		transform.LookAt(target);
	}
}
