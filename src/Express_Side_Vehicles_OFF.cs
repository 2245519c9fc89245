/*
 * When an object tagged "Ambulance" enters this trigger, sets Do_Instantiate to 0 on
 * Collider_Obj's Traffic_Management_Reverse component.
 */
using System;
using UnityEngine;

[Serializable]
public class Express_Side_Vehicles_OFF : MonoBehaviour
{

	public GameObject Collider_Obj;

	public Express_Side_Vehicles_OFF()
	{
	}

	public virtual void OnTriggerEnter(Collider c)
	{
		if (c.gameObject.tag == "Ambulance")
		{
			((Traffic_Management_Reverse)Collider_Obj.GetComponent(typeof(Traffic_Management_Reverse))).Do_Instantiate = 0;
		}
	}
}
