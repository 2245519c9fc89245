/*
 * Alternates two red and two white lamps. Start turns Blink_Speed from toggles per second into
 * seconds per toggle and sets the starting state. Update adds frame time to T_Stop and swaps the
 * red and white materials and lights whenever T_Stop reaches that interval.
 */
using UnityEngine;

[System.Serializable]
public class Ambulance_Extra_Lights_Front : MonoBehaviour {
	public Light Light_White_1;
	public Light Light_White_2;
	
	public Light Light_Red_1;
	public Light Light_Red_2;

	public Material Mat_Red_ON;
	public Material Mat_Red_OFF;
	public Material Mat_White_ON;
	public Material Mat_White_OFF;

	public float Blink_Speed;

	public GameObject Light_Red_M_1;
	public GameObject Light_Red_M_2;
	
	public GameObject Light_White_M_1;
	public GameObject Light_White_M_2;
	
	public float T_Stop;
	public int Blink;
	
	
	void Start () {
		T_Stop = 0;
		// For example, a rate of 2 gives a 0.5 s interval, while 0 gives infinity and the lamps
		// never toggle.
		Blink_Speed = 1 / Blink_Speed;
		
		Light_Red_M_1.renderer.material = Mat_Red_ON;
		Light_Red_M_2.renderer.material = Mat_Red_ON;
		
		Light_White_M_1.renderer.material = Mat_White_OFF;
		Light_White_M_2.renderer.material = Mat_White_OFF;
		
		Light_White_1.light.enabled = true;
		Light_White_2.light.enabled = true;
		
		Light_Red_1.light.enabled = false;
		Light_Red_2.light.enabled = false;
	}
	void Update () {
		T_Stop += Time.deltaTime;
		if(T_Stop >= Blink_Speed)
		{
			// Blink 0 lights red, darkens white and sets Blink to 1, and the else branch reverses
			// this, so the phases alternate on each interval.
			if(Blink == 0)
			{
				Light_Red_M_1.renderer.material = Mat_Red_ON;
				Light_Red_M_2.renderer.material = Mat_Red_ON;
				
				Light_White_M_1.renderer.material = Mat_White_OFF;
				Light_White_M_2.renderer.material = Mat_White_OFF;
				
				Light_White_1.enabled = false;
				Light_White_2.enabled = false;
				
				Light_Red_1.enabled = true;
				Light_Red_2.enabled = true;
				
				Blink = 1;
			}
			else
			{
				Light_Red_M_1.renderer.material = Mat_Red_OFF;
				Light_Red_M_2.renderer.material = Mat_Red_OFF;
				
				Light_White_M_1.renderer.material = Mat_White_ON;
				Light_White_M_2.renderer.material = Mat_White_ON;
				
				Light_White_1.enabled = true;
				Light_White_2.enabled = true;
				
				Light_Red_1.enabled = false;
				Light_Red_2.enabled = false;
				
				Blink = 0;
			}
			
			T_Stop = 0;
		}
	}
}
