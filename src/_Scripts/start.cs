/*
 * Runs the title, menu and credits screen as a state machine stored in the PlayerPrefs int
 * starting. State 0 waits for Fire1 and plays the Start animation, state 1 is the menu with the
 * BotaoSeletor panel enabled, and state 2 is the credits side, reached by playing Start backward.
 * In credits mode OnGUI draws the reset, music and completion-count controls, and the plus button
 * plays Start forward to return to state 1. The class also keeps per-level PlayerPrefs keys of the
 * form M{world}L{level}, set to lock, incompleto or completo. Because the state lives in
 * PlayerPrefs, Start reopens the credits directly when the scene loads with starting at 2.
 */
using System;
using UnityEngine;

[Serializable] public class start : MonoBehaviour {
    /// <summary>
    /// Latches after the first Fire1 press, so the opening animation is started only once.
    /// </summary>
    private bool startou;
    public GameObject painelBotoes;
    public Texture2D creditos;
    public GameObject painelVerso;
    public GameObject ilustraAbertura;
    public bool modoCredito;
    public GUISkin exit;
    public GUISkin fechou;
    public GUISkin botoesPretos;
    public Texture2D botaoMais;
    /// <summary>
    /// True while the reset confirmation dialog replaces the reset and music buttons.
    /// </summary>
    private bool ligaJanela;
    public Texture2D quadrado;
    public GameObject trilha;
    public GameObject botaoLock;
    public SonsTrilha scriptTrilha;
    public virtual void Start() {
        trilha = GameObject.FindGameObjectWithTag("trilha");
        scriptTrilha = (SonsTrilha)GameObject.FindGameObjectWithTag("trilha").GetComponent(typeof(SonsTrilha));
        SomeLock();
        if ((PlayerPrefs.GetInt("starting") == 2)) {
            animation.Play("Start");
            // Holding Start at time 0 with speed 0 shows the credits side without playing the
            // clip.
            animation["Start"].time = 0;
            animation["Start"].speed = 0;
            painelVerso.renderer.material.mainTexture = creditos;
            ((BotaoSeletor)painelBotoes.GetComponent(typeof(BotaoSeletor))).enabled = false;
            ilustraAbertura.active = false;
            modoCredito = true;
            PlayerPrefs.SetString("jogando", "true");
        }
    }

    public virtual void Update() {
        if ((PlayerPrefs.GetInt("starting") == 0)) {
            ilustraAbertura.active = true;
            if ((startou == false)) {
                if (Input.GetButton("Fire1")) {
                    startou = true;
                    animation.Play("Start");
                }
            } else if ((animation["Start"].time > animation["Start"].length)) {
                PlayerPrefs.SetInt("starting", 1);
                animation["Start"].speed = 0;
            }
        } else if ((PlayerPrefs.GetInt("starting") == 1)) {
            Quaternion rotacao = transform.rotation;
            // Zeroes the y component of the rotation quaternion, and this repeats every frame for
            // as long as the menu state lasts.
            rotacao.y = 0;
            transform.rotation = rotacao;
            ((BotaoSeletor)painelBotoes.GetComponent(typeof(BotaoSeletor))).enabled = true;
            ilustraAbertura.active = false;
        }
    }

    public virtual void OnGUI() {
        GUI.skin = exit;
        if ((PlayerPrefs.GetInt("starting") == 1)) {
            if (((modoCredito == false) && GUI.Button(new Rect((Screen.width * 0.85f), ((Screen.height - (Screen.width * 0.1f)) + 0), (Screen.width * 0.075f), (Screen.width * 0.075f)), botaoMais))) {
                // Starting at the clip's end with speed -1 plays Start backward toward the credits
                // pose at time 0.
                animation["Start"].time = animation["Start"].length;
                animation["Start"].speed = -(1);
                animation.Play("Start");
                PlayerPrefs.SetInt("starting", 2);
                painelVerso.renderer.material.mainTexture = creditos;
                ((BotaoSeletor)painelBotoes.GetComponent(typeof(BotaoSeletor))).enabled = false;
                modoCredito = true;
            }
        } else if ((PlayerPrefs.GetInt("starting") == 2)) {
            // The reversed clip overshoots below 0; clamping it to exactly 0 and stopping it makes
            // the next pass take the branch that draws the credits controls.
            if ((animation["Start"].time < 0)) {
                animation["Start"].time = 0;
                animation["Start"].speed = 0;
            } else if ((animation["Start"].time == 0)) {
                BotaoReset();
                if ((PlayerPrefs.GetInt("fechou") > 0)) {
                    TextoFechou(PlayerPrefs.GetInt("fechou"));
                }
                if (GUI.Button(new Rect((Screen.width * 0.85f), ((Screen.height - (Screen.width * 0.1f)) + 0), (Screen.width * 0.075f), (Screen.width * 0.075f)), botaoMais)) {
                    // Speed 1 moves time above 0, which hides these controls until the clip passes
                    // its length and the state returns to 1.
                    animation["Start"].speed = 1;
                }
            } else if ((animation["Start"].time > animation["Start"].length)) {
                PlayerPrefs.SetInt("starting", 1);
                ((BotaoSeletor)painelBotoes.GetComponent(typeof(BotaoSeletor))).enabled = true;
                modoCredito = false;
                animation["Start"].speed = 0;
            }
        }
    }

    public virtual void SetIncompleto(int x, int y) {
        // The key has the form M{x}L{y}, for example M2L3 for world 2, level 3. A missing key
        // becomes lock. An existing key becomes incompleto only when the previous level is
        // completo and this one is not; otherwise it is left unchanged.
        if (PlayerPrefs.HasKey((((("M" + x) + "L") + y) + ""))) {
            // For y = 1 the previous key is M{x}L0, so the first level unlocks only if that key
            // reads completo.
            if (((PlayerPrefs.GetString((((("M" + x) + "L") + (y - 1)) + "")) == "completo") && (PlayerPrefs.GetString((((("M" + x) + "L") + y) + "")) != "completo"))) {
                UnLock((((("M" + x) + "L") + y)));
            }
        } else {
            Lock((((("M" + x) + "L") + y)));
        }
    }

    public virtual void ArrayMundo(int mundo) {
        SetIncompleto(mundo, 1);
        SetIncompleto(mundo, 2);
        SetIncompleto(mundo, 3);
        SetIncompleto(mundo, 4);
        SetIncompleto(mundo, 5);
    }

    /// <summary>
    /// Covers worlds 1 to 5 with levels 1 to 5 in each, 25 keys in all.
    /// </summary>
    public virtual void ArrayTotal() {
        ArrayMundo(1);
        ArrayMundo(2);
        ArrayMundo(3);
        ArrayMundo(4);
        ArrayMundo(5);
    }

    public virtual void Lock(string level) {
        PlayerPrefs.SetString(level, "lock");
    }

    public virtual void UnLock(string level) {
        PlayerPrefs.SetString(level, "incompleto");
    }

    public virtual void LoadLevel() {
        if ((PlayerPrefs.GetString("M1L1") == "lock")) {
            Application.LoadLevel("M1L1");
        } else {
            Application.LoadLevel(1);
        }
    }

    /// <summary>
    /// Draws the credits-side buttons: RESET ALL and a music toggle, or, while ligaJanela is set, a
    /// yes/no confirmation box in their place. Each click plays this object's audio unless it is
    /// already playing.
    /// </summary>
    public virtual void BotaoReset() {
        GUI.skin = botoesPretos;
        if ((ligaJanela == false)) {
            // These writes change the button style of the assigned skin itself, so any later
            // control drawn with that skin picks them up too.
            GUI.skin.button.fontSize = (Screen.width / 20);
            GUI.skin.button.alignment = TextAnchor.MiddleLeft;
            if (GUI.Button(new Rect((Screen.width * 0.1f), (Screen.height - ((0.1f * Screen.width) + 0)), (Screen.width * 0.3f), (Screen.height * 0.06f)), "RESET ALL")) {
                ligaJanela = true;
                if ((audio.isPlaying == false)) {
                    audio.Play();
                }
            }
            // The button label shows the current state. With trilha at 0 it reads MUSIC OFF, and
            // clicking turns both tracks on from the start. With trilha at 1 it reads MUSIC ON,
            // and clicking mutes both tracks.
            if ((PlayerPrefs.GetInt("trilha") == 0)) {
                if (GUI.Button(new Rect((Screen.width * 0.4f), (Screen.height - ((Screen.width * 0.1f) + 0)), (Screen.width * 0.3f), (Screen.height * 0.06f)), "MUSIC OFF")) {
                    PlayerPrefs.SetInt("trilha", 1);
                    scriptTrilha.somMenu.volume = 1;
                    scriptTrilha.somMenu.time = 0;
                    scriptTrilha.somDurante.volume = 1;
                    scriptTrilha.somDurante.time = 0;
                    if ((audio.isPlaying == false)) {
                        audio.Play();
                    }
                }
            } else if (GUI.Button(new Rect((Screen.width * 0.4f), (Screen.height - ((Screen.width * 0.1f) + 0)), (Screen.width * 0.3f), (Screen.height * 0.06f)), "MUSIC ON")) {
                PlayerPrefs.SetInt("trilha", 0);
                scriptTrilha.somMenu.volume = 0;
                scriptTrilha.somDurante.volume = 0;
                if ((audio.isPlaying == false)) {
                    audio.Play();
                }
            }
        } else {
            GUI.skin = exit;
            GUI.skin.box.fontSize = (Screen.width / 20);
            GUI.skin.box.padding.top = (int)(Screen.width * 0.09f);
            GUI.skin.box.normal.background = quadrado;
            // The dialog is a square half the screen width wide, centred vertically: on an 800 by
            // 1280 screen it is 400 by 400 at x 200, y 440.
            GUI.Box(new Rect((Screen.width * 0.25f), (((Screen.height - (Screen.width * 0.5f)) + 0) / 2), (Screen.width * 0.5f), (Screen.width * 0.5f)), "ALL ADVANCE\nWILL BE LOST");
            GUI.Label(new Rect((Screen.width * 0.3f), ((((Screen.height - (Screen.width * 0.5f)) + 0) / 2) + (Screen.width * 0.25f)), (Screen.width * 0.4f), (Screen.width * 0.02f)), "");
            GUI.skin.button.fontSize = (Screen.height / 30);
            GUI.skin.button.alignment = TextAnchor.MiddleLeft;
            if (GUI.Button(new Rect((Screen.width * 0.33f), ((((Screen.height - (Screen.width * 0.5f)) + 0) / 2) + (0.33f * Screen.width)), (Screen.width * 0.12f), (Screen.width * 0.14f)), "Y E S")) {
                // Deleting every key also clears starting, so scene 0 reopens in title state 0;
                // the trilha music object is removed before the reload.
                PlayerPrefs.DeleteAll();
                Destroy(trilha);
                Application.LoadLevel(0);
                if ((audio.isPlaying == false)) {
                    audio.Play();
                }
            }
            GUI.skin.button.alignment = TextAnchor.MiddleRight;
            if (GUI.Button(new Rect((Screen.width * 0.55f), ((((Screen.height - (Screen.width * 0.5f)) + 0) / 2) + (0.33f * Screen.width)), (Screen.width * 0.12f), (Screen.width * 0.14f)), "N O")) {
                ligaJanela = false;
                if ((audio.isPlaying == false)) {
                    audio.Play();
                }
            }
        }
    }

    public virtual void TextoFechou(int vezes) {
        GUI.skin = fechou;
        GUI.skin.label.fontSize = (Screen.width / 24);
        GUI.skin.label.normal.textColor = Color.red;
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        // A single completion gets the singular message; any other count, such as 3, reads
        // Completed the game 3 times.
        if ((vezes == 1)) {
            GUI.Label(new Rect((Screen.width * 0.1f), (0.8f * Screen.height), (Screen.width * 0.8f), (Screen.height * 0.1f)), "Completed the game one time");
        } else {
            GUI.Label(new Rect((Screen.width * 0.1f), (0.8f * Screen.height), (Screen.width * 0.8f), (Screen.height * 0.1f)), (("Completed the game " + vezes) + " times"));
        }
    }

    public virtual void SomeLock() {
        // botaoLock is hidden once fechou, the completion count shown by TextoFechou, is at least
        // one. This runs only from Start, so it uses the value present at scene load.
        if ((PlayerPrefs.GetInt("fechou") > 0)) {
            botaoLock.active = false;
        } else {
            botaoLock.active = true;
        }
    }
}
