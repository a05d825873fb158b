/*
 * Sets the object's world x and z each frame to a cosine of elapsed play time around deslocamento,
 * with a shared amplitude. Timing starts once the shared play state reads "true". Each axis's
 * speed then grows by its acceleration times 0.001 per second.
 */
using UnityEngine;

[System.Serializable]
public class WaveMotion : MonoBehaviour
{
	public float velocidadeX = 1;
	public float velocidadeZ = 1;
	public float amplitude;
	public float deslocamento;
	public float fase;
	private int ligado;
	private float timer;
	public float aceleracaoX;
	public float aceleracaoZ;
	
	public virtual void Start ()
	{
		
	}
	
	public virtual void Update ()
	{
		
		if (PlayerPrefs.GetString ("jogando") == "true") {
			ligado = 1;
		}
		
		
		
		timer += Time.deltaTime * ligado;
		
		
		velocidadeX += aceleracaoX * ligado * Time.deltaTime * 0.001f;
		velocidadeZ += aceleracaoZ * ligado * Time.deltaTime * 0.001f;
		
		// With fase 0 and timer 0, cos 0 = 1, so amplitude 2 and deslocamento 5 put the axis at 7;
		// before play starts, the object is held at this fixed point.
		float y = Mathf.Cos ((timer + fase) * velocidadeZ) * amplitude + deslocamento;
		Vector3 posicao = transform.position;
		posicao.z = y;
		transform.position = posicao;
		y = Mathf.Cos ((timer + fase) * velocidadeX) * amplitude + deslocamento;
		posicao = transform.position;
		posicao.x = y;
		transform.position = posicao;
		
	}
}
