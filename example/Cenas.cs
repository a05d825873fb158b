/*
 * Builds every scene of the example from code. Registrar adds the builders in a fixed order, and
 * that order is the scene index: Host.Start loads index 0, and Application.LoadLevel looks names
 * up in the same list. Each builder runs inside Host.EndFrame while Host.loading is set, so no
 * script gets OnEnable until the whole scene is wired. Objeto, Camara, Sons, Animado and Arte make
 * the objects and placeholder assets that the builders share.
 */
using System;
using UnityEngine;

// What the scene files hold: each builder makes a scene's objects and wires their public fields as the
// inspector did. Art and sounds are blank placeholders, named for what they stand for.
public static class Cenas
{
	public static void Registrar ()
	{
		// "boot" must be added first, because Host.Start loads index 0. Then "LEVEL" gets 1 and
		// the levels get 2 to 26; for example, M2L3 is 2 + (2 - 1) * 5 + (3 - 1) = 9.
		Host.AddScene ("boot", Boot);
		Host.AddScene ("LEVEL", Menu);
		// The world is the outer loop, so the five levels of a world take consecutive indexes.
		for (int mundo = 1; mundo <= 5; mundo++)
			for (int level = 1; level <= 5; level++)
				Host.AddScene ("M" + mundo + "L" + level, Nivel);
	}

	public static void Boot ()
	{
		Objeto ("preStart").AddComponent<PreStart> ();
		GameObject trilha = Objeto ("trilha", "trilha");
		trilha.AddComponent<SonsTrilha> ();
		Sons (trilha, 5);
	}

	public static void Menu ()
	{
		Camara ();
		GameObject cadeado = Objeto ("cadeado");
		// A scale of 1600 by 100 with its centre at x -1 makes the panel span the width of the
		// 800-point screen.
		GameObject painel = Objeto ("painel", "Untagged", new Vector3 (-1, 80, 0), new Vector3 (1600, 100, 1));
		painel.AddComponent<AudioSource> ();
		painel.AddComponent<Collider> ();
		BotaoSeletor seletor = painel.AddComponent<BotaoSeletor> ();
		// A disabled script is skipped by every Start, Update and OnGUI pass. Setting enabled back
		// to true later sends it OnEnable at once.
		seletor.enabled = false;
		seletor.limite = 1;
		for (int k = 1; k <= 5; k++) {
			// Button k is centred at x 160k - 80, so 80 for button 1 and 720 for button 5, and at
			// y 240. These are the points Cena.Nivel clicks.
			GameObject botao = Objeto ("botao" + k, "Untagged", new Vector3 (160 * k - 80, 240, 0), new Vector3 (120, 120, 1));
			botao.AddComponent<Collider> ();
			// The fields are looked up by name, so BotaoSeletor needs public fields botao1 to
			// botao5 and select1 to select5. GetField gives null for a missing name, and SetValue
			// on that null throws.
			typeof (BotaoSeletor).GetField ("botao" + k).SetValue (seletor, botao);
			typeof (BotaoSeletor).GetField ("select" + k).SetValue (seletor, Objeto ("select" + k));
		}
		seletor.rolaSom = Objeto ("rolaSom");
		seletor.rolaSom.AddComponent<AudioSource> ();
		seletor.luzAbertura = Animado (Objeto ("luzAbertura"), "luz-abertura").gameObject;
		// The same padlock object is handed to both the selector and the title script (see
		// abertura.botaoLock below).
		seletor.botaoLock = cadeado;
		seletor.cliqueLevel = new AudioClip { name = "cliqueLevel" };
		seletor.cliquePlay = new AudioClip { name = "cliquePlay" };
		// Each Arte call makes a new texture, so the fields here get distinct textures that all
		// carry the name "quadrado".
		seletor.quadrado = Arte ("quadrado");

		GameObject titulo = Objeto ("titulo");
		Animado (titulo, "Start");
		titulo.AddComponent<AudioSource> ();
		start abertura = titulo.AddComponent<start> ();
		abertura.painelBotoes = painel;
		abertura.creditos = Arte ("creditos");
		abertura.painelVerso = Objeto ("painelVerso");
		abertura.painelVerso.AddComponent<Renderer> ();
		abertura.ilustraAbertura = Objeto ("ilustraAbertura");
		abertura.botaoMais = Arte ("+");
		abertura.quadrado = Arte ("quadrado");
		abertura.botaoLock = cadeado;
		Objeto ("situacao").AddComponent<SituacaoJogando> ();
	}

