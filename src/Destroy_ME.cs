using UnityEngine;

[System.Serializable]
public class Destroy_ME : MonoBehaviour {



	public  Car_Drop_Selection	Script		;

	// Use this for initialization
	public virtual  void Start () {
	
		Script=(Car_Drop_Selection)Camera.main.GetComponent(typeof(Car_Drop_Selection));

	}
	
	// Update is called once per frame
	public virtual  void Update () {
	

		// Checked every frame, so every copy present while the flag is 1 is removed.
		if(Script.Destroy_Current==1)
		{
			Destroy(gameObject);
		}

		if(Script.Ambulance_Rotate==1)
		{
		gameObject.GetComponent<Object_Rotate>().enabled = true;
		}
	}








		
}
