/*
 * Removes its GameObject on the first frame its particle system is no longer alive.
 */
using UnityEngine;

[System.Serializable]
public class ParticleAutoDestroy : MonoBehaviour
{

	public virtual void Update ()
	{
		
		if (!(particleSystem.IsAlive ())) {
			Destroy(this.gameObject);
		}
		
		
	}
}
