/*
 * After Fire1 is first held, spins about local Y at velocidade degrees per second; ligado stays 1,
 * so releasing the button does not stop it.
 */
using UnityEngine;

[System.Serializable]
public class SpinYOnHold : MonoBehaviour
{
	public float velocidade = 10;
	private int ligado;

	public virtual void Update ()
	{
		
		if (Input.GetButton ("Fire1") == true) {
			ligado = 1;
		}
		transform.Rotate (0, velocidade * Time.deltaTime * ligado, 0);
	}
}
