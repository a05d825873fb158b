/*
 * After Fire1 is first held, turns the object about Y by the wheel's rpm times veloY every frame,
 * not scaled by frame time; for example, 30 rpm and veloY 0.1 give 3 degrees per frame.
 */
using UnityEngine;

[System.Serializable]
public class giradorPivotPlayer : MonoBehaviour
{
	public float veloY;
	private int ligado;
private float rpm;
	
	public virtual void Update ()
	{
		
		// Looks up the object tagged "roda" every frame, and that object must carry a
		// WheelCollider.
		rpm = ((WheelCollider)(GameObject.FindGameObjectWithTag ("roda").GetComponent(typeof(WheelCollider)))).rpm;		
		
			
		
		if (Input.GetButton ("Fire1") == true) {
			ligado = 1;
		}
		transform.Rotate (0, rpm * ligado * veloY, 0);
		
		
	}
}
