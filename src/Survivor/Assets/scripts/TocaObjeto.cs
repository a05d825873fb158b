/*
 * Hides the assigned object when a finished touch lands on it. Each ending touch becomes a ray
 * from the main camera, and the nearest collider hit must belong to that object, so anything in
 * front of it blocks the touch.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class TocaObjeto : MonoBehaviour
{
	public GameObject @object;

	public virtual void Update()
	{
		foreach (Touch toque in Input.touches)
		{
			if (toque.phase == TouchPhase.Ended)
			{
				Ray raio = Camera.main.ScreenPointToRay(toque.position);
				RaycastHit acerto;
				if (Physics.Raycast(raio, out acerto) && acerto.collider.gameObject == @object)
				{
					print("The ray hit the thingy!");
					@object.SetActive(false);
				}
			}
		}
	}
}
