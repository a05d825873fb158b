/*
 * Shows a level intro card for about 2 seconds when a scene is entered for the first time. It then
 * clears its own firstStart flag and the UnicycleController's.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class StartGUI : MonoBehaviour
{
	private string recadao1;

	private string recadao2;

	private float i;

	public bool firstStart;

	public GUISkin exitEstilo;

	public Texture quadrado;

	public virtual void Start()
	{
		// The intro is skipped when the scene name equals the saved "levelatual".
		if (Application.loadedLevelName == PlayerPrefs.GetString("levelatual"))
		{
			firstStart = false;
		}
		else
		{
			firstStart = true;
		}
		// Level names follow the "M<world>L<level>" form built in Pontuacao2, so "M2L3" gives
		// recadao1 "3" and recadao2 "2". Names need at least four characters.
		recadao1 = Application.loadedLevelName.Substring(3, 1);
		recadao2 = Application.loadedLevelName.Substring(1, 1);
	}

	public virtual void OnGUI()
	{
		if (firstStart)
		{
			if (Event.current.type == EventType.Repaint)
			{
				// OnGUI runs several times per frame, so time is added only on Repaint events to
				// count each frame once.
				i += Time.deltaTime;
			}
			Recadao(recadao1, recadao2);
			if (i > 2f)
			{
				i = 0f;
				firstStart = false;
				// SonsTrilha plays the start jingle while the controller's firstStart is true.
				GetComponent<UnicycleController>().firstStart = false;
			}
		}
	}

	public virtual void Recadao(string recado1, string recado2)
	{
		GUI.skin = exitEstilo;
		GUI.skin.box.normal.background = (Texture2D)quadrado;
		// The card is a centred square half the screen width wide; at 800×1280 it sits at x 200, y
		// 440 and is 400 px wide.
		GUI.Box(new Rect(Screen.width * 0.25f, (Screen.height - Screen.width * 0.5f) / 2, Screen.width * 0.5f, Screen.width * 0.5f), string.Empty);
		// These changes stay on the shared skin for later GUI calls that use it.
		GUI.skin.box.fontSize = Screen.width / 8;
		GUI.skin.box.padding.top = (int)(Screen.width * 0.09f);
		GUI.skin.box.normal.background = null;
		GUI.Box(new Rect(Screen.width * 0.25f, (Screen.height - Screen.width * 0.5f) / 2, Screen.width * 0.5f, Screen.width * 0.5f), recado1);
		// The larger top padding pushes the second text lower in the same box: 72 px, then 264 px,
		// at width 800.
		GUI.skin.box.padding.top = (int)(Screen.width * 0.33f);
		GUI.Box(new Rect(Screen.width * 0.25f, (Screen.height - Screen.width * 0.5f) / 2, Screen.width * 0.5f, Screen.width * 0.5f), recado2);
		GUI.Label(new Rect(Screen.width * 0.45f, (Screen.height - Screen.width * 0.5f) / 2 + Screen.width * 0.25f, Screen.width * 0.1f, Screen.width * 0.02f), string.Empty);
	}
}