	// One builder for the 25 levels: the level "M{world}L{level}" is read from the scene's name.
	public static void Nivel ()
	{
		// The tag "roda" is how Jogo reaches the wheel: each frame it writes the wheel's rpm, and
		// each output line reads its motorTorque.
		GameObject roda = Objeto ("roda", "roda", new Vector3 (0, 0.5f, 0), new Vector3 (1, 1, 1));
		WheelCollider rodaCollider = roda.AddComponent<WheelCollider> ();
		Objeto ("rodaVisual").AddComponent<WheelVisual> ().rodaCollider = rodaCollider;
		giradorUniversal ventilador = Objeto ("ventilador").AddComponent<giradorUniversal> ();
		ventilador.veloX = 100;
		Vento vento = Objeto ("vento").AddComponent<Vento> ();
		vento.roda = rodaCollider;
		vento.ventoFavor = 1;
		// Ten states; "GiroGeral", the first, also becomes the clip.
		GameObject corpo = Animado (Objeto ("corpo"), "GiroGeral", "PendeCorpo", "GiraBraco", "BatePalma", "Final1", "Final2", "Final3", "Final4", "Final5", "FinalGeral").gameObject;
		// Passing false keeps the object out of Host's list, so it gets no messages and no tag
		// search finds it. Only copies made by Object.Instantiate join the scene.
		GameObject explosao = new GameObject ("explosao", "Untagged", false);
		explosao.AddComponent<ParticleSystem> ().duration = 0.5f;
		explosao.AddComponent<ParticleAutoDestroy> ();

		// Jogo's hit and trigger commands find the player by the "Player" tag and refuse to run
		// without it.
		GameObject jogador = Objeto ("jogador", "Player", new Vector3 (0, 1, 0), new Vector3 (1, 2, 1));
		jogador.AddComponent<Rigidbody> ();
		Sons (jogador, 6);
		Animado (jogador, "tomada");
		UnicycleController controlador = jogador.AddComponent<UnicycleController> ();
		controlador.roda = rodaCollider;
		controlador.corpo = corpo;
		controlador.bigodao = Animado (Objeto ("bigode"), "bigode").gameObject;
		controlador.explosao = explosao;
		controlador.ventilador = ventilador.gameObject;
		// All three shoulder fields point at the same body transform.
		controlador.shoulder = controlador.shoulder2 = controlador.shoulder3 = corpo.transform;
		controlador.espatifo = Objeto ("espatifo");
		controlador.espatifo.AddComponent<AudioSource> ();
		jogador.AddComponent<StartGUI> ().quadrado = Arte ("quadrado");
		jogador.AddComponent<SituacaoJogando> ();
		Pontuacao2 pontuacao = jogador.AddComponent<Pontuacao2> ();
		pontuacao.roda = rodaCollider;
		pontuacao.player = jogador;
		pontuacao.aplausos = Objeto ("aplausos");
		pontuacao.aplausos.AddComponent<AudioSource> ();
		jogador.AddComponent<GodMode> ();
		jogador.AddComponent<Dificuldade> ();
		// Host.EndFrame sets loadedLevelName before it calls the builder, so this reads the scene
		// being built. Only M1L1 gets the arrows and TutorialInstru.
		if (Application.loadedLevelName == "M1L1") {
			GameObject flechas = Objeto ("flechas");
			// While inactive, the arrows' script gets no passes. Activating it while it is in play
			// sends OnEnable.
			flechas.SetActive (false);
			jogador.AddComponent<TutorialInstru> ().flechas = flechas;
			DirectionArrows setas = flechas.AddComponent<DirectionArrows> ();
			setas.player = jogador;
			setas.frente = Objeto ("frente");
			setas.frente.AddComponent<Renderer> ();
			setas.tras = Objeto ("tras");
			setas.tras.AddComponent<Renderer> ();
		}
		// Jogo's trigger command also sends OnTriggerEnter to every object that carries a
		// ToqueCollider, and this is one.
		GameObject parte = Objeto ("parte", "Untagged", new Vector3 (0, 2, 0), new Vector3 (1, 1, 1));
		parte.AddComponent<Collider> ();
		parte.AddComponent<ToqueCollider> ();

		// Camara puts the camera at z -10, the distance the camera test expects once the intro is
		// over.
		SmoothFollow camera = Camara ().AddComponent<SmoothFollow> ();
		camera.target = jogador.transform;
		camera.fatorDistanciaRpm = 0.01f;
		camera.fatorAlturaRpm = 0.005f;

		GameObject relogioObjeto = Objeto ("relogio");
		relogioObjeto.AddComponent<AudioSource> ();
		relogio relogio = relogioObjeto.AddComponent<relogio> ();
		relogio.gradiente = Objeto ("gradiente");
		relogio.gradiente.AddComponent<Renderer> ();
		relogio.quadrado = Arte ("quadrado");
		ApertureController abertura = relogioObjeto.AddComponent<ApertureController> ();
		abertura.velocidade = 1;
		abertura.diafragma = Animado (Objeto ("diafragma"), "Abre").gameObject;

		GameObject gui = Objeto ("gui");
		gui.AddComponent<AudioSource> ();
		pause pausa = gui.AddComponent<pause> ();
		pausa.t = Arte ("pause");
		pausa.quadrado = Arte ("quadrado");
		// The pause window shares the gui object and starts disabled, so it does nothing until
		// something enables it.
		pausa.janelaPause = gui.AddComponent<PauseWindow> ();
		pausa.janelaPause.enabled = false;
		pausa.janelaPause.player = jogador;
		pausa.janelaPause.scriptControlador = controlador;
		pausa.janelaPause.quadrado = Arte ("quadrado");

		// Tagged "inimigo" so that "hit inimigo" can find it. FinalJogo also holds it as its
		// obstacle.
		GameObject obstaculo = Objeto ("obstaculo", "inimigo", new Vector3 (5, 1, 0), new Vector3 (1, 1, 1));
		obstaculo.AddComponent<Collider> ();
		Objeto ("borda", "borda", new Vector3 (-20, 0, 0), new Vector3 (1, 10, 1)).AddComponent<Collider> ();
		FinalJogo final = Objeto ("final", "final").AddComponent<FinalJogo> ();
		final.enabled = false;
		final.fundo = Objeto ("fundo");
		final.fundo.AddComponent<Renderer> ().material.color = Color.gray;
		final.palco = Objeto ("palco");
		final.palco.AddComponent<Renderer> ();
		// The stage and the stars start inactive; the final script holds them to show later.
		final.palco.SetActive (false);
		final.estrelas = Objeto ("estrelas");
		final.estrelas.SetActive (false);
		final.obstaculo = obstaculo;
		final.relogio = relogioObjeto;
		// Scenery comes last because SfxDistancia and ChupaZ need the player object built above.
		Cenario (jogador);
	}

