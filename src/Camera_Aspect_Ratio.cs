/*
 * Sets the camera's aspect to Width / Height, 16:10 unless changed in the inspector, and keeps the
 * screen from sleeping.
 */
using UnityEngine;

[System.Serializable]
public class Camera_Aspect_Ratio : MonoBehaviour {
	public float Width;
	public float Height;
	
	public Camera_Aspect_Ratio () {
		Width = 16;
		Height = 10;
	}
	
	void Start () {
		gameObject.camera.aspect = Width / Height;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
}
