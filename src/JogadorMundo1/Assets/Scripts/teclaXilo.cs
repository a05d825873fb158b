/*
 * Runs the same timed down-and-up cycle as TimedElevator. After the first Fire1 hold, it waits
 * timerComeco seconds, then moves toward the world height deslocaY until timerComeco + timerFica.
 * It then climbs back to its starting height, where the timer resets and the cycle repeats.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class teclaXilo : MonoBehaviour
{
	private int andando;
    public float timerComeco;
    public float timerFica;

	public float veloDesce;
    public float veloSobe;
	public float deslocaY;
	private float i;
	private float timerTotal;
	private float posicaoInicial;
	
	public virtual void Start ()
	{
		timerTotal = timerFica + timerComeco;
		posicaoInicial = transform.position.y;
	}
	
	public virtual void Update ()
	{
		if (Input.GetButton ("Fire1") == true) {
			andando = 1;
		}
		// Time counts only after the first press and is not reset by releasing the button.
		i += 1 * Time.deltaTime * andando;
		if (i > timerComeco && i < timerTotal) {
			Desce (deslocaY, veloDesce);
		} else if (i > timerTotal) {
			Sobe (posicaoInicial, veloSobe);
		}		
   }
	/// <summary>
	/// Restarts the cycle only once the start height is reached; with veloSobe 2 and a 1-unit drop,
	/// the climb takes about 0.5 s.
	/// </summary>
	public virtual void  Sobe ( float limite,  float velocidade ){
		if (transform.position.y < limite){
			transform.Translate (0, velocidade * Time.deltaTime, 0);
		}
	else {
			Vector3 posicao = transform.position;
			posicao.y = limite;
			transform.position = posicao;
			i = 0;
		}		
	}
	/// <summary>
	/// Holds the object at deslocaY once it is reached, snapping it back if a step went past.
	/// </summary>
	public virtual void  Desce ( float limite,  float velocidade ){
		if (transform.position.y > limite) {
			transform.Translate (0, velocidade * Time.deltaTime * -1, 0);
		} else {
			Vector3 posicao = transform.position;
			posicao.y = limite;
			transform.position = posicao;
		}		
	}
}
