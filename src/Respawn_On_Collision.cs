/*
 * Handles the player car's collisions. Obstacles it touches are destroyed after half a second.
 * Hitting traffic without a booster freezes the car and levels its rotation. Its collider becomes
 * a trigger so it passes through, and a crash image and sound appear until timed calls restore
 * driving. IsHit is static, so every instance and any other script share one crash flag.
 */
using UnityEngine;

[System.Serializable]
public class Respawn_On_Collision : MonoBehaviour
{
	public GameObject Car_Mesh;
	public GameObject Wheel_FL;
	public GameObject Wheel_FR;
	public GameObject Wheel_RL;
	public GameObject Wheel_RR;
	public GameObject Light_L;
	public GameObject Light_R;
	public GameObject Crash_Image;
	public BoxCollider BC;
	[System.NonSerialized]
	public static int IsHit;
	public float T;
	public int count;
	public GameObject Pause_Button;
	public GameObject Horn_Button;
	
	public GameObject Crash_Sound;
	
	Car_Movement CM;

	public virtual void OnCollisionEnter (Collision c)
	{
		if(c.gameObject.tag=="Obstacle")
		{
			Destroy(c.gameObject,0.5f);
		}
		if(c.gameObject.tag=="Traffic")
		{
			// A booster makes the car ignore traffic hits entirely.
			if(CM.Have_Booster==0)
			{
				T=0;
				IsHit=1;
				count=0;
				transform.eulerAngles=new Vector3(0,0,0);
				// Kinematic means physics stops moving the body, and the trigger collider lets
				// traffic pass through until Enable_Drive undoes both.
				this.rigidbody.isKinematic=true;
				BC.isTrigger=true;
				Crash_Image.SetActive(true);
				// Driving resumes after 1.5 seconds while the crash image hides at 1 second;
				// Enable_Drive then clears IsHit and turns the trigger back off.
				Invoke("Enable_Drive",1.5f);
				Invoke("Hide_Crash_Image",1);
				Instantiate(Crash_Sound,gameObject.transform.position,gameObject.transform.rotation);
			}
		}
	}

	public virtual void Hide_Crash_Image ()
	{
		Crash_Image.SetActive(false);
	}

	public virtual void Enable_Drive ()
	{
		this.rigidbody.isKinematic=false;
		IsHit=0;
		BC.isTrigger=false;
	}
	
	/// <summary>
	/// Start finds the pause and horn buttons by tag and shows them. It also caches the car's
	/// BoxCollider and Car_Movement, which OnCollisionEnter needs.
	/// </summary>
	public virtual void Start ()
	{
		Pause_Button=GameObject.FindWithTag("Pause");
		Horn_Button=GameObject.FindWithTag("Horn_Light");
		BC=(gameObject.GetComponent(typeof(BoxCollider))as BoxCollider);
		IsHit=0;
		count=0;
		T=0;
		Crash_Image.SetActive(false);
		Pause_Button.SetActive(true);
		Horn_Button.SetActive(true);
		CM=(gameObject.GetComponent(typeof(Car_Movement))as Car_Movement);
	}
}
