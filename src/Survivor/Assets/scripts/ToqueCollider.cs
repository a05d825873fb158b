/*
 * Ends the game when this object touches anything tagged "inimigo", unless a level or world has
 * already been completed. The trigger and collision callbacks run the same check, so it works with
 * either kind of collider.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class ToqueCollider : MonoBehaviour
{
	public GameObject player;

	public virtual void Start()
	{
		player = GameObject.FindGameObjectWithTag("Player");
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "inimigo" && PlayerPrefs.GetString("jogando") != "levelComplete" && PlayerPrefs.GetString("jogando") != "mundoComplete")
		{
			// GameOver is called first, then ContatoFisico.
			player.GetComponent<UnicycleController>().GameOver();
			player.GetComponent<UnicycleController>().ContatoFisico();
			print("tocou");
		}
	}

	public virtual void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "inimigo" && PlayerPrefs.GetString("jogando") != "levelComplete" && PlayerPrefs.GetString("jogando") != "mundoComplete")
		{
			player.GetComponent<UnicycleController>().GameOver();
			player.GetComponent<UnicycleController>().ContatoFisico();
			print("tocou");
		}
	}
}
