/*
 * Spawns a random vehicle prefab at one of the first four lane points, but only while
 * Do_Instantiate equals 1. Elapsed time builds up in T until it passes a random wait, then resets.
 */
using UnityEngine ;

[System.Serializable]
public class Traffic_Management_Reverse : MonoBehaviour 
{
	public GameObject[] Vehicles;
	public int Vehicles_Total ;
	public int Vehicles_Number ;
	public Transform[] Lanes;
	public float T ;
	public float T_Stop  ;
	public int Lane_Number ;
	public float Min_Time ;
	public float Max_Time ;



	public int Do_Instantiate;
	public void Start () 
	{
		Vehicles_Total = Vehicles.Length;
				
	}

	public void Update ()
	{
		if(Do_Instantiate == 1)
		{
			T += Time.deltaTime;
			// The wait is redrawn every frame, so each frame checks T against a fresh value
			// between Min_Time and Max_Time.
			T_Stop = Random.Range(Min_Time , Max_Time) ;
			if(T >= T_Stop)
			{
				// Select any one entry lane and vehicle
				Lane_Number = Random.Range(0 , 4) ;
				Vehicles_Number = Random.Range(0 , Vehicles.Length) ;

				Instantiate(Vehicles[Vehicles_Number].gameObject , Lanes[Lane_Number].position , Lanes[Lane_Number].transform.rotation );
				T = 0f;
		 	}
		 }
	}
}