	// One object for each scenery script, with values that make it move.
	static void Cenario (GameObject jogador)
	{
		Objeto ("deslocaX").AddComponent<deslocaX> ();
		Objeto ("deslocaZ").AddComponent<deslocaZ> ();
		Objeto ("forwardMover").AddComponent<ForwardMover> ();
		Objeto ("spinRotator").AddComponent<SpinRotator> ();
		Objeto ("spinZOnPlay").AddComponent<SpinZOnPlay> ();
		// Amplitudes and speeds start at zero on a new component, so each mover gets a nonzero
		// value here.
		Objeto ("waveMotion").AddComponent<WaveMotion> ().amplitude = 1;
		Objeto ("waveZ").AddComponent<WaveZ> ().amplitude = 1;
		Objeto ("giradorUniversalLocal").AddComponent<giradorUniversalLocal> ().veloY = 10;
		Objeto ("spinner").AddComponent<Spinner> ().amplitude = 1;
		Animado (Objeto ("runAnimationSpeed"), "corre").gameObject.AddComponent<RunAnimationSpeed> ().velocidade = 1;
		Animation pendulo = Animado (Objeto ("pendulo"), "pendulo");
		// Only the pendulum is played at build time, so its animation time advances during the
		// intro, unlike the others.
		pendulo.Play ();
		pendulo.gameObject.AddComponent<PendulumAnimation> ();
		Objeto ("targetFollowObject").AddComponent<TargetFollowObject> ().fatorRotacao = 0.1f;
		Objeto ("sinkOnHold").AddComponent<SinkOnHold> ();
		Objeto ("spinYOnHold").AddComponent<SpinYOnHold> ();
		TimedElevator elevador = Objeto ("timedElevator").AddComponent<TimedElevator> ();
		elevador.timerComeco = 1;
		elevador.timerFica = 2;
		// A chained assignment gives the down and up speeds the same value of 1.
		elevador.veloDesce = elevador.veloSobe = 1;
		elevador.deslocaY = -1;
		teclaXilo tecla = Objeto ("teclaXilo").AddComponent<teclaXilo> ();
		tecla.timerComeco = 1;
		tecla.timerFica = 2;
		tecla.veloDesce = tecla.veloSobe = 1;
		tecla.deslocaY = -1;
		Objeto ("giradorPivotPlayer").AddComponent<giradorPivotPlayer> ().veloY = 0.01f;
		GameObject sfx = Objeto ("sfxConstante");
		sfx.AddComponent<AudioSource> ();
		sfx.AddComponent<SfxConstante> ();
		// The object sits at x 2, inside the 3-to-5 distance band around the player at x 0. It
		// also carries deslocaX, which moves it.
		GameObject distancia = Objeto ("sfxDistancia", "Untagged", new Vector3 (2, 1, 0), new Vector3 (1, 1, 1));
		distancia.AddComponent<AudioSource> ();
		distancia.AddComponent<deslocaX> ();
		SfxDistancia sfxDistancia = distancia.AddComponent<SfxDistancia> ();
		sfxDistancia.referencial = jogador;
		sfxDistancia.distanciaMin = 3;
		sfxDistancia.distanciaMax = 5;
		Objeto ("spinX").AddComponent<SpinX> ().velocidade = 10;
		Objeto ("chupaZ").AddComponent<ChupaZ> ().referencia = jogador;
		// At (600, 400) it matches the tests' "touch 600 80": Jogo converts y to 480 - 80 = 400.
		GameObject toca = Objeto ("tocaObjeto", "Untagged", new Vector3 (600, 400, 0), new Vector3 (100, 100, 1));
		toca.AddComponent<Collider> ();
		// The script's object field points back to its own object.
		toca.AddComponent<TocaObjeto> ().@object = toca;
		Objeto ("touchCounter").AddComponent<TouchCounter> ();
	}

