/*
 * Recycles road blocks: each time the ambulance enters this trigger, the next block in Current_Set
 * moves to Pos and picks a new coin set through On_Selected.
 */
using UnityEngine;

[System.Serializable]
public class Road_Blocks_Replacement : MonoBehaviour
{
	public GameObject[] Current_Set;
	
	public int Current_Block;
	public Transform Pos;
	public int Set_Selected;
	public int i;
	public Coins_Sets_Selection Script;

	public virtual void Start ()
	{
		Current_Block=0;
	}
	
	public virtual void OnTriggerEnter (Collider c)
	{
		if(c.gameObject.tag=="Ambulance")
		{
			Current_Set[Current_Block].transform.position=Pos.transform.position;
			Script=(Current_Set[Current_Block].GetComponent(typeof(Coins_Sets_Selection)) as Coins_Sets_Selection);
			Script.On_Selected();
			// The index wraps after the last block; with three blocks it goes 0, 1, 2, 0. The wrap
			// check runs on every trigger entry, ambulance or not.
			Current_Block=Current_Block+1;
		}
		if(Current_Block > Current_Set.Length - 1){Current_Block=0;}
	}
}
