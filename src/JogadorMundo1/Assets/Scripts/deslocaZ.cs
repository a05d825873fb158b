/*
 * Moves the object along its local Z axis at velocidade units per second from the first frame the
 * shared play state reads "true"; it does not stop afterwards.
 */
using UnityEngine;

[System.Serializable]
public class deslocaZ : MonoBehaviour
{
	public float velocidade = 10;
	private int andando;
	 
	public virtual void Start ()
	{
		
	}

	public virtual void Update ()
	{
		if (PlayerPrefs.GetString ("jogando") == "true") {
			andando = 1;
		}
		
		transform.Translate (0, 0, velocidade * Time.deltaTime * andando, Space.Self);
	}
}
