/*
 * While the shared play state reads "true", the "pendulo" clip speeds up by 0.035 per second, with
 * no upper limit.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class PendulumAnimation : MonoBehaviour {

	public virtual void Update () {
		if (PlayerPrefs.GetString ("jogando") == "true")
			animation["pendulo"].speed = animation["pendulo"].speed + 0.035f * Time.deltaTime;
		
	}
	
}
