/*
 * Keeps pace with the object tagged "Ambulance". It starts at the origin, then each frame copies
 * only that object's z, keeping its own x and y.
 */
using System;
using UnityEngine;

[Serializable]
public class Follow_Ambulance : MonoBehaviour
{

	public GameObject obj;

	private float x;

	private float y;

	private float z;

	public Follow_Ambulance()
	{
	}

	public virtual void Start()
	{
		obj = GameObject.FindWithTag("Ambulance");
		transform.position = new Vector3(0f, 0f, 0f);
	}

	public virtual void Update()
	{
		Vector3 pos = transform.position;
		pos.z = obj.transform.position.z;
		transform.position = pos;
	}
}
