/*
 * Holds the four wheel colliders in place from the start by giving each a brake torque of 50 and
 * zero motor torque; nothing in this class changes them later.
 */
using System;
using UnityEngine;

[Serializable]
public class Ambulance_Wheels_Freeze : MonoBehaviour
{
	public WheelCollider Collider_1;
	public WheelCollider Collider_2;
	public WheelCollider Collider_3;
	public WheelCollider Collider_4;

	public Ambulance_Wheels_Freeze()
	{
	}

	public virtual void Start()
	{
		Collider_1.brakeTorque = 50;
		Collider_2.brakeTorque = 50;
		Collider_3.brakeTorque = 50;
		Collider_4.brakeTorque = 50;
		Collider_1.motorTorque = 0;
		Collider_2.motorTorque = 0;
		Collider_3.motorTorque = 0;
		Collider_4.motorTorque = 0;
	}

	public virtual void Main()
	{
	}
}
