/*
 * Holds inspector references to the ambulance, brake and tap objects and two mark textures, and
 * defines no methods.
 */
using UnityEngine;

[System.Serializable]
public class Brake_Selection : MonoBehaviour {
		
	public GameObject Ambulance;
	public GameObject Brake_Left;
	public GameObject Brake_Right;
	
	public GameObject Tap_Obj;
	public GameObject Brake_Obj_Left;
	public GameObject Brake_Obj_Right;
	public Texture Right_Mark;
	public Texture Blank_Mark;
	public GameObject Obj2;
	float x;
	float y;
	RaycastHit H;
}
