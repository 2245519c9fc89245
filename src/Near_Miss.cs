/*
 * Scores a near miss when a traffic car enters this trigger while the ambulance shows a speed of
 * 50 or more and has no booster. Each car counts once, through its Near_Missed flag. A counted
 * miss raises the ambulance's Near_Miss count, spawns the popup text and adds 2 coins.
 */
using UnityEngine;

[System.Serializable]
public class Near_Miss : MonoBehaviour
{
	public GameObject Near_Miss_Text;
	public GameObject Near_Miss_Position;
	public Car_Movement_Traffic Script;
	public Coin_Collection Script_Points;
	public GameObject Points_Obj;
	public GameObject Ambulance;
	public Car_Movement Ambulance_Script;

	public virtual void Start ()
	{
		// These tag lookups run once in Start; the tagged objects must exist when the scene
		// starts, or the trigger code dereferences null.
		Near_Miss_Position=GameObject.FindWithTag("Near_Miss_Position");
		Points_Obj=GameObject.FindWithTag("Coin_Object");
		Script_Points=(Points_Obj.GetComponent(typeof(Coin_Collection)) as Coin_Collection);
		Ambulance=GameObject.FindWithTag("Ambulance");
		Ambulance_Script=(Ambulance.GetComponent(typeof(Car_Movement)) as Car_Movement);
	}
	
	public virtual void OnTriggerEnter (Collider c)
	{
		if(c.collider.tag=="Traffic" && Ambulance_Script.Speed_Show >= 50 && Ambulance_Script.Have_Booster == 0)
		{
			if(c.gameObject.GetComponent(typeof(Car_Movement_Traffic))!=null)
			{
				Script=(c.gameObject.GetComponent(typeof(Car_Movement_Traffic)) as Car_Movement_Traffic);
				// Near_Missed on the traffic car blocks repeat scoring when the same car re-enters
				// the trigger.
				if(Script.Near_Missed==0)
				{
					Ambulance_Script.Near_Miss=Ambulance_Script.Near_Miss+1;
					Script.Near_Missed=1;
					Instantiate(Near_Miss_Text,Near_Miss_Position.transform.position,Near_Miss_Position.transform.rotation);
					Script_Points.Coins=Script_Points.Coins+2;
				}
			}
		}
	}
}
