using UnityEngine;

/// <summary>
/// Coin collector on the player car (tag Coin_Object): each coin that enters its trigger counts
/// once and is removed. Car_Movement and Near_Miss read and reset Coins.
/// </summary>
[System.Serializable]
public class Coin_Collection : MonoBehaviour
{
	public int Coins;

	public virtual void OnTriggerEnter (Collider c)
	{
		if(c.gameObject.tag=="Coin")
		{
			Coins=Coins+1;
			Destroy(c.gameObject);
		}
	}
}
