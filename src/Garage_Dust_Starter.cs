/*
 * Plays the dust particle system whenever a collider tagged Ambulance enters this trigger.
 */
using UnityEngine;

[System.Serializable]
public class Garage_Dust_Starter : MonoBehaviour {

	public  ParticleSystem 	Dust_Smoke						;


	public virtual  void OnTriggerEnter (Collider T) {

		if(T.gameObject.tag=="Ambulance")
			Dust_Smoke.Play();
	}


}
