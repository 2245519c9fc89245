/*
 * Drives an AI traffic car using wheel colliders: the rear wheels push or brake toward a randomly
 * chosen speed cap, the front colliders steer during a lane change until a target X is passed, and
 * tail and indicator lamps swap materials to show braking, stopping and turning. Stop, Warned,
 * Turning_Left and Turning_Right are public and are only ever cleared here, never raised, so they
 * drive Update from outside; Braking is raised only while Stop is 1. Update runs its steps in a
 * fixed order each frame and recomputes Speed_Int last.
 */
using UnityEngine;

[System.Serializable]
public class Car_Movement_Traffic  : MonoBehaviour 
{
	public Transform COM;
	public WheelCollider Collider_FL;
	public WheelCollider Collider_FR;
	public WheelCollider Collider_RL;
	public WheelCollider Collider_RR;
	public GameObject Wheel_FL;
	public GameObject Wheel_FR;
	public GameObject Wheel_RL;
	public GameObject Wheel_RR;
	public GameObject Tail_L;
	public GameObject Tail_R;
	public GameObject Indicator_L;
	public GameObject Indicator_R;
	public  Material Mat_Tail_ON;
	public  Material Mat_Tail_OFF;
	public  Material Mat_Indicator_ON;
	public  Material Mat_Indicator_OFF;
	public  int Turn;
	public  int Brake;
	public  float Torque;
	public  float Speed;
	public  int Speed_Int;
	public  int Max_Speed;
	public  float T;
	public  int Turning_Left;
	public  int Turning_Right;
	public  int Allow_Left;
	public  int Allow_Right;
	public  int Braking;
	public  int Stop;
	public  float T_Stop;
	public  int Blink;
	public  float T_Indicator;
	public  int Indicator_Left;
	public  int Indicator_Right;
	public  float New_Pos_X;
	public  int Warned;
	public  int Near_Missed;
	public int[] Torque_Array;
	public int[] Max_Speed_Array;
	public  int Torque_Selector;
	public  int Max_Speed_Selector;



