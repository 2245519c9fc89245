/*
 * Flashes six red and six white lamps in alternation, swapping each lamp's Light component and the
 * material on its matching mesh object. Start inverts Blink_Speed from a rate into a half-cycle
 * length and applies the starting materials and light states. Update then adds frame time to
 * T_Stop and, each time that total reaches the half-cycle length, flips every lamp and toggles
 * Blink between 0 and 1. Every reference field must be assigned, since each one is dereferenced
 * without a check.
 */
using UnityEngine;

[System.Serializable]
public class Ambulance_Extra_Lights : MonoBehaviour {
	public Light Light_White_1;
	public Light Light_White_2;
	public Light Light_White_3;
	public Light Light_White_4;
	public Light Light_White_5;
	public Light Light_White_6;
	public Light Light_Red_1;
	public Light Light_Red_2;
	public Light Light_Red_3;
	public Light Light_Red_4;
	public Light Light_Red_5;
	public Light Light_Red_6;
	public Material Mat_Red_ON;
	public Material Mat_Red_OFF;
	public Material Mat_White_ON;
	public Material Mat_White_OFF;
	/// <summary>
	/// Set in the inspector as toggles per second; after Start it holds the seconds between
	/// toggles, so 4 becomes 0.25.
	/// </summary>
	public float Blink_Speed;
	public GameObject Light_Red_M_1;
	public GameObject Light_Red_M_2;
	public GameObject Light_Red_M_3;
	public GameObject Light_Red_M_4;
	public GameObject Light_Red_M_5;
	public GameObject Light_Red_M_6;
	public GameObject Light_White_M_1;
	public GameObject Light_White_M_2;
	public GameObject Light_White_M_3;
	public GameObject Light_White_M_4;
	public GameObject Light_White_M_5;
	public GameObject Light_White_M_6;
	/// <summary>
	/// Seconds accumulated since the last toggle, cleared after each one.
	/// </summary>
	public float T_Stop;
	/// <summary>
	/// Phase the next toggle shows: 0 turns red on and white off, and any other value does the
	/// reverse.
	/// </summary>
	public int Blink;
	
	void Start () {
		T_Stop = 0;
		// Start runs once, so the field is inverted exactly once. A rate of 0 gives positive
		// infinity under float division, so T_Stop never reaches it and the lamps keep their
		// starting state.
		Blink_Speed = 1 / Blink_Speed;
		
		Light_Red_M_1.renderer.material = Mat_Red_ON;
		Light_Red_M_2.renderer.material = Mat_Red_ON;
		Light_Red_M_3.renderer.material = Mat_Red_ON;
		Light_Red_M_4.renderer.material = Mat_Red_ON;
		Light_Red_M_5.renderer.material = Mat_Red_ON;
		Light_Red_M_6.renderer.material = Mat_Red_ON;
		
		Light_White_M_1.renderer.material = Mat_White_OFF;
		Light_White_M_2.renderer.material = Mat_White_OFF;
		Light_White_M_3.renderer.material = Mat_White_OFF;
		Light_White_M_4.renderer.material = Mat_White_OFF;
		Light_White_M_5.renderer.material = Mat_White_OFF;
		Light_White_M_6.renderer.material = Mat_White_OFF;
		
		Light_White_1.light.enabled = true;
		Light_White_2.light.enabled = true;
		Light_White_3.light.enabled = true;
		Light_White_4.light.enabled = true;
		Light_White_5.light.enabled = true;
		Light_White_6.light.enabled = true;
		
		Light_Red_1.light.enabled = false;
		Light_Red_2.light.enabled = false;
		Light_Red_3.light.enabled = false;
		Light_Red_4.light.enabled = false;
		Light_Red_5.light.enabled = false;
		Light_Red_6.light.enabled = false;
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
				Light_Red_M_4.renderer.material = Mat_Red_ON;
				Light_Red_M_5.renderer.material = Mat_Red_ON;
				Light_Red_M_6.renderer.material = Mat_Red_ON;
				
				Light_White_M_1.renderer.material = Mat_White_OFF;
				Light_White_M_2.renderer.material = Mat_White_OFF;
				Light_White_M_3.renderer.material = Mat_White_OFF;
				Light_White_M_4.renderer.material = Mat_White_OFF;
				Light_White_M_5.renderer.material = Mat_White_OFF;
				Light_White_M_6.renderer.material = Mat_White_OFF;
				
				Light_White_1.enabled = false;
				Light_White_2.enabled = false;
				Light_White_3.enabled = false;
				Light_White_4.enabled = false;
				Light_White_5.enabled = false;
				Light_White_6.enabled = false;
				
				Light_Red_1.enabled = true;
				Light_Red_2.enabled = true;
				Light_Red_3.enabled = true;
				Light_Red_4.enabled = true;
				Light_Red_5.enabled = true;
				Light_Red_6.enabled = true;
				
				Blink = 1;
			}
			else
			{
				Light_Red_M_1.renderer.material = Mat_Red_OFF;
				Light_Red_M_2.renderer.material = Mat_Red_OFF;
				Light_Red_M_3.renderer.material = Mat_Red_OFF;
				Light_Red_M_4.renderer.material = Mat_Red_OFF;
				Light_Red_M_5.renderer.material = Mat_Red_OFF;
				Light_Red_M_6.renderer.material = Mat_Red_OFF;
				
				Light_White_M_1.renderer.material = Mat_White_ON;
				Light_White_M_2.renderer.material = Mat_White_ON;
				Light_White_M_3.renderer.material = Mat_White_ON;
				Light_White_M_4.renderer.material = Mat_White_ON;
				Light_White_M_5.renderer.material = Mat_White_ON;
				Light_White_M_6.renderer.material = Mat_White_ON;
				
				Light_White_1.enabled = true;
				Light_White_2.enabled = true;
				Light_White_3.enabled = true;
				Light_White_4.enabled = true;
				Light_White_5.enabled = true;
				Light_White_6.enabled = true;
				
				Light_Red_1.enabled = false;
				Light_Red_2.enabled = false;
				Light_Red_3.enabled = false;
				Light_Red_4.enabled = false;
				Light_Red_5.enabled = false;
				Light_Red_6.enabled = false;
				
				Blink = 0;
			}
			
			// Clearing rather than subtracting drops the time past the threshold, so each phase
			// lasts the interval plus up to one frame.
			T_Stop = 0;
		}
	}
}
