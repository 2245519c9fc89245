/*
 * Slides the object backward along local z by Speed each frame, and jumps it to Pos_Front's world
 * z once it reaches Pos_Back.
 */
using UnityEngine ;
[System.Serializable]

public class Train_Move_2: MonoBehaviour 
{
	public Transform Pos_Front;
	public Transform Pos_Back;
 

	public float Speed;
 	public void Update () 
 	{
 		Vector3 Local_Pos = transform.localPosition;
 		// The step is per frame, not per second.
 		Local_Pos.z -= Speed;
 		transform.localPosition = Local_Pos;
 		if (transform.position.z <= Pos_Back.position.z)
 		{
 			Vector3 Pos = transform.position;
 			Pos.z = Pos_Front.position.z;
 			transform.position = Pos;
 		}
 	}

}
