/*
 * Alternates a blue and a red siren lamp, swapping their materials and Light components each time
 * T_Stop reaches the interval that Start derives by inverting Blink_Speed.
 */
using UnityEngine;

[System.Serializable]
public class Ambulance_Siren_Blink : MonoBehaviour {
	
	public GameObject Light_Blue;
	public GameObject Light_Red;

	public Material Mat_Red_ON;
	public Material Mat_Red_OFF;
	public Material Mat_Blue_ON;
	public Material Mat_Blue_OFF;

	public float Blink_Speed;

	public GameObject Light_Red_L;
	public GameObject Light_Blue_L;
	
	public float T_Stop;
	public int Blink;
	
	void Start () {
		T_Stop = 0;
		Blink_Speed = 1 / Blink_Speed;
		Light_Blue.renderer.material = Mat_Blue_ON;
		Light_Red.renderer.material = Mat_Red_OFF;
		Light_Blue_L.light.enabled = true;
		Light_Red_L.light.enabled = false;
	}
	void Update () {
		T_Stop += Time.deltaTime;
		if(T_Stop >= Blink_Speed)
		{
			// Start already shows blue, so with Blink 0 the first interval re-applies blue, and
			// red first appears only after the second interval.
			if(Blink == 0)
			{
				Light_Blue.renderer.material = Mat_Blue_ON;
				Light_Red.renderer.material = Mat_Red_OFF;
				Light_Blue_L.light.enabled = true;
				Light_Red_L.light.enabled = false;
				Blink = 1;
			}
			else
			{
				Light_Blue.renderer.material = Mat_Blue_OFF;
				Light_Red.renderer.material = Mat_Red_ON;
				Light_Blue_L.light.enabled = false;
				Light_Red_L.light.enabled = true;
				Blink = 0;
			}
			T_Stop = 0;
		}
	}
}
