using System;
using UnityEngine;

[Serializable]
public class Base_Drop_Animation : MonoBehaviour
{
	public float Drop_Speed;
	public int Allow;

	public Base_Drop_Animation()
	{
	}

	public virtual void Start()
	{
		Allow = 1;
	}

	public virtual void Update()
	{
		if (Allow == 1)
		{
			// Rotation stops once z is 2 or less; the snap below then handles the last degrees.
			if (transform.localEulerAngles.z > 2)
			{
				transform.Rotate(0f, 0f, Drop_Speed * Time.deltaTime);
			}
			// Z at or below 2 counts as landed: enable car selection and set z to exactly 0. Allow
			// is never cleared here, so this runs again every frame.
			if (!(transform.localEulerAngles.z > 2))
			{
				((Car_Drop_Selection)Camera.main.GetComponent(typeof(Car_Drop_Selection))).enabled = true;
				Vector3 localEulerAngles = transform.localEulerAngles;
				localEulerAngles.z = 0;
				transform.localEulerAngles = localEulerAngles;
			}
		}
	}

	public virtual void Main()
	{
	}
}
