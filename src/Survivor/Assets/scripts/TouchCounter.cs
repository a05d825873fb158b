/*
 * Counts Fire1 presses and shows the count in the top-left corner, in a square 10% of the screen
 * height wide.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class TouchCounter : MonoBehaviour
{
	public int touchCount;

	public virtual void Update()
	{
		if (Input.GetButtonDown("Fire1"))
		{
			touchCount++;
		}
	}

	public virtual void OnGUI()
	{
		GUI.Label(new Rect(0f, 0f, Screen.height * 0.1f, Screen.height * 0.1f), touchCount.ToString());
	}
}
