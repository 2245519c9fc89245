/*
 * Destroys its own GameObject two seconds after Start runs.
 */
using System;
using UnityEngine;

[Serializable]
public class Crash_Sound_Destroy : MonoBehaviour
{

	public Crash_Sound_Destroy()
	{
	}

	public virtual void Start()
	{
		UnityEngine.Object.Destroy(gameObject, 2f);
	}
}
