using UnityEngine;

[System.Serializable]
public class Object_Rotate : MonoBehaviour {

	public  float 				Speed					;

	public Object_Rotate () {
	
		Speed=15;
	}
	
	// Update is called once per frame
	public virtual  void Update () {
	

		transform.Rotate(0,Speed*Time.deltaTime,0);
	}
}
