/*
 * When an "Ambulance" enters, it moves Road_Block to the position of Pos.
 */
using UnityEngine ;

[System.Serializable]


public class Tunnel_Far_Distance_View: MonoBehaviour 
{
	public Transform Pos;
	public Transform Road_Block;
	public void OnTriggerEnter(Collider c)
	{
		if(c.gameObject.tag == "Ambulance")
		Road_Block.position = Pos.position ;
		
	}

}
