/*
 * Slides its object right along local x while working is 1. It stops just past x=0 until Go_Right
 * is called, then continues, and from x=14 it snaps back to -15 and clears both flags.
 */
using UnityEngine;

[System.Serializable]
public class Mission_Completed_code : MonoBehaviour
{
	public float Speed;
	public int go_right_1;
	public int go_to_init;
	public int working;

	public virtual void Update ()
	{
		if(working==1)
		{
			Vector3 Position;
			if(transform.localPosition.x <=0)
			{
				Position=transform.localPosition;
				Position.x=this.transform.localPosition.x+Speed*Time.deltaTime;
				transform.localPosition=Position;
			}
			else
			{
				// Past 0, the object moves only while go_right_1 is 1 and x is below 15.
				if(transform.localPosition.x<15){if(transform.localPosition.x>0 && go_right_1==1){Position=transform.localPosition;Position.x=transform.localPosition.x+Speed*Time.deltaTime;this.transform.localPosition=Position;}}
				if(transform.localPosition.x>=14)
				{
					Position=transform.localPosition;
					Position.x=-15;
					transform.localPosition=Position;
					working=0;
					go_right_1=0;
				}
			}
		}
	}

	public virtual void Go_Right ()
	{
		go_right_1=1;
	}
}
