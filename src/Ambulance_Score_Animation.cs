/*
 * Drives a score-screen ambulance along its local x axis with a wheel and suspension animation. It
 * starts at x -15 with the wheels at speed 20. With Dir 0 it moves right, and between Slow_Point
 * and 0 it slows the wheels and body and lowers BG's z rotation toward 351. At 0 it stops the
 * wheels, starts the UI animation once and springs BG back. Dir 1 speeds it off to the right.
 * Reaching x 15 parks it at -17 with Dir 2, which neither branch handles, and resets the UI
 * position and the tilt.
 */
using UnityEngine;

[System.Serializable]
public class Ambulance_Score_Animation : MonoBehaviour {
	public float Speed;
	public float Slow_Point;
	public int Suspension_Speed;
	public float Slow_Ratio;
	public GameObject Wheel_1;
	public GameObject Wheel_2;
	public Score_Wheels_Rotation Script_1;
	public Score_Wheels_Rotation Script_2;
	public GameObject UI;
	public int Called;
	int Go_Back;
	public int Dir;
	public GameObject BG;
	public int compansate;
	
	void Start () {
		Script_1 = (Score_Wheels_Rotation) Wheel_1.GetComponent(typeof(Score_Wheels_Rotation));
		Script_2 = (Score_Wheels_Rotation) Wheel_2.GetComponent(typeof(Score_Wheels_Rotation));
	
		Script_1.Speed = 20;
		Script_2.Speed = 20;
		
		Vector3 Pos = transform.localPosition;
		Pos.x = -15;
		transform.localPosition = Pos;
		Go_Back = 0;
		Dir = 0;
		Called = 0;
		compansate = 0;
	}
	void Update () {
	// Snaps x to exactly 0 the first time a frame overshoots past it, so the checks below see 0.
	// compansate is never cleared, so this happens once per instance.
	if(compansate == 0)	{
		if(transform.localPosition.x > 0)
		{
			Vector3 Pos = transform.localPosition;
			Pos.x = 0;
			transform.localPosition = Pos;
			compansate  = 1;
		}
	}
		
		if(transform.localPosition.x >= 15)
		{
			Vector3 Pos = transform.localPosition;
			Pos.x = -17;
			transform.localPosition = Pos;
			Script_1.Speed = 20;
			Script_2.Speed = 20;
			Go_Back = 0;
			Called = 0;
			Dir = 2;
			Score_UI_Transition Manager = (Score_UI_Transition) UI.GetComponent(typeof(Score_UI_Transition));
			Manager.DoNot_Animate();
			Vector3 UI_Pos = UI.transform.localPosition;
			UI_Pos.x = -16;
			UI.transform.localPosition = UI_Pos;
			Vector3 Rot = BG.transform.localEulerAngles;
			Rot.z = 352.8927f;
			BG.transform.localEulerAngles = Rot;
		}
		
		if(Dir == 0)
		{
			if(transform.localPosition.x <= 0.2f)
			{
				Vector3 Pos = transform.localPosition;
				Pos.x = transform.localPosition.x + Speed * Time.deltaTime;
				transform.localPosition = Pos;
			}
			// The two nested ifs limit the slowdown to Slow_Point <= x <= 0. For example, with
			// Slow_Point -3, Speed 10 and Slow_Ratio 5, Speed falls to 5 after one second inside
			// that zone.
			if(transform.localPosition.x >= Slow_Point)
			if(transform.localPosition.x <= 0)
			{
				if(Script_1.Speed >= 0)
				{
					Script_1.Speed = Script_1.Speed - 3 * Time.deltaTime;
					Script_2.Speed = Script_2.Speed - 3 * Time.deltaTime;
				}
				Speed = Speed - Slow_Ratio * Time.deltaTime;
				if(BG.transform.localEulerAngles.z >= 351)
				{
					Vector3 Rot = BG.transform.localEulerAngles;
					Rot.z = BG.transform.localEulerAngles.z - Suspension_Speed * Time.deltaTime;
					BG.transform.localEulerAngles = Rot;
				}
			}
			
			if(transform.localPosition.x >= 0)
			{
				Invoke("stop_wheel",0.05f);
				Invoke("Start_Go_Back",0.15f);
				// Called stops Make_Animate from being scheduled on every frame spent at x >= 0.
				// stop_wheel and Start_Go_Back are rescheduled each such frame, but they only
				// write fixed values.
				if(Called == 0)
				{
					Called = 1;
					Invoke("Make_Animate",0.1f);
				}
			}
			
			// After Start_Go_Back sets Go_Back, the tilt springs back at Suspension_Speed + 2 up to 353.
			if(BG.transform.localEulerAngles.z <= 353)
			if(Go_Back == 1)
			{
			Vector3 Rot = BG.transform.localEulerAngles;
			Rot.z = BG.transform.localEulerAngles.z + (Suspension_Speed + 2) * Time.deltaTime;
			BG.transform.localEulerAngles = Rot;
			}
		}
		
		else if(Dir == 1)
		{
			Script_1.Speed = Script_1.Speed + 15 * Time.deltaTime;
			Script_2.Speed = Script_2.Speed + 15 * Time.deltaTime;
			
			if(transform.localPosition.x <= 18)
			{
				Vector3 Pos = transform.localPosition;
				Pos.x = transform.localPosition.x + Speed * Time.deltaTime;
				transform.localPosition = Pos;
			}
			
			if(BG.transform.localEulerAngles.z <= 354)
			{
				Vector3 Rot = BG.transform.localEulerAngles;
				Rot.z = BG.transform.localEulerAngles.z + Suspension_Speed * Time.deltaTime;
				BG.transform.localEulerAngles = Rot;
			}
			if(Speed <= 20)
				Speed = Speed + 15 * Time.deltaTime;
		}
	}
	
	void Make_Animate()
	{
		Score_UI_Transition Manager = (Score_UI_Transition) UI.GetComponent(typeof(Score_UI_Transition));
		Manager.Do_Animate();
	}
	
	void stop_wheel()
	{
		Script_1.Speed = 0;
		Script_2.Speed = 0;
	}
	
	void Start_Go_Back()
	{
		Go_Back = 1;
	}
}
