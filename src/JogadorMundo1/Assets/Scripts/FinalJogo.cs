/*
 * Plays the end-of-world sequence. It counts the ending once in PlayerPrefs, then fades the
 * background to black while pushing the obstacle away and turning the music down. Once the
 * background is black, it removes the clock, places the stage under the player, brightens the
 * stage and shows the stars. Start must run first so the player and the music script are found by
 * tag.
 */
using UnityEngine;

[System.Serializable]
public class FinalJogo : MonoBehaviour
{
	public GameObject fundo;
	public GameObject obstaculo;
	public GameObject palco;
	public GameObject relogio;
	public GameObject estrelas;
	public float Fade;
	public float StarProgress;
	public Color lerpedColor = Color.gray;
	public Color lerpedColor2 = Color.black;
	private bool mandaBala;
	public GUISkin exit;
	public GameObject player;
	public bool soma = true;
	public SonsTrilha script;

	public virtual void Start ()
	{
		player = GameObject.FindGameObjectWithTag ("Player");
		script = (SonsTrilha)GameObject.FindGameObjectWithTag ("trilha").GetComponent (typeof(SonsTrilha)); 
	}

	public virtual void Update ()
	{
		// soma starts true, so the "fechou" counter rises by exactly one per instance, on the
		// first Update.
		if(soma == true){
			PlayerPrefs.SetInt ("fechou", PlayerPrefs.GetInt ("fechou") + 1);
			soma = false;
		}
		// Fade grows 10 per second and Color.Lerp clamps at 1, so the background is fully black
		// after about 0.1 s, about six frames at 60 fps.
		Fade += 10 * Time.deltaTime; 
		lerpedColor = Color.Lerp (Color.gray, Color.black, Fade);
		fundo.renderer.material.SetColor ("_Color", lerpedColor);
		// The stage gets the lerpedColor2 value from the previous frame, because it is recomputed
		// further down.
		palco.renderer.material.SetColor ("_Color", lerpedColor2);

		Vector3 posicaoObstaculo = obstaculo.transform.position;
		posicaoObstaculo.x = obstaculo.transform.position.x + 100 * Time.deltaTime;
		obstaculo.transform.position = posicaoObstaculo;
		// This exact comparison passes only once Fade reaches 1, when Lerp returns Color.black
		// itself.
		if (fundo.renderer.material.color == Color.black) {
			Destroy (this.relogio);
			palco.SetActive(true);
			Vector3 posicaoPalco = palco.transform.position;
			posicaoPalco.x = player.transform.position.x;
			palco.transform.position = posicaoPalco;
			posicaoPalco = palco.transform.position;
			posicaoPalco.z = player.transform.position.z;
			palco.transform.position = posicaoPalco;
			mandaBala = true;
			lerpedColor2 = Color.Lerp (Color.black, Color.gray, StarProgress);
			// StarProgress also grows 10 per second, so the label in OnGUI appears about 0.3 s
			// after the background turns black.
			StarProgress += 10 * Time.deltaTime;
			estrelas.SetActive(true);
		}
	// Volume drops by 0.1 per frame, not per second, so a full-volume track is silent after ten
	// frames.
	if(script.somDurante.volume > 0)
			script.somDurante.volume = script.somDurante.volume - 0.1f;
	
	
	}
	
	public virtual void OnGUI(){
		if(StarProgress > 3){
			GUI.skin = exit;
			// The font scales with screen width, for example 60 px on a 900 px wide screen, and is
			// changed to width/20 after the label is drawn.
			GUI.skin.label.fontSize = Screen.width/15;
			GUI.skin.label.normal.textColor = Color.white;
			GUI.skin.label.normal.background = null;
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(Screen.width * 0.05f, Screen.height * 0.15f, Screen.width * 0.9f, Screen.height * 0.1f), "Congratulations!");
			GUI.skin.label.fontSize = Screen.width/20;
		}
	}
}
