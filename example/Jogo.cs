using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Unity's part in the example: it starts the game, turns each typed command into a frame with that input
// (or into what physics would report) and tells, in one line, what the frame left on screen.
public static class Jogo
{
	static float rpm;

	public static string Iniciar (RuntimePlatform plataforma)
	{
		Host.Reset ();
		rpm = 0;
		Application.platform = plataforma;
		Cenas.Registrar ();
		Host.Start ();
		return Linha ();
	}

	public static string Comando (string linha)
	{
		string[] p = linha.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0)
			return Linha ();
		GameObject jogador = GameObject.FindGameObjectWithTag ("Player");
		if ((p [0] == "hit" || p [0] == "trigger") && !(jogador && GameObject.FindGameObjectWithTag (p [1])))
			return "no player, or nothing tagged " + p [1] + ", in this scene";
		switch (p [0]) {
		case "wait":
			for (int n = (int)Math.Round (Numero (p [1]) / Host.step); n > 0; n--)
				Quadro ();
			return Linha ();
		case "fire":
			Input.fire1 = true;
			break;
		case "key":
			Input.key = p [1];
			break;
		case "click":
			Input.mouseDown = true;
			Input.mousePosition = Tela (p [1], p [2]);
			break;
		case "touch":
			Input.touches = new [] { new Touch { position = Tela (p [1], p [2]), deltaPosition = new Vector2 (Numero (p [3]), 0), phase = Enum.Parse<TouchPhase> (p [4], true) } };
			break;
		case "hit":
			Host.Send (jogador, "OnCollisionEnter", new Collision { gameObject = GameObject.FindGameObjectWithTag (p [1]), contacts = new [] { new ContactPoint { point = jogador.transform.position } } });
			break;
		case "trigger":
			Collider outro = GameObject.FindGameObjectWithTag (p [1]).GetComponent<Collider> ();
			Host.Send (jogador, "OnTriggerEnter", outro);
			foreach (GameObject parte in Host.Objects.Where (o => o.GetComponent<ToqueCollider> () != null).ToArray ())
				Host.Send (parte, "OnTriggerEnter", outro);
			break;
		case "rpm":
			rpm = Numero (p [1]);
			break;
		default:
			return "commands: wait S, fire, key K, click X Y, touch X Y DX PHASE, hit TAG, trigger TAG, rpm N";
		}
		Quadro ();
		return Linha ();
	}

	// One frame, with the wheel turning as physics would report.
	static void Quadro ()
	{
		GameObject roda = GameObject.FindGameObjectWithTag ("roda");
		if (roda)
			roda.GetComponent<WheelCollider> ().rpm = rpm;
		Host.Frame ();
	}

	// The scene, "jogando", the time scale, the wheel's motor torque, then what the last frame drew.
	public static string Linha ()
	{
		string linha = Application.loadedLevelName + " | jogando=" + PlayerPrefs.GetString ("jogando") + " | timeScale=" + Time.timeScale.ToString (CultureInfo.InvariantCulture);
		GameObject roda = GameObject.FindGameObjectWithTag ("roda");
		if (roda)
			linha += " | torque=" + roda.GetComponent<WheelCollider> ().motorTorque.ToString ("0.##", CultureInfo.InvariantCulture);
		foreach (string texto in GUI.texts)
			linha += " | \"" + texto.Replace ("\n", "\\n") + "\"";
		foreach (var botao in GUI.buttons)
			linha += string.Format (CultureInfo.InvariantCulture, " | [{0}] @{1:0},{2:0}", botao.Key, botao.Value.x + botao.Value.width / 2, botao.Value.y + botao.Value.height / 2);
		return linha;
	}

	static float Numero (string texto)
	{
		return float.Parse (texto, CultureInfo.InvariantCulture);
	}

	// A point typed from the top left, as Unity counts screen points: from the bottom left.
	static Vector2 Tela (string x, string y)
	{
		return new Vector2 (Numero (x), Screen.height - Numero (y));
	}
}
