/*
 * Spins the object about its local X axis at velocidade degrees per second; the default of 0
 * leaves it still.
 */
using UnityEngine;

[System.Serializable]
public class SpinX : MonoBehaviour
{
	public float velocidade = 0;
	
	public virtual void Update ()
	{
		transform.Rotate (velocidade * Time.deltaTime, 0, 0);
	}
}
