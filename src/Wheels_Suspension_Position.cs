/*
 * Keeps four wheel meshes on the ground. Each frame, every WheelCollider that reports a ground
 * contact moves its paired wheel transform to the contact point's world height, leaving x and z
 * unchanged. A wheel without contact keeps its last position. Each GetGroundHit call overwrites
 * its WheelHit field.
 */
using UnityEngine;

[System.Serializable]
public class Wheels_Suspension_Position : MonoBehaviour {
	
	public  Transform 	Wheel_1					;	
	public  Transform 	Wheel_2					;
	public  Transform 	Wheel_3					;
	public  Transform 	Wheel_4					;

	public  WheelCollider 	WC_1					;	
	public  WheelCollider 	WC_2					;
	public  WheelCollider 	WC_3					;
	public  WheelCollider 	WC_4					;


	public  WheelHit 	H_1					;	
	public  WheelHit 	H_2					;
	public  WheelHit 	H_3					;
	public  WheelHit 	H_4					;

	// Update is called once per frame
	public virtual  void Update () {
	
		if(WC_1.GetGroundHit(out H_1))
		{
			Wheel_1.position=new Vector3(Wheel_1.position.x, H_1.point.y , Wheel_1.position.z);
		}

		if(WC_2.GetGroundHit(out H_2))
		{
			Wheel_2.position=new Vector3(Wheel_2.position.x, H_2.point.y , Wheel_2.position.z);
		}

		if(WC_3.GetGroundHit(out H_3))
		{
			Wheel_3.position=new Vector3(Wheel_3.position.x, H_3.point.y , Wheel_3.position.z);
		}

		if(WC_4.GetGroundHit(out H_4))
		{
			Wheel_4.position=new Vector3(Wheel_4.position.x, H_4.point.y , Wheel_4.position.z);
		}
	}



}
