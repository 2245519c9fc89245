/*
 * Brings the main camera's SmoothFollow distance and height back to the values read in Start after
 * an "Ambulance" enters. It also stops the paired enter trigger's pull-in.
 */
using UnityEngine ;
[System.Serializable]

public class Tunnel_Exit_Detection: MonoBehaviour 
{
	public float Default_Distance;
	public float Default_Height;
	public float Speed_Distance;
	public float Speed_Height;

	public int Set_Back;
	public SmoothFollow Script;
	public GameObject Enter_Obj;
	public void Start()
	{
		Set_Back = 0;
		Script = Camera.main.GetComponent(typeof(SmoothFollow)) as SmoothFollow;	
		// The values present when this Start runs become the restore targets.
		Default_Distance = Script.distance;
		Default_Height = Script.height;
	}	
	public void OnTriggerEnter(Collider c)
	{
		if(c.gameObject.tag == "Ambulance")
		{
			Set_Back = 1;
			// Clearing Set_New stops the enter script from pulling the camera in again while it is
			// being restored.
			Enter_Obj.GetComponent<Tunnel_Enter_Detection>().Set_New = 0;
		}
	}
	public void Update ()
 	{
 		if(Set_Back == 1)
 		{
 			// The add happens after a <= check, so the value can overshoot the default by one
 			// frame's step.
 			if(Script.distance <= Default_Distance)
 			Script.distance = Script.distance + (Speed_Distance * Time.deltaTime);
 			if(Script.height <= Default_Height)
 			Script.height = Script.height + (Speed_Height * Time.deltaTime);
 		}
 	}	
}
