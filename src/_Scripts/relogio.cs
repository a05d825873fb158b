/*
 * Counts a level timer down from tempo seconds once jogando first reads true, and shows progress
 * by turning the object and scrolling the gradiente texture. When time runs out it marks the
 * current scene's level as completo in PlayerPrefs and checks whether that finished the current
 * world. It then sets jogando to levelComplete or mundoComplete and brakes the roda wheel. That
 * change to jogando makes every later Final call do nothing, so completion is recorded once.
 */
using System;
using UnityEngine;

[Serializable] public class relogio : MonoBehaviour {
    public float tempo = 30;

    private int andando;

    private GameObject player;

    private bool acabou;

    public GUISkin gameoverEstilo;

    public Texture quadrado;

    private float i;
    public GameObject gradiente;
    public GameObject roda;
    public SonsTrilha script;
    public virtual void Start() {
        player = GameObject.FindWithTag("Player");
        roda = GameObject.FindWithTag("roda");
        // Needs a scene object tagged trilha that carries SonsTrilha; a trilha preference of 1
        // means the music is on.
        script = (SonsTrilha)GameObject.FindGameObjectWithTag("trilha").GetComponent(typeof(SonsTrilha));
        if ((PlayerPrefs.GetInt("trilha") == 1)) {
            script.somDurante.volume = 1;
        }
    }

    public virtual void Update() {
        if ((PlayerPrefs.GetString("jogando") == "true")) {
            // andando latches at 1 and multiplies both the countdown and the rotation, so nothing
            // moves before play begins, and a later change of jogando does not stop the clock.
            andando = 1;
        }
        if ((tempo > 0)) {
            tempo = (tempo - ((1 * Time.deltaTime) * andando));
            // At 12 degrees per second over the default 30 seconds, the object makes exactly one
            // full 360-degree turn.
            transform.Rotate(0, 0, ((-12 * Time.deltaTime) * andando));
            if (((tempo > 2) && ((tempo < 3) && (audio.isPlaying == false)))) {
                audio.Play();
            }
        } else {
            tempo = 0;
            Final();
        }
        // The offset grows as (30 - tempo) * 0.017 and reaches 0.51 when tempo hits 0.
        if ((tempo < 29.5f)) {
            gradiente.renderer.material.SetTextureOffset("_MainTex", new Vector2(0, ((30 - tempo) * 0.017f)));
        }
    }

    public virtual void Recadao(string x) {
        GUI.skin = gameoverEstilo;
        GUI.skin.box.fontSize = (Screen.height / 10);
        GUI.DrawTexture(new Rect((Screen.width * 0.1f), (Screen.height * 0.4f), (Screen.width * 0.8f), (Screen.height / 4)), quadrado);
        GUI.Box(new Rect((Screen.width * 0.1f), (Screen.height * 0.4f), (Screen.width * 0.8f), (Screen.height / 4)), x);
    }

    public virtual void Final() {
        if ((PlayerPrefs.GetString("jogando") == "true")) {
            // The current level must be marked first, because SituacaoMundos checks all five
            // levels of the world, including this one.
            PlayerPrefs.SetString(Application.loadedLevelName, "completo");
            SituacaoMundos();
            ((WheelCollider)roda.GetComponent(typeof(WheelCollider))).brakeTorque = 1000;
        }
    }

    public virtual void SituacaoMundos() {
        if ((PlayerPrefs.GetString((("M" + PlayerPrefs.GetInt("Mundo")) + "L1")) == "completo")) {
            if ((PlayerPrefs.GetString((("M" + PlayerPrefs.GetInt("Mundo")) + "L2")) == "completo")) {
                if ((PlayerPrefs.GetString((("M" + PlayerPrefs.GetInt("Mundo")) + "L3")) == "completo")) {
                    if ((PlayerPrefs.GetString((("M" + PlayerPrefs.GetInt("Mundo")) + "L4")) == "completo")) {
                        if ((PlayerPrefs.GetString((("M" + PlayerPrefs.GetInt("Mundo")) + "L5")) == "completo")) {
                            // The Mundo{n}Sit flag keeps a world from being added to
                            // MundoConquistado twice, so an already counted world falls through to
                            // levelComplete.
                            if ((PlayerPrefs.GetInt((("Mundo" + PlayerPrefs.GetInt("Mundo")) + "Sit")) == 0)) {
                                PlayerPrefs.SetInt("MundoConquistado", (PlayerPrefs.GetInt("MundoConquistado") + 1));
                                PlayerPrefs.SetString("jogando", "mundoComplete");
                                PlayerPrefs.SetInt((("Mundo" + PlayerPrefs.GetInt("Mundo")) + "Sit"), 1);
                                return;
                            }
                        }
                    }
                }
            }
        }
        PlayerPrefs.SetString("jogando", "levelComplete");
    }

    public virtual void GodMode() {
        // A square button in the top-left corner, 6% of screen height on each side, that ends the
        // timer at once.
        if (GUI.Button(new Rect(0, 0, (Screen.height * 0.06f), (Screen.height * 0.06f)), "")) {
            tempo = 0;
            Final();
        }
    }
}
