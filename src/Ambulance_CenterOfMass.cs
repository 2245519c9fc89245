/*
 * Places the rigidbody's center of mass at COM's local position, then makes the body
 * non-kinematic.
 */
using UnityEngine;

[System.Serializable]
public class Ambulance_CenterOfMass : MonoBehaviour {
	public Transform COM;
	// Use this for initialization
	void Start () {
		rigidbody.centerOfMass = COM.localPosition;
		rigidbody.isKinematic = false;
	}
}
