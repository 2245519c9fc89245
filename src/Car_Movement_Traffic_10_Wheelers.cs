/*
 * Spins six wheel models by the public Speed value in degrees every frame, with no physics
 * involved.
 */
using UnityEngine;

[System.Serializable]
public class Car_Movement_Traffic_10_Wheelers  : MonoBehaviour 
{
	public  float Speed;
	public GameObject Wheel_1;
	public GameObject Wheel_2;
	public GameObject Wheel_3;
	public GameObject Wheel_4;
	public GameObject Wheel_5;
	public GameObject Wheel_6;
	
	
	public virtual void  Update (   )
	{
		// The negative sign turns the wheels backward about their local X axis for a positive
		// Speed.
		Wheel_2.transform.Rotate( - Speed, 0, 0);
		Wheel_3.transform.Rotate( - Speed, 0, 0);
		Wheel_4.transform.Rotate( - Speed, 0, 0);
		Wheel_5.transform.Rotate( - Speed, 0, 0);
		Wheel_6.transform.Rotate( - Speed, 0, 0);
		Wheel_1.transform.Rotate( - Speed, 0, 0);
	}
}