	/// <summary>
	/// The constructor adds each new object to Host's list of objects in play.
	/// </summary>
	static GameObject Objeto (string nome, string tag = "Untagged")
	{
		return new GameObject (nome, tag);
	}

	/// <summary>
	/// Position and scale are set after the object exists and before the scene finishes loading.
	/// </summary>
	static GameObject Objeto (string nome, string tag, Vector3 posicao, Vector3 tamanho)
	{
		GameObject objeto = Objeto (nome, tag);
		objeto.transform.position = posicao;
		objeto.transform.localScale = tamanho;
		return objeto;
	}

	static GameObject Camara ()
	{
		// The "MainCamera" tag; the camera starts 10 units back on z at unit scale.
		GameObject camera = Objeto ("camera", "MainCamera", new Vector3 (0, 0, -10), new Vector3 (1, 1, 1));
		camera.AddComponent<Camera> ();
		return camera;
	}

	/// <summary>
	/// Adds that many AudioSources to one object; 0 adds none.
	/// </summary>
	static void Sons (GameObject objeto, int quantos)
	{
		for (int i = 0; i < quantos; i++)
			objeto.AddComponent<AudioSource> ();
	}

	// An Animation with one state (one second long) for each name; the first is its clip.
	static Animation Animado (GameObject objeto, params string[] estados)
	{
		Animation animacao = objeto.AddComponent<Animation> ();
		foreach (string estado in estados)
			animacao.AddClip (new AnimationClip { name = estado }, estado);
		// The clip field gets a separate clip that shares only its name with the first state, so
		// tests look up the state by clip.name. An empty list of states makes estados[0] throw.
		animacao.clip = new AnimationClip { name = estados [0] };
		return animacao;
	}

	static Texture2D Arte (string nome)
	{
		// Only the name is set; the texture carries no pixels.
		return new Texture2D { name = nome };
	}
}
