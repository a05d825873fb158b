/*
 * Holds the object's default animation clip still until play starts. While jogando is true, it
 * runs the clip at a speed that rises by aceleracao per second. It stops the clip on levelComplete
 * or mundoComplete, and any other state keeps the last speed.
 */
using System;
using UnityEngine;

[Serializable] public class RunAnimationSpeed : MonoBehaviour {
    public float velocidade;
    public float aceleracao;
    public float position;
    public virtual void Start() {
        animation.Play();
        animation[animation.clip.name].speed = 0;
        if ((position != 0)) {
            // position is a fraction of the clip length, so 0.5 on a 4-second clip starts it at 2
            // seconds.
            animation[animation.clip.name].time = (animation[animation.clip.name].length * position);
        }
    }

    public virtual void Update() {
        if ((PlayerPrefs.GetString("jogando") == "true")) {
            animation[animation.clip.name].speed = velocidade;
            velocidade = (velocidade + (aceleracao * Time.deltaTime));
        } else if(((PlayerPrefs.GetString("jogando") == "levelComplete") || (PlayerPrefs.GetString("jogando") == "mundoComplete"))) {
            animation[animation.clip.name].speed = 0;
        }
    }
}
