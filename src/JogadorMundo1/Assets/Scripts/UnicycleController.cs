/*
 * Drives the player's unicycle. The first Fire1 hold starts the ride and writes "true" to the
 * shared PlayerPrefs play state that other scripts poll; each later press reverses the motor
 * torque. Wheel rpm drives body animation and engine sound, and "EstadoBracos" picks the arm pose.
 * An enemy or border hit releases the rigidbody and reloads the scene about 0.9 s later.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public partial class UnicycleController : MonoBehaviour
{
	public WheelCollider roda;
	public float torque = 600;
	public float vento;
	/// <summary>
	/// 0 until the ride starts, then -1 or 1; it sets the sign of the motor torque and the mustache
	/// direction.
	/// </summary>
	public int direcao;
	private Vector3 origem = new Vector3 (0, 1, 0);
	public int ponto;
	public GUISkin customSkin;
	public float centrodeMassa;
	public GameObject corpo;
	private bool gameover;
	float i;
	public GameObject explosao;
	/// <summary>
	/// True while PlayerPrefs "L" + scene name is 0 or missing; while it is true, control and body
	/// animation do not run.
	/// </summary>
	public bool firstStart;
	public GameObject ventilador;
	public Transform shoulder;
	public Transform shoulder2;
	public Transform shoulder3;
	public AudioSource somMonociclo;
	public AudioSource somEspatifo;
	public GameObject bigodao;
	public GameObject espatifo;

	public virtual void Start ()
	{
		Vector3 COP = rigidbody.centerOfMass;
		COP.y = centrodeMassa;
		rigidbody.centerOfMass = COP;
		Jogando ("start");
		SetagemAnimacoes ();
		Component[] somMonociclos = GetComponents (typeof (AudioSource));
		somMonociclo = (AudioSource)somMonociclos [0];
		// Needs at least six AudioSource components: index 0 is the engine, and the int
		// Random.Range picks a crash sound from indices 1 to 5.
		somEspatifo = (AudioSource)somMonociclos [(UnityEngine.Random.Range (1, 6))];
		// The world number is the scene name's third-to-last character, for example 2 for a name
		// ending in "2_1"; int.Parse throws if that character is not a digit.
		PlayerPrefs.SetInt ("Mundo", int.Parse (Application.loadedLevelName.Substring (Application.loadedLevelName.Length - 3, 1)));
		gameover = false;
		if (PlayerPrefs.GetInt ("L" + Application.loadedLevelName) == 0) 
			firstStart = true;
		else
			firstStart = false;
	}

	public void  Update ()
	{
		// After game over only the reload timer advances, while the arms and engine sound keep
		// updating.
		if (gameover == true)
			ResetLevel ();
		if (!firstStart && gameover == false) {
			Animacao ();
			Controlador ();
		}
		// Wind is the fan's giradorUniversal.veloX times 0.03, so a veloX of 100 adds 3 to the
		// torque.
		if (ventilador != null)
			vento = ventilador.GetComponent<giradorUniversal> ().veloX * 0.03f;
		Bracos ();
		Sons ();
		if (GetComponent<StartGUI> ().firstStart == false)
			GetComponent<StartGUI> ().enabled = false;
	}

	public void  OnCollisionEnter (Collision other)
	{
		// Enemy hits count only while the level or world is not already complete; the explosion
		// spawns at the first contact point.
		if  (other.gameObject.tag == "inimigo" && PlayerPrefs.GetString ("jogando") != "levelComplete" && PlayerPrefs.GetString ("jogando") != "mundoComplete") {
			Instantiate (explosao, other.contacts [0].point, new Quaternion (0, 0, 0, 0));
			ContatoFisico ();
			GameOver ();
			SomEspatifo ();

		} else if (other.gameObject.tag == "borda" && PlayerPrefs.GetString ("jogando") != "levelComplete" && PlayerPrefs.GetString ("jogando") != "mundoComplete") {
			ContatoFisico ();
			GameOver ();
		}
	}

	public void OnTriggerEnter (Collider other){
		if(other.gameObject.tag == "inimigo" && PlayerPrefs.GetString ("jogando") != "levelComplete" && PlayerPrefs.GetString ("jogando") != "mundoComplete")
			GameOver ();
	}

	public void GameOver ()
	{
		gameover = true;
		Jogando ("gameOver");
		somEspatifo.Play ();
	}

	public void SomEspatifo ()
	{
		if (!(espatifo.audio.isPlaying))
			espatifo.audio.Play ();
	}

	public void ResetLevel ()
	{
		// At 60 fps the reload happens on about the 55th frame after game over; the reloaded scene
		// starts with a fresh timer.
		i += Time.deltaTime;
		if (i > 0.9f) {
			Application.LoadLevel (Application.loadedLevel);
		}
	}

	/// <summary>
	/// Before the ride, the play state is kept at "start" every frame. The frame Fire1 is held sets
	/// direction -1 and state "true", plays the default audio source and disables SituacaoJogando.
	/// </summary>
	public void Controlador ()
	{
		if (direcao == 0) {
			Jogando ("start");
			if (Input.GetButton ("Fire1") == true) {
				direcao = -1;
				Jogando ("true");
				audio.Play ();
				GetComponent<SituacaoJogando> ().enabled = false;
			}
		} else {
			// For example, torque 600, direcao -1 and vento 3 give -597; wind is added after the
			// sign, so it pushes the same way in both directions.
			roda.motorTorque = torque * direcao + vento;
			// GetButtonDown fires only on a new press, so the hold that started the ride does not
			// also flip the direction.
			if (Input.GetButtonDown ("Fire1") == true)
				direcao = -1 * direcao;
		}
	}
	/// <summary>
	/// GiroGeral plays at rpm × -0.2, so rpm -50 gives speed 10. PendeCorpo is scrubbed to its
	/// midpoint plus rpm × 0.02 s, and the mustache clip is held between 0 and 0.66 s.
	/// </summary>
	public void Animacao ()
	{
		corpo.animation ["GiroGeral"].speed = roda.rpm * -0.2f;
		corpo.animation ["PendeCorpo"].time = roda.rpm * 0.02f + corpo.animation ["PendeCorpo"].length * 0.5f;		
		if (corpo.animation ["GiraBraco"])
			corpo.animation ["GiraBraco"].speed = roda.rpm * -0.2f;		
		if(bigodao.animation["bigode"].time < 0)
			bigodao.animation["bigode"].time = 0;
		else if(bigodao.animation["bigode"].time > 0.66f)
			bigodao.animation["bigode"].time = 0.66f;		
		if (direcao>0)
			bigodao.animation["bigode"].speed = -2;		
		else
			if(direcao<0)
				bigodao.animation["bigode"].speed = 2;
			
		}
		public void Jogando (string situacao)
		{
			PlayerPrefs.SetString ("jogando", situacao);
		}
		public void MisturaAnimacao(AnimationState x, Transform restricao, int layer, float posicao){
			x.layer = layer;
			x.weight = 1;
			x.blendMode = AnimationBlendMode.Blend;
			x.AddMixingTransform(restricao);
			x.time = posicao;
			
		}
	public void AnimacaoOver(AnimationState x, Transform y, int z){
		x.layer = z;
		x.speed = 2;
		x.weight = 0.5f;
		corpo.animation["PendeCorpo"].weight = 0.5f;
		corpo.animation["GiroGeral"].weight = 0.5f;
		x.blendMode = AnimationBlendMode.Blend;		
			
		}
		
		/// <summary>
		/// Poses the arms from "EstadoBracos": 1 claps once and holds the last frame, 0 rewinds the
		/// clap and returns to arm spinning, 2 plays this level's finale, and 3 plays the world
		/// finale in slow motion.
		/// </summary>
		public void  Bracos ()
	{
		if (PlayerPrefs.GetInt ("EstadoBracos") == 1) {
			if (corpo.animation ["BatePalma"].time < corpo.animation ["BatePalma"].length) {
				if (corpo.animation ["GiraBraco"])
					corpo.animation ["GiraBraco"].weight = 0;
				corpo.animation ["BatePalma"].weight = 1;
				corpo.animation ["BatePalma"].speed = 1;
			} else
				corpo.animation ["BatePalma"].speed = 0;
		} else if (PlayerPrefs.GetInt ("EstadoBracos") == 0 && corpo.animation ["GiraBraco"] != null) {
			if (corpo.animation ["BatePalma"].time > 0)
				corpo.animation ["BatePalma"].speed = -1;
			else {	
				corpo.animation ["BatePalma"].speed = 0;
				if (corpo.animation ["GiraBraco"])
					corpo.animation ["GiraBraco"].weight = 1;
				corpo.animation ["BatePalma"].weight = 0.2f;
			}
		} else if (PlayerPrefs.GetInt ("EstadoBracos") == 2) {
			if (corpo.animation ["GiraBraco"])
				corpo.animation ["GiraBraco"].weight = 0;
			corpo.animation ["BatePalma"].weight = 0;
			// Uses the scene name's second character, for example "Final3" when it is 3; Play is
			// called again every frame in this state.
			corpo.animation.Play ("Final" + Application.loadedLevelName.Substring (1, 1));
			corpo.animation ["Final" + Application.loadedLevelName.Substring (1, 1)].weight = 1;
			corpo.animation ["Final" + Application.loadedLevelName.Substring (1, 1)].speed = 10;
			
		} else if (PlayerPrefs.GetInt ("EstadoBracos") == 3) {	
			// Speed 10 at time scale 0.1 plays FinalGeral at normal real-time speed; the 0.1 scale
			// stays until other code changes Time.timeScale.
			Time.timeScale = 0.1f;
			if (corpo.animation ["GiraBraco"])
				corpo.animation ["GiraBraco"].weight = 0;
			corpo.animation ["BatePalma"].weight = 0;
			corpo.animation ["PendeCorpo"].weight = 0;
			corpo.animation ["GiroGeral"].weight = 0;
			corpo.animation.Stop ("GiroGeral");
			corpo.animation.Stop ("PendeCorpo");			
			corpo.animation.Play ("FinalGeral");
			corpo.animation ["FinalGeral"].weight = 1;
			corpo.animation ["FinalGeral"].speed = 10;
			// Loops the second half: with a 2 s clip, passing 3 s jumps back to 1 s.
			if (corpo.animation ["FinalGeral"].time > corpo.animation ["FinalGeral"].length * 1.5f)
				corpo.animation ["FinalGeral"].time = corpo.animation ["FinalGeral"].length / 2;
		}
	}
	/// <summary>
	/// Drops gravity, makes the body nearly massless and frees all axes, so collisions push and
	/// spin it freely.
	/// </summary>
	public void  ContatoFisico ()
	{
		rigidbody.useGravity = false;
		rigidbody.mass = 0.001f;
		rigidbody.collisionDetectionMode = CollisionDetectionMode.Continuous;
		rigidbody.constraints = RigidbodyConstraints.None;
	}
	public void Sons(){
		// For example, rpm 50 gives volume 0.5 and pitch 1.4; the sign of rpm is ignored.
		somMonociclo.volume = Mathf.Abs(roda.rpm*0.01f);
		somMonociclo.pitch = 1+Mathf.Abs(roda.rpm*0.008f);		
		
	}
	/// <summary>
	/// In Start, pauses the mustache at its midpoint and starts GiroGeral at speed 0 for Animacao
	/// to drive. It layers PendeCorpo under shoulder, and GiraBraco and BatePalma under shoulder2.
	/// It configures the finale clip on layer 20 without playing it.
	/// </summary>
	public void SetagemAnimacoes(){
		bigodao.animation.Play();
		bigodao.animation["bigode"].speed = 0;
		bigodao.animation["bigode"].time = bigodao.animation["bigode"].length/2;
		
		
		corpo.animation["GiroGeral"].speed = 0;
		corpo.animation.Play("GiroGeral");
		
		MisturaAnimacao(corpo.animation["PendeCorpo"], shoulder, 3, corpo.animation["PendeCorpo"].length * 0.5f);
		corpo.animation.Play("PendeCorpo");
		corpo.animation["PendeCorpo"].speed = 0;
		if (corpo.animation ["GiraBraco"]) {
			MisturaAnimacao(corpo.animation["GiraBraco"], shoulder2,4,corpo.animation["GiraBraco"].length*0.5f);
			corpo.animation.Play("GiraBraco");		
		}
		MisturaAnimacao(corpo.animation["BatePalma"], shoulder2, 10, 0);
		corpo.animation.Play("BatePalma");	
		
		MisturaAnimacao(corpo.animation["Final"+Application.loadedLevelName.Substring(Application.loadedLevelName.Length - 3, 1)], shoulder2, 20, 0);
		
		
		// PlayerPrefs outlast scene reloads, so this stops a finale arm state from an earlier run
		// carrying over.
		PlayerPrefs.SetInt ("EstadoBracos",0);
	}
	
	public void AnimaComemora () {
		if (Application.loadedLevelName.Substring(1, 1) == "1")
			corpo.animation.AddClip(animation.clip, "Final", 650, 680); 
		else if (Application.loadedLevelName.Substring(1, 1) == "2") 
			corpo.animation.AddClip(animation.clip, "Final", 1176, 1207);
		else if (Application.loadedLevelName.Substring(1, 1) == "3")
			corpo.animation.AddClip(animation.clip, "Final", 1233, 1282);
		else if (Application.loadedLevelName.Substring(1, 1) == "4")
			corpo.animation.AddClip(animation.clip, "Final", 1282, 1321);
		else if (Application.loadedLevelName.Substring(1, 1) == "5")
			corpo.animation.AddClip(animation.clip, "Final", 1326, 1372);
	}
}
