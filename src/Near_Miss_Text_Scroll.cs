/*
 * Floats its object up by 0.013 local units every frame, so speed depends on frame rate, and
 * destroys it two seconds after Awake.
 */
using UnityEngine;

[System.Serializable]
public class Near_Miss_Text_Scroll : MonoBehaviour
{
	public virtual void Awake ()
	{
		Destroy(gameObject,2);
	}
	
	public virtual void Update ()
	{
		Vector3 Position=transform.localPosition;
		Position.y=this.transform.localPosition.y+0.013f;
		transform.localPosition=Position;
	}
}
