/*
 * Watches the wheel's rpm during play and, after a level or world is completed, runs a short end
 * animation before choosing the next scene. During play it keeps a speed flag and, once the wheel
 * has stayed slow for 2 s, plays applause that fades in. The "EstadoBracos" preference is set to
 * values 0 to 3 to mark the current state.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Pontuacao2 : MonoBehaviour
{
	public WheelCollider roda;

	public GUISkin recadaoEstilo;

	public GameObject player;

	public Transform peito;

	private float rpm;

	private bool veloMax;

	private bool veloScore;

	public bool veloStatic;

	private float i;

	private float tempoParado;

	private float iii;

	private bool ligado;

	private float posicaoPlacafinal;

	public GameObject aplausos;

	public float volAplauso;

	public virtual void Update()
	{
		rpm = roda.rpm;
		if (PlayerPrefs.GetString("jogando") == "true")
		{
			Velocidade();
			Static();
		}
		else if (PlayerPrefs.GetString("jogando") == "levelComplete")
		{
			// Re-enabling SituacaoJogando sets timeScale to 0.1. deltaTime is scaled too, so
			// reaching 40 at 100 per second takes 0.4 game seconds, about 4 real seconds.
			GetComponent<SituacaoJogando>().enabled = true;
			if (posicaoPlacafinal < 40f)
			{
				posicaoPlacafinal += 100f * Time.deltaTime;
				PlayerPrefs.SetInt("EstadoBracos", 2);
			}
			else if (Application.loadedLevelName.Substring(3, 1) != "5")
			{
				// With scene "M2L3" and "Mundo" 2 this builds "M2L4". If that level is saved as
				// "completo", play returns to the "LEVEL" scene; otherwise the next build index
				// loads.
				string proximoNivel = "M" + PlayerPrefs.GetInt("Mundo") + "L" + (int.Parse(Application.loadedLevelName.Substring(3, 1)) + 1).ToString();
				if (PlayerPrefs.GetString(proximoNivel) == "completo")
				{
					Application.LoadLevel("LEVEL");
				}
				else
				{
					Application.LoadLevel(Application.loadedLevel + 1);
				}
			}
			else
			{
				Application.LoadLevel("LEVEL");
			}
		}
		else if (PlayerPrefs.GetString("jogando") == "mundoComplete")
		{
			GetComponent<SituacaoJogando>().enabled = true;
			// After world 5 the end runs to 300 instead of 40, about 30 real seconds at 0.1 scale,
			// with FinalJogo enabled on the object tagged "final".
			if (PlayerPrefs.GetInt("MundoConquistado") == 5)
			{
				if (posicaoPlacafinal < 300f)
				{
					GameObject final = GameObject.FindGameObjectWithTag("final");
					posicaoPlacafinal += 100f * Time.deltaTime;
					PlayerPrefs.SetInt("EstadoBracos", 3);
					final.GetComponent<FinalJogo>().enabled = true;
				}
				else
				{
					Application.LoadLevel("LEVEL");
					PlayerPrefs.SetInt("starting", 2);
				}
			}
			else if (posicaoPlacafinal < 40f)
			{
				posicaoPlacafinal += 100f * Time.deltaTime;
				PlayerPrefs.SetInt("EstadoBracos", 2);
			}
			else
			{
				Application.LoadLevel("LEVEL");
			}
		}
	}

	public virtual void Velocidade()
	{
		if (Mathf.Abs(rpm) > 90f)
		{
			veloMax = true;
		}
		// veloMax turns on above 90 rpm and turns off only below 30, so speeds in between keep the
		// last state.
		if (veloMax && Mathf.Abs(rpm) < 30f)
		{
			veloMax = false;
		}
	}

	public virtual void Static()
	{
		if (Mathf.Abs(rpm) < 30f)
		{
			tempoParado += Time.deltaTime;
			if (tempoParado > 2f)
			{
				PlayerPrefs.SetInt("EstadoBracos", 1);
				if (!aplausos.audio.isPlaying)
				{
					aplausos.audio.Play();
				}
				// Volume is set before it is raised, so it trails the counter by one frame. At 0.5
				// per second it reaches 1 after 2 s.
				if (volAplauso < 1f)
				{
					aplausos.audio.volume = volAplauso;
					volAplauso += 0.5f * Time.deltaTime;
				}
			}
		}
		else
		{
			tempoParado = 0f;
			PlayerPrefs.SetInt("EstadoBracos", 0);
			// The applause fades out at 1 per second and stops once volume is at or below 0.
			if (volAplauso > 0f)
			{
				volAplauso -= Time.deltaTime;
				aplausos.audio.volume = volAplauso;
			}
			else
			{
				aplausos.audio.Stop();
			}
		}
	}
}
