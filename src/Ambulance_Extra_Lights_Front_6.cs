/*
 * Alternates three red and three white lamps, each pairing a Light with a mesh GameObject whose
 * material shows the lit or dark state. Start converts Blink_Speed to an interval and applies the
 * initial materials and light states. Update accumulates Time.deltaTime in T_Stop and, once it
 * reaches the interval, flips all six lamps and Blink, then clears T_Stop. Every reference field
 * must be assigned, since none is checked for null.
 */
using UnityEngine;

[System.Serializable]
public class Ambulance_Extra_Lights_Front_6 : MonoBehaviour {
	public Light Light_White_1;
	public Light Light_White_2;
	public Light Light_White_3;
	public Light Light_Red_1;
	public Light Light_Red_2;
	public Light Light_Red_3;
	public Material Mat_Red_ON;
	public Material Mat_Red_OFF;
	public Material Mat_White_ON;
	public Material Mat_White_OFF;
	public float Blink_Speed;
	public GameObject Light_Red_M_1;
	public GameObject Light_Red_M_2;
	public GameObject Light_Red_M_3;
	public GameObject Light_White_M_1;
	public GameObject Light_White_M_2;
	public GameObject Light_White_M_3;
	public float T_Stop;
	public int Blink;
	
	void Start () {
		T_Stop = 0;
		// Turns toggles per second into seconds per toggle, so 5 becomes 0.2; Start runs before
		// the first Update compares T_Stop against this value.
		Blink_Speed = 1 / Blink_Speed;
		Light_Red_M_1.renderer.material = Mat_Red_ON;
		Light_Red_M_2.renderer.material = Mat_Red_ON;
		Light_Red_M_3.renderer.material = Mat_Red_ON;
		Light_White_M_1.renderer.material = Mat_White_OFF;
		Light_White_M_2.renderer.material = Mat_White_OFF;
		Light_White_M_3.renderer.material = Mat_White_OFF;
		Light_White_1.light.enabled = true;
		Light_White_2.light.enabled = true;
		Light_White_3.light.enabled = true;
		Light_Red_1.light.enabled = false;
		Light_Red_2.light.enabled = false;
		Light_Red_3.light.enabled = false;
	}
	void Update () {
		T_Stop += Time.deltaTime;
		if(T_Stop >= Blink_Speed)
		{
			if(Blink == 0)
			{
				Light_Red_M_1.renderer.material = Mat_Red_ON;
				Light_Red_M_2.renderer.material = Mat_Red_ON;
				Light_Red_M_3.renderer.material = Mat_Red_ON;
				Light_White_M_1.renderer.material = Mat_White_OFF;
				Light_White_M_2.renderer.material = Mat_White_OFF;
				Light_White_M_3.renderer.material = Mat_White_OFF;
				Light_White_1.enabled = false;
				Light_White_2.enabled = false;
				Light_White_3.enabled = false;
				Light_Red_1.enabled = true;
				Light_Red_2.enabled = true;
				Light_Red_3.enabled = true;
				Blink = 1;
			}
			else
			{
				Light_Red_M_1.renderer.material = Mat_Red_OFF;
				Light_Red_M_2.renderer.material = Mat_Red_OFF;
				Light_Red_M_3.renderer.material = Mat_Red_OFF;
				Light_White_M_1.renderer.material = Mat_White_ON;
				Light_White_M_2.renderer.material = Mat_White_ON;
				Light_White_M_3.renderer.material = Mat_White_ON;
				Light_White_1.enabled = true;
				Light_White_2.enabled = true;
				Light_White_3.enabled = true;
				Light_Red_1.enabled = false;
				Light_Red_2.enabled = false;
				Light_Red_3.enabled = false;
				Blink = 0;
			}
			// Clearing rather than subtracting discards any overshoot, so with uneven frame times
			// a phase runs slightly longer than the interval.
			T_Stop = 0;
		}
	}
}
