/*
 * Debug keys that toggle level completion in the current world. Each frame, keys 6 to 0 map to
 * levels 1 to 5, and a press flips that level's PlayerPrefs string between "completo" and empty.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class GodMode : MonoBehaviour {

	public virtual void Start () {
	
	}

	// Update is called once per frame
	public virtual void Update () {
		ChaveMestre ("6", "1");
		ChaveMestre ("7", "2");
		ChaveMestre ("8", "3");
		ChaveMestre ("9", "4");
		ChaveMestre ("0", "5");
		
	}
	
	
	/// <summary>
	/// The key is "M" + world + "L" + level, where the world comes from "Mundo" as stored by
	/// UnicycleController.Start; for example, world 2 and key 8 give "M2L3". Any value other than
	/// "completo" becomes "completo".
	/// </summary>
	public virtual void  ChaveMestre ( string tecla,  string fase ){
				if (( Input.GetKeyDown(tecla))){
					if(PlayerPrefs.GetString("M" + PlayerPrefs.GetInt ("Mundo") + "L" + fase) != "completo")
						PlayerPrefs.SetString("M" + PlayerPrefs.GetInt ("Mundo") + "L" + fase, "completo");
					else
						PlayerPrefs.SetString("M" + PlayerPrefs.GetInt ("Mundo") + "L" + fase, string.Empty);
					
				}
			}
			
			
	}
