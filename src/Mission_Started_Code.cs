/*
 * Start parks the banner at local x=-15. Setting DoAnimate to 1 slides it right to x=0. Two
 * seconds later Ready_for_Right starts a second slide to x=15, where it snaps back to -15 and
 * stops.
 */
using UnityEngine;

[System.Serializable]
public class Mission_Started_Code : MonoBehaviour
{
	public float Speed;
	public int DoAnimate;
	
	public int Go_Right;

	public virtual void Start ()
	{
		DoAnimate=0;
		Go_Right=0;
		Vector3 Position=transform.localPosition;
		Position.x=-15;
		transform.localPosition=Position;
	}
	
	public virtual void Update ()
	{
		Vector3 Position;
		if(DoAnimate==1)
		{
			if(transform.localPosition.x<0)
			{
				Position=transform.localPosition;
				Position.x=this.transform.localPosition.x+Speed*Time.deltaTime;
				transform.localPosition=Position;
			}
			// Invoke runs Ready_for_Right two seconds later, and clearing DoAnimate keeps the
			// invoke from being scheduled again on later frames.
			if(transform.localPosition.x >=0)
			{
				Invoke("Ready_for_Right",2);
				DoAnimate=0;
			}
		}
		
		if(Go_Right==1)
		{
			if(transform.localPosition.x<15)
			{
				Position=transform.localPosition;
				Position.x=this.transform.localPosition.x+Speed*Time.deltaTime;
				transform.localPosition=Position;
			}
			// Reaching 15 resets the position and Go_Right, so DoAnimate can start the banner
			// again from the left.
			if(transform.localPosition.x >=15)
			{
				Position=transform.localPosition;
				Position.x=-15;
				transform.localPosition=Position;
				Go_Right=0;
			}
		}
	}

	public virtual void Ready_for_Right ()
	{
		Go_Right=1;
	}
}
