/*
 * On an "Ambulance" entering, it turns on a per-frame pull of the main camera's SmoothFollow
 * distance and height down toward set targets. It also switches off the paired exit trigger's
 * restore.
 */
using UnityEngine ;
[System.Serializable]

public class Tunnel_Enter_Detection: MonoBehaviour 
{
	public float Set_Distance;
	public float Set_Height;
	public float Speed_Distance;
	public float Speed_Height;

	public int Set_New;
	public SmoothFollow Script;
	public GameObject Exit_Obj;
	public void Start()
	{
		Set_New = 0;
		Script = Camera.main.GetComponent(typeof(SmoothFollow)) as SmoothFollow;
	}
	public void OnTriggerEnter(Collider c)
	{
		if(c.gameObject.tag == "Ambulance")
		{
			Set_New = 1;
			// Clearing Set_Back stops the exit script from pushing the camera back out at the same
			// time.
			Exit_Obj.GetComponent<Tunnel_Exit_Detection>().Set_Back = 0;
		}
	}
	public void Update ()
 	{
 		if(Set_New == 1)
 		{
 			// The check happens before subtracting, so the value can end up to one frame's step
 			// below Set_Distance.
 			if(Script.distance >= Set_Distance)
 			Script.distance = Script.distance - (Speed_Distance * Time.deltaTime);
 			if(Script.height >= Set_Height)
 			Script.height = Script.height - (Speed_Height * Time.deltaTime);
 		}
 	}	
}
