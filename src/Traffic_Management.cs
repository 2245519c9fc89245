using UnityEngine ;


[System.Serializable]
public class Traffic_Management : MonoBehaviour 
{
	public GameObject[] Vehicles;
	public int Vehicles_Total ;
	public int Vehicles_Number ;
	public GameObject[] Lanes;
	public float T ;
	public float Traffic_Density ;
	public float T_Stop  ;
	public int Lane_Number ;
	public float Min_Time ;
	public float Max_Time ;
	public Car_Movement CM;
	public Respawn_On_Collision ROC;

	// 0 value represents the path is occupied
	// 1 value represents the path is unoccupied
	public int[] Result;


	public void Start () 
	{
		Vehicles_Total = Vehicles.Length;
		
	
	}

	public void Update ()
	{
		// Spawning runs only above speed 15 and while IsHit is 0, so traffic stops when the car is
		// slow or has been hit.
		if(Car_Movement.Speed > 15)
		{
			if(Respawn_On_Collision.IsHit == 0)
			{
				// Speed between 0-50 Km/hr
				if(Car_Movement.Speed < 50)
				{
					Min_Time = 4f;
					Max_Time = 5f;
				}

				// Speed between 50-90 Km/hr
				else if(Car_Movement.Speed >= 50 && Car_Movement.Speed < 90)
				{
					Min_Time = 2f;
					Max_Time = 3f;
				}

				// Speed of 90 Km/hr and above
				else
				{
					Min_Time = 1f;
					Max_Time = 2f;
				}


				T += Time.deltaTime;
				// A new threshold is drawn every frame, so the wait ends on the first frame T
				// passes any draw. For example, at 60 km/h spawns come 2 to 3 s apart.
				T_Stop = Random.Range(Min_Time , Max_Time) ;

				if(T >= T_Stop)
				{
					// Select any one entry lane and vehicle
					Lane_Number = Random.Range(0 , 4) ;
					Vehicles_Number = Random.Range(0 , Vehicles.Length) ;

					// T is not reset when the lane is occupied, so the next frame tries again
					// straight away.
					if(Result[Lane_Number] == 1)
		 			{
						T = 0;
						Instantiate(Vehicles[Vehicles_Number].gameObject , Lanes[Lane_Number].transform.position , Lanes[Lane_Number].transform.rotation );
		 			}
		 		}
		 	}
		}

	}
}
