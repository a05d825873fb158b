/*
 * Plays the diafragma object's Abre clip forward at velocidade, hides the object once the clip has
 * run past its end, then plays the clip backward when the shared PlayerPrefs key jogando reads
 * gameOver or passaLevel. The field fechando tracks these steps: 0 is opening, 1 is open and
 * waiting, and 2 is closing, a state in which Update does nothing further.
 */
using System;
using UnityEngine;

[Serializable] public class ApertureController : MonoBehaviour {
    public float velocidade;
    public int fechando;
    public AnimationClip animacao;
    public GameObject diafragma;
    private float i;
    public virtual void Start() {
        diafragma.animation["Abre"].speed = velocidade;
        diafragma.animation.Play();
    }

    public virtual void Update() {
        if ((fechando == 0)) {
            if ((diafragma.animation["Abre"].time > diafragma.animation["Abre"].length)) {
                fechando = 1;
            }
        } else if ((fechando == 1)) {
            diafragma.active = false;
            if (((PlayerPrefs.GetString("jogando") == "gameOver") || (PlayerPrefs.GetString("jogando") == "passaLevel"))) {
                // The 0.6-second delay only counts frames in which jogando holds one of those two
                // values.
                i = (i + Time.deltaTime);
                if ((i > 0.6f)) {
                    fechando = 2;
                    diafragma.active = true;
                    diafragma.animation["Abre"].speed = -1.5f;
                    diafragma.animation["Abre"].time = diafragma.animation["Abre"].length;
                    diafragma.animation.Play("Abre");
                }
            }
        }
    }
}
