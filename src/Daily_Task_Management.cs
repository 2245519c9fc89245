/*
 * Runs a five-day daily reward panel whose progress lives in PlayerPrefs. Start decides once per
 * day of the month whether to show it. When it is shown, Set_Days marks the current day, ticks the
 * earlier days and stores the task number and coin reward. Update then slides the panel in from x
 * = -17 to 0. Update also reads taps through a raycast from the main camera. Tapping a day object
 * stores that day as the current task and shows its reward, and tapping the "Else" object returns
 * to the main menu.
 */
using System;
using UnityEngine;

[Serializable]
public class Daily_Task_Management : MonoBehaviour
{

	public GameObject Day_1;

	public GameObject Day_2;

	public GameObject Day_3;

	public GameObject Day_4;

	public GameObject Day_5;

	public GameObject Tick_1;

	public GameObject Tick_2;

	public GameObject Tick_3;

	public GameObject Tick_4;

	public GameObject Tick_5;

	public GameObject Reward_1;

	public GameObject Reward_2;

	public GameObject Reward_3;

	public GameObject Reward_4;

	public GameObject Reward_5;

	public GameObject Menu_Main;

	/// <summary>
	/// Slide rate in world units per second; it must be positive for the panel to reach x = 0.
	/// </summary>
	public float Speed;

	public int Last_Appeared;

	public int Show_Daily_Task;

	/// <summary>
	/// Set to 1 once the slide finishes, which stops further movement.
	/// </summary>
	public int Compensate;

	public int Days_Completed;

	private float x;

	private float y;

	private RaycastHit h;

	public Daily_Task_Management()
	{
	}

