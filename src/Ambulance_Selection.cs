/*
 * Keeps only the ambulance whose Num matches the saved Current_Ambulance (default 0). The others
 * are hidden and destroyed after 0.5 s, and the match copies the stats for its saved level into
 * its Car_Movement.
 */
using UnityEngine;

[System.Serializable]
public class Ambulance_Selection : MonoBehaviour {
	
	public int Num;
	public int Current_Ambulance;
	public  int[] Torque;
	public  int[] Max_Speed;
	public  float[] Turn;
	public  int[] Petrol;
	public Car_Movement S;
	public int Amb_Level;
	
	void Start () {
		Current_Ambulance = PlayerPrefs.GetInt("Current_Ambulance",0);
		
		if(Num != Current_Ambulance)
		{
			this.gameObject.SetActive(false);
			Invoke("Destroy_Me",0.5f);
		}
		else
		{
			// The level defaults to 0 and must be a valid index into all four stat arrays.
			Amb_Level = PlayerPrefs.GetInt("Ambulance_" + Num + "_Level");
			S = (Car_Movement) this.gameObject.GetComponent(typeof(Car_Movement));
			S.Max_Speed = Max_Speed[Amb_Level];
			S.Torque = Torque[Amb_Level];
			S.Turn = Turn[Amb_Level];
			S.Consumption = Petrol[Amb_Level];	
		}
	}
	
	
	void Destroy_Me()
	{
		Destroy(this.gameObject);
	}
}
