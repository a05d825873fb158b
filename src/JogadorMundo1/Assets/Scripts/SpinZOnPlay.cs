/*
 * Spins about local Z at velocidade degrees per second from the first frame the shared play state
 * reads "true"; later state changes do not stop it.
 */
using UnityEngine;

[System.Serializable]
public class SpinZOnPlay : MonoBehaviour
{
	public float velocidade = 10;
	private int ligado;

	public virtual void Update ()
	{
		if (PlayerPrefs.GetString ("jogando") == "true") {
			ligado = 1;
		}
		transform.Rotate (0, 0, velocidade * Time.deltaTime * ligado);
	}
}
