/*
 * After Fire1 is first held, sinks along local Y at velocidade units per second; andando stays 1,
 * so the object keeps sinking after release.
 */
using UnityEngine;

[System.Serializable]
public class SinkOnHold : MonoBehaviour
{
	public float velocidade = 10;
	private int andando;



	public virtual void Update ()
	{
		
		if (Input.GetButton ("Fire1") == true) {
			andando = 1;
		}
		transform.Translate (0, velocidade * Time.deltaTime * andando * -1, 0);
	}
}
