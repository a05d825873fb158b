/*
 * Sets the game speed at start from the stored difficulty: 1, 2 and 3 give time scales 1, 1.2 and
 * 1.6, and any other value, including a missing key's 0, changes nothing.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class Dificuldade : MonoBehaviour {

	// Use this for initialization
	public virtual void Start () {
		int aux = PlayerPrefs.GetInt("Dificuldade");
		if(aux == 1)
			Time.timeScale = 1;
		else if (aux == 2)
			Time.timeScale = 1.2f;
		else if (aux == 3)
			Time.timeScale = 1.6f;
	}
	
}