	/// <summary>
	/// An Ambulance hit freezes the car and removes it after 0.2 s; a hit with another Traffic car
	/// removes it after 0.7 s.
	/// </summary>
	public virtual void  OnCollisionEnter ( Collision c   )
	{
		if ( c.gameObject.tag == "Ambulance" )
		{
			(( BoxCollider )gameObject.GetComponent ( typeof( BoxCollider ) ) ).enabled=false;
			rigidbody.isKinematic=true;
			GameObject.Destroy ( gameObject,0.2f );
		}
		if ( c.gameObject.tag == "Traffic" )
		{
			GameObject.Destroy ( gameObject,0.7f );
		}
	}
	public virtual void  Start (   )
	{
		rigidbody.centerOfMass=COM.localPosition;
		Turning_Left=0;
		Turning_Right=0;
		Allow_Left=1;
		Allow_Right=1;
		Braking=0;
		Stop=0;
		T_Stop=0;
		Blink=0;
		T_Indicator=0;
		Indicator_Left=0;
		Indicator_Right=0;
		Warned=0;
		Near_Missed=0;
		// Range with int bounds excludes the upper bound, so the index is always valid, but each
		// array needs at least one entry.
		Torque_Selector=UnityEngine.Random.Range ( 0, Torque_Array.Length );
		Max_Speed_Selector=UnityEngine.Random.Range ( 0, Max_Speed_Array.Length );
		Torque=Torque_Array[ Torque_Selector ];
		// Every car gets 5 more than its array entry, e.g. an entry of 20 drives with 25.
		Torque=Torque+5;
		Max_Speed=Max_Speed_Array[ Max_Speed_Selector ];
	}
	public virtual void  Update (   )
	{
		// This reads the quaternion z component, not an angle; for a pure roll, 0.4 is about 47
		// degrees of tilt.
		if ( transform.localRotation.z < -0.4f || transform.localRotation.z > 0.4f )
		{
			GameObject.Destroy ( gameObject );
		}
		if ( transform.position.y < -20 )
		{
			GameObject.Destroy ( gameObject );
		}
		// Speed_Int still holds last frame's value here, since it is recomputed at the end. With
		// Max_Speed 40, a reading of 34 drives, while 41 without braking coasts with neither motor
		// nor brake torque and leaves the tail lamps as they were.
		if ( Speed_Int <= Max_Speed && Braking == 0 )
		{
			Collider_RL.brakeTorque=0;
			Collider_RR.brakeTorque=0;
			Collider_RL.motorTorque=Torque;
			Collider_RR.motorTorque=Torque;
			Tail_L.renderer.material=Mat_Tail_OFF;
			Tail_R.renderer.material=Mat_Tail_OFF;
		}
		else
		{
			if ( Braking == 1 )
			{
				Collider_RL.brakeTorque=Brake;
				Collider_RR.brakeTorque=Brake;
				Collider_RL.motorTorque=0;
				Collider_RR.motorTorque=0;
				Tail_L.renderer.material=Mat_Tail_ON;
				Tail_R.renderer.material=Mat_Tail_ON;
			}
			else
			{
				Collider_RL.brakeTorque=0;
				Collider_RR.brakeTorque=0;
				Collider_RL.motorTorque=0;
				Collider_RR.motorTorque=0;
			}
		}
		// Holding Stop forces Braking on and flashes both indicators every 0.5 s. It shares Blink
		// with the turn indicator below.
		if ( Stop == 1 )
		{
			Braking=1;
			T_Stop=T_Stop+Time.deltaTime;
			if ( !( T_Stop < 0.5f ) )
			{
				if ( Blink == 0 )
				{
					Indicator_L.renderer.material=Mat_Indicator_OFF;
					Indicator_R.renderer.material=Mat_Indicator_OFF;
					Blink=1;
				}
				else
				{
					Indicator_L.renderer.material=Mat_Indicator_ON;
					Indicator_R.renderer.material=Mat_Indicator_ON;
					Blink=0;
				}
				T_Stop=0;
			}
		}
		// eulerAngles is world space, so with no turn active both front colliders are set to world
		// yaw 0.
		if ( Turning_Left == 0 && Turning_Right == 0 )
		{
			Vector3 angles_FL=Collider_FL.transform.eulerAngles;
			angles_FL.y=0;
			Collider_FL.transform.eulerAngles=angles_FL;
			Vector3 angles_FR=Collider_FR.transform.eulerAngles;
			angles_FR.y=0;
			Collider_FR.transform.eulerAngles=angles_FR;
		}
		else
		{
			// Steering only changes while Warned is 1; with a turn flag set but Warned 0, the
			// front colliders keep their last angle. Left is checked before right.
			if ( Warned == 1 )
			{
				if ( Turning_Left == 1 )
				{
					// Steer by -Turn until X drops below New_Pos_X, e.g. from x 8 toward a target
					// of 5, then clear the turn and its indicator.
					if ( !( transform.position.x < New_Pos_X ) )
					{
						Vector3 angles_FL=Collider_FL.transform.eulerAngles;
						angles_FL.y=-Turn;
						Collider_FL.transform.eulerAngles=angles_FL;
						Vector3 angles_FR=Collider_FR.transform.eulerAngles;
						angles_FR.y=-Turn;
						Collider_FR.transform.eulerAngles=angles_FR;
					}
					else
					{
						Warned=0;
						Turning_Left=0;
						Indicator_Left=0;
						Indicator_L.renderer.material=Mat_Indicator_OFF;
					}
				}
				else
				{
					if ( Turning_Right == 1 )
					{
						if ( !( transform.position.x > New_Pos_X ) )
						{
							Vector3 angles_FL=Collider_FL.transform.eulerAngles;
							angles_FL.y=Turn;
							Collider_FL.transform.eulerAngles=angles_FL;
							Vector3 angles_FR=Collider_FR.transform.eulerAngles;
							angles_FR.y=Turn;
							Collider_FR.transform.eulerAngles=angles_FR;
						}
						else
						{
							Warned=0;
							Turning_Right=0;
							Indicator_Right=0;
							Indicator_R.renderer.material=Mat_Indicator_OFF;
						}
					}
				}
			}
		}
		// Each indicator toggles every 0.23 s using the shared T_Indicator timer, and left takes
		// priority over right.
		if ( Indicator_Left == 1 )
		{
			T_Indicator=T_Indicator+Time.deltaTime;
			if ( !( T_Indicator < 0.23f ) )
			{
				if ( Blink == 0 )
				{
					Indicator_L.renderer.material=Mat_Indicator_OFF;
					Blink=1;
				}
				else
				{
					Indicator_L.renderer.material=Mat_Indicator_ON;
					Blink=0;
				}
				T_Indicator=0;
			}
		}
		else
		{
			if ( Indicator_Right == 1 )
			{
				T_Indicator=T_Indicator+Time.deltaTime;
				if ( !( T_Indicator < 0.23f ) )
				{
					if ( Blink == 0 )
					{
						Indicator_R.renderer.material=Mat_Indicator_OFF;
						Blink=1;
					}
					else
					{
						Indicator_R.renderer.material=Mat_Indicator_ON;
						Blink=0;
					}
					T_Indicator=0;
				}
			}
		}
		// All four visual wheels spin by the front-left collider's rpm / 20 degrees each frame,
		// e.g. 300 rpm gives 15 degrees.
		Wheel_FL.transform.Rotate( ((Collider_FL.rpm ) / 20), 0, 0);
		Wheel_FR.transform.Rotate( ((Collider_FL.rpm ) / 20), 0, 0);
		Wheel_RL.transform.Rotate( ((Collider_FL.rpm ) / 20), 0, 0);
		Wheel_RR.transform.Rotate( ((Collider_FL.rpm ) / 20), 0, 0);
		// Example: rpm 300 and radius 0.4 give 300 * 0.4 / 3.14 / 1.1 ≈ 34.7, truncated to 34.
		Speed=((((Collider_FL.rpm ) * (Collider_FL.radius ) ) / 3.14f) / 1.1f);
		Speed_Int=(int)Speed;
	}
}
