/*
 * Spins the object the same way as giradorUniversal: three per-axis speeds start once the shared
 * play state reads "true". Each frame they grow by acceleration per second and by a cosine of
 * elapsed play time scaled by cosX, cosY or cosZ.
 */
using UnityEngine;

[System.Serializable]
public class giradorUniversalLocal : MonoBehaviour
{
	public float veloX;
	public float veloY;
	public float veloZ;
	public float aceleraX;
	public float aceleraY;
	public float aceleraZ;
	
	public float cosX;
	public float cosY;
	public float cosZ;
	
	private int ligado;
	private float timer;
	public virtual void Update ()
	{
		Timer ();
		
		
		// The cosine term is added per frame without frame time, so with cosY 0.5 the speed shifts
		// by up to 0.5 each frame.
		veloX = veloX + aceleraX * Time.deltaTime * ligado + cosX * Mathf.Cos(timer) * ligado;
		veloY = veloY + aceleraY * Time.deltaTime * ligado + cosY * Mathf.Cos(timer) * ligado;
		veloZ = veloZ + aceleraZ * Time.deltaTime * ligado + cosZ * Mathf.Cos(timer) * ligado;
		
		if (ligado == 0 && PlayerPrefs.GetString ("jogando") == "true") {
			ligado = 1;
		}
		
		transform.Rotate (veloX * ligado * Time.deltaTime, veloY * ligado * Time.deltaTime, veloZ * ligado * Time.deltaTime);
		
		
	}
	
	public virtual void  Timer (){
		timer += Time.deltaTime * ligado;
		
	}
}
