/*
 * Widens four bars along x from 0.1 once ON is set to 1. When the coins bar passes 1, it shows
 * twelve digit objects and clears ON. Make_OFF shrinks the bars back to 0.1 and hides the digits,
 * ready for the next opening.
 */
using UnityEngine ;
[System.Serializable]

public class UI_Animate: MonoBehaviour 
{
	public Transform val_speed;
	public Transform val_distance;
	public Transform val_coins;
	public Transform val_time;


	public GameObject Dig_1;
	public GameObject Dig_2;
	public GameObject Dig_3;
	public GameObject Dig_4;
	public GameObject Dig_5;
	public GameObject Dig_6;
	public GameObject Dig_7;
	public GameObject Dig_8;
	public GameObject Dig_9;
	public GameObject Dig_10;
	public GameObject Dig_11;
	public GameObject Dig_12;




	public int ON;
	public int OFF;
	public float Open_Speed;
	public float Close_Speed;

	/// <summary>
	/// localScale is a Vector3 struct returned by value, so it has to be copied, changed and
	/// assigned back.
	/// </summary>
	private static void Set_Scale_X(Transform t, float x)
	{
		Vector3 Scale = t.localScale;
		Scale.x = x;
		t.localScale = Scale;
	}

	public void Start()
	{
		// ON is only ever set to 1 from outside this script, which starts the opening animation.
		ON = 0;
   		OFF = 0;
   		

		Set_Scale_X(val_coins, 0.1f);
		Set_Scale_X(val_distance, 0.1f);
 		Set_Scale_X(val_speed, 0.1f);
 		Set_Scale_X(val_time, 0.1f);

		Dig_1.SetActive (false);
		Dig_2.SetActive (false);
		Dig_3.SetActive (false);
		Dig_4.SetActive (false);
		Dig_5.SetActive (false);
		Dig_6.SetActive (false);
		Dig_7.SetActive (false);
		Dig_8.SetActive (false);
		Dig_9.SetActive (false);
		Dig_10.SetActive (false);
		Dig_11.SetActive (false);
		Dig_12.SetActive (false);


 	}

	public void Update ()
 	{
   		if(ON == 1)
   		{
   			// Only val_coins is checked. The other bars grow by the same amount each frame, so
   			// they stay in step only if they also start at 0.1.
   			if(val_coins.localScale.x > 1)
	   		{	
   				// The digits appear one frame after the bar crosses 1, on the next Update.
   				Dig_1.SetActive (true);
   				Dig_2.SetActive (true);
   				Dig_3.SetActive (true);
   				Dig_4.SetActive (true);
   				Dig_5.SetActive (true);
   				Dig_6.SetActive (true);
   				Dig_7.SetActive (true);
   				Dig_8.SetActive (true);
   				Dig_9.SetActive (true);
   				Dig_10.SetActive (true);
   				Dig_11.SetActive (true);
   				Dig_12.SetActive (true);
			
	   			ON = 0;
			}
	   		else if(val_coins.localScale.x <= 1) 
	   		{
	  			 // Growth is Open_Speed per second. For example, with Open_Speed 2, 0.1 passes 1
	  			 // after about 0.45 s.
	  			 Set_Scale_X(val_coins, val_coins.localScale.x + Open_Speed * Time.deltaTime);
				 Set_Scale_X(val_distance, val_distance.localScale.x + Open_Speed * Time.deltaTime);
				 Set_Scale_X(val_speed, val_speed.localScale.x + Open_Speed * Time.deltaTime);
				 Set_Scale_X(val_time, val_time.localScale.x + Open_Speed * Time.deltaTime);

			}
		}

		
 	}
 	
 	/// <summary>
 	/// Returns the bars and digits to their Start state without touching ON. If ON is still 1, the
 	/// bars start growing again on the next frame.
 	/// </summary>
 	public void Make_OFF()   		
 	{

		Set_Scale_X(val_coins, 0.1f);
		Set_Scale_X(val_distance, 0.1f);
 		Set_Scale_X(val_speed, 0.1f);
 		Set_Scale_X(val_time, 0.1f);
		
		Dig_1.SetActive (false);
		Dig_2.SetActive (false);
		Dig_3.SetActive (false);
		Dig_4.SetActive (false);
		Dig_5.SetActive (false);
		Dig_6.SetActive (false);
		Dig_7.SetActive (false);
		Dig_8.SetActive (false);
		Dig_9.SetActive (false);
		Dig_10.SetActive (false);
		Dig_11.SetActive (false);
		Dig_12.SetActive (false);

  	}
}
