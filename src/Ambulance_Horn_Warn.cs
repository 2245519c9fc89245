/*
 * Keeps a trigger volume level with the ambulance's x position. While Horn is 1, it signals the
 * traffic car last seen in the trigger to shift 3.2 units right or left, or raises that car's top
 * speed by 15 when neither side is allowed. The trigger callbacks record the car's
 * Car_Movement_Traffic and object, and Update acts on each car once through its Warned flag. The
 * turn itself starts after a 0.1 s delay, taken from a queue of pending cars.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Ambulance_Horn_Warn : MonoBehaviour {
	public GameObject Ambulance;
	public int Warn;
	public Car_Movement_Traffic Script;
	public int Horn;
	public GameObject Obj1;
	public float x;
	public float y;
	public RaycastHit H;
	
	public int i;
	// The warned cars in the order their turns were invoked, so each delayed turn reaches its own car.
	public Queue<Car_Movement_Traffic> Turns = new Queue<Car_Movement_Traffic>();
	
	void OnTriggerEnter(Collider c)
	{
		if(c.gameObject.tag == "Traffic")
		{
			Warn = 1;
			Script =(Car_Movement_Traffic) c.gameObject.GetComponent(typeof(Car_Movement_Traffic));
			Obj1 = c.gameObject;
		}
	}
	
	void OnTriggerStay(Collider c)
	{
		if(c.gameObject.tag == "Traffic")
		{
			Warn = 1;
			Script =(Car_Movement_Traffic) c.gameObject.GetComponent(typeof(Car_Movement_Traffic));
			Obj1 = c.gameObject;
		}
	}
	
	void OnTriggerExit(Collider c)
	{
		if(c.gameObject.tag == "Traffic")
			Warn = 0;
		
	}
	
	void Start () {
		Warn = 0;
		Horn = 0;
		// An object tagged Ambulance must exist in the scene, because Update dereferences it every
		// frame.
		Ambulance = GameObject.FindWithTag("Ambulance");
	}
	void Update () {
		Vector3 Pos = transform.position;
		Pos.x = Ambulance.transform.position.x;
		transform.position = Pos;
		
		if(Horn == 1 && Warn == 1)
		{
			Warn = 0;
			// This code never clears Warned, so it never warns the same car twice.
			if(Script.Warned == 0)
			{
				Script.Warned = 1;
				if(Script.Allow_Right == 1)
				{
					Script.Indicator_Right = 1;
					Script.New_Pos_X = Obj1.transform.position.x + 3.2f;
					Turns.Enqueue(Script);
					Invoke("Turn_Right",0.1f);
				}
				else if(Script.Allow_Left == 1)
				{
					Script.Indicator_Left = 1;
					Script.New_Pos_X = Obj1.transform.position.x - 3.2f;
					Turns.Enqueue(Script);
					Invoke("Turn_Left",0.1f);
				}
				else
					Script.Max_Speed = Script.Max_Speed + 15;
			}
		}
	}
	
	void Turn_Left()
	{
		// Both turns are scheduled with the same 0.1 s delay, so each dequeue takes the oldest
		// pending car.
		Turns.Dequeue().Turning_Left = 1;
	}
	
	void Turn_Right()
	{
		Turns.Dequeue().Turning_Right = 1;
	}
}
