/*
 * Sets the object's world z each frame to deslocamento + amplitude × cos((timer + fase) ×
 * velocidade). The timer and the speed's slow growth start once the shared play state reads
 * "true".
 */
using UnityEngine;

[System.Serializable]
public class WaveZ : MonoBehaviour
{
	public float velocidade = 1;
	public float amplitude;
	public float deslocamento;
	public float fase;
	private int ligado;
	private float timer;
	public float aceleracao;
	
	public virtual void Start ()
	{
		
	}
	
	public virtual void Update ()
	{
		
		if (ligado == 0 && PlayerPrefs.GetString ("jogando") == "true") {
			ligado = 1;
		}
		
		
		timer += Time.deltaTime * ligado;
		
		
		velocidade += aceleracao * ligado * Time.deltaTime * 0.001f;
		
		// Any other z motion is overwritten, while x and y are kept.
		float y = Mathf.Cos ((timer + fase) * velocidade) * amplitude + deslocamento;
		Vector3 posicao = transform.position;
		posicao.z = y;
		transform.position = posicao;
		
	}
}
