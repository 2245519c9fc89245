/*
 * When an object tagged "Ambulance" enters this trigger, sets Do_Instantiate to 1 on
 * Collider_Obj's Traffic_Management_Reverse component.
 */
using System;
using UnityEngine;

[Serializable]
public class Express_Side_Vehicles_ON : MonoBehaviour
{

	public GameObject Collider_Obj;

	public Express_Side_Vehicles_ON()
	{
	}

	public virtual void OnTriggerEnter(Collider c)
	{
		if (c.gameObject.tag == "Ambulance")
		{
			((Traffic_Management_Reverse)Collider_Obj.GetComponent(typeof(Traffic_Management_Reverse))).Do_Instantiate = 1;
		}
	}
}
