/*
 * Cycles through the Coin_Set prefabs starting from a random index. Each On_Selected call, while
 * Allow is 1, advances with wraparound and spawns that set at Coins_Pos.
 */
using System;
using UnityEngine;

[Serializable]
public class Coins_Sets_Selection : MonoBehaviour
{

	public GameObject[] Coin_Set;

	public Transform Coins_Pos;

	public int Allow;

	public int L;

	public int Current_Set;

	public Coins_Sets_Selection()
	{
		Allow = 1;
	}

	public virtual void Start()
	{
		L = Coin_Set.Length;
		Current_Set = UnityEngine.Random.Range(0, L);
	}

	public virtual void On_Selected()
	{
		if (Allow == 1)
		{
			Current_Set++;
			if (Current_Set >= L)
			{
				Current_Set = 0;
			}
			UnityEngine.Object.Instantiate(Coin_Set[Current_Set], Coins_Pos.position, Coins_Pos.rotation);
		}
	}
}