	public virtual void Start()
	{
		// Status is cleared on every start, so a value of 1 only arises after a day is tapped
		// later on.
		PlayerPrefs.SetInt("Daily_Task_Status", 0);
		PlayerPrefs.Save();
		Days_Completed = PlayerPrefs.GetInt("Days_Completed", 0);
		Vector3 pos = transform.position;
		pos.x = -17f;
		transform.position = pos;
		Compensate = 0;
		Show_Daily_Task = 0;
		// The key is spelled "Last_Appearead", and the write below uses the same spelling, so the
		// two must stay in step.
		Last_Appeared = UnityEngine.PlayerPrefs.GetInt("Last_Appearead", 0);
		// Only the day of the month is compared, so a panel last shown on the 5th is not shown on
		// the 5th of a later month. Once five days are completed it is never shown.
		if (Last_Appeared != DateTime.Now.Day && Days_Completed < 5)
		{
			Set_Days();
			Menu_Main.SetActive(false);
			Show_Daily_Task = 1;
			// Today is recorded before any tap, so closing the panel without choosing still keeps
			// it hidden for the rest of the day.
			PlayerPrefs.SetInt("Last_Appearead", DateTime.Now.Day);
			PlayerPrefs.Save();
		}
		else
		{
			Menu_Main.SetActive(true);
			gameObject.SetActive(false);
			PlayerPrefs.SetInt("Daily_Task_Status", 0);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// For Days_Completed n from 0 to 4, shows Day n+1, ticks days 1 to n and hides all rewards. It
	/// saves Daily_Task_Number as n+1 and reward coins of 300, 500, 700, 1000 or 1500. Any other
	/// value changes nothing.
	/// </summary>
	public virtual void Set_Days()
	{
		if (Days_Completed == 0)
		{
			Day_1.SetActive(true);
			Day_2.SetActive(false);
			Day_3.SetActive(false);
			Day_4.SetActive(false);
			Day_5.SetActive(false);
			Tick_1.SetActive(false);
			Tick_2.SetActive(false);
			Tick_3.SetActive(false);
			Tick_4.SetActive(false);
			Tick_5.SetActive(false);
			Reward_1.SetActive(false);
			Reward_2.SetActive(false);
			Reward_3.SetActive(false);
			Reward_4.SetActive(false);
			Reward_5.SetActive(false);
			PlayerPrefs.SetInt("Daily_Task_Number", 1);
			PlayerPrefs.SetInt("Daily_Task_Coins", 300);
			PlayerPrefs.Save();
		}
		else if (Days_Completed == 1)
		{
			Day_1.SetActive(false);
			Day_2.SetActive(true);
			Day_3.SetActive(false);
			Day_4.SetActive(false);
			Day_5.SetActive(false);
			Tick_1.SetActive(true);
			Tick_2.SetActive(false);
			Tick_3.SetActive(false);
			Tick_4.SetActive(false);
			Tick_5.SetActive(false);
			Reward_1.SetActive(false);
			Reward_2.SetActive(false);
			Reward_3.SetActive(false);
			Reward_4.SetActive(false);
			Reward_5.SetActive(false);
			PlayerPrefs.SetInt("Daily_Task_Number", 2);
			PlayerPrefs.SetInt("Daily_Task_Coins", 500);
			PlayerPrefs.Save();
		}
		else if (Days_Completed == 2)
		{
			Day_1.SetActive(false);
			Day_2.SetActive(false);
			Day_3.SetActive(true);
			Day_4.SetActive(false);
			Day_5.SetActive(false);
			Tick_1.SetActive(true);
			Tick_2.SetActive(true);
			Tick_3.SetActive(false);
			Tick_4.SetActive(false);
			Tick_5.SetActive(false);
			Reward_1.SetActive(false);
			Reward_2.SetActive(false);
			Reward_3.SetActive(false);
			Reward_4.SetActive(false);
			Reward_5.SetActive(false);
			PlayerPrefs.SetInt("Daily_Task_Number", 3);
			PlayerPrefs.SetInt("Daily_Task_Coins", 700);
			PlayerPrefs.Save();
		}
		else if (Days_Completed == 3)
		{
			Day_1.SetActive(false);
			Day_2.SetActive(false);
			Day_3.SetActive(false);
			Day_4.SetActive(true);
			Day_5.SetActive(false);
			Tick_1.SetActive(true);
			Tick_2.SetActive(true);
			Tick_3.SetActive(true);
			Tick_4.SetActive(false);
			Tick_5.SetActive(false);
			Reward_1.SetActive(false);
			Reward_2.SetActive(false);
			Reward_3.SetActive(false);
			Reward_4.SetActive(false);
			Reward_5.SetActive(false);
			PlayerPrefs.SetInt("Daily_Task_Number", 4);
			PlayerPrefs.SetInt("Daily_Task_Coins", 1000);
			PlayerPrefs.Save();
		}
		else if (Days_Completed == 4)
		{
			Day_1.SetActive(false);
			Day_2.SetActive(false);
			Day_3.SetActive(false);
			Day_4.SetActive(false);
			Day_5.SetActive(true);
			Tick_1.SetActive(true);
			Tick_2.SetActive(true);
			Tick_3.SetActive(true);
			Tick_4.SetActive(true);
			Tick_5.SetActive(false);
			Reward_1.SetActive(false);
			Reward_2.SetActive(false);
			Reward_3.SetActive(false);
			Reward_4.SetActive(false);
			Reward_5.SetActive(false);
			PlayerPrefs.SetInt("Daily_Task_Number", 5);
			PlayerPrefs.SetInt("Daily_Task_Coins", 1500);
			PlayerPrefs.Save();
		}
	}

	public virtual void Update()
	{
		Ray r;
		// The raycast runs on any touch, but actions fire only on the frame the first touch ends
		// over a collider, so one tap acts once.
		if (Input.touchCount > 0)
		{
			x = Input.GetTouch(0).position.x;
			y = Input.GetTouch(0).position.y;
			r = Camera.main.ScreenPointToRay(new Vector3(x, y, 0f));
			if (Physics.Raycast(r, out h))
			{
				if (Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					// The tick, reward and stored task number follow the tag of the tapped object,
					// not Days_Completed.
					if (h.collider.gameObject.tag == "Day_1")
					{
						Tick_1.SetActive(true);
						PlayerPrefs.SetInt("Daily_Task_Status", 1);
						PlayerPrefs.SetInt("Current_Daily_Task", 1);
						Reward_1.SetActive(true);
						PlayerPrefs.Save();
					}
					else if (h.collider.gameObject.tag == "Day_2")
					{
						Tick_2.SetActive(true);
						PlayerPrefs.SetInt("Daily_Task_Status", 1);
						PlayerPrefs.SetInt("Current_Daily_Task", 2);
						Reward_2.SetActive(true);
						PlayerPrefs.Save();
					}
					else if (h.collider.gameObject.tag == "Day_3")
					{
						Tick_3.SetActive(true);
						PlayerPrefs.SetInt("Daily_Task_Status", 1);
						PlayerPrefs.SetInt("Current_Daily_Task", 3);
						Reward_3.SetActive(true);
						PlayerPrefs.Save();
					}
					else if (h.collider.gameObject.tag == "Day_4")
					{
						Tick_4.SetActive(true);
						PlayerPrefs.SetInt("Daily_Task_Status", 1);
						PlayerPrefs.SetInt("Current_Daily_Task", 4);
						Reward_4.SetActive(true);
						PlayerPrefs.Save();
					}
					else if (h.collider.gameObject.tag == "Day_5")
					{
						Tick_5.SetActive(true);
						PlayerPrefs.SetInt("Daily_Task_Status", 1);
						PlayerPrefs.SetInt("Current_Daily_Task", 5);
						Reward_5.SetActive(true);
						PlayerPrefs.Save();
					}
					else if (h.collider.gameObject.tag == "Else")
					{
						Menu_Main.SetActive(true);
						gameObject.SetActive(false);
					}
				}
			}
		}
		// Example: with Speed 34 the panel covers the 17 units in about 0.5 s. The frame that
		// overshoots 0 is snapped back to exactly 0.
		if (Show_Daily_Task == 1 && Compensate == 0)
		{
			if (transform.position.x <= 0f)
			{
				Vector3 pos = transform.position;
				pos.x = transform.position.x + Speed * Time.deltaTime;
				transform.position = pos;
			}
			if (transform.position.x > 0f)
			{
				Compensate = 1;
				Vector3 pos = transform.position;
				pos.x = 0f;
				transform.position = pos;
			}
		}
	}
}
