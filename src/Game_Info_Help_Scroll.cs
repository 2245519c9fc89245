/*
 * Scrolls this panel vertically by touch, with y kept between 0 and 17.4, and handles taps on its
 * buttons. Each Update takes the first touch, stores its height on Began and raycasts from it.
 * Only a release over a tagged collider acts: Button_Close enables the camera's Menu_Main
 * component, shows Plane_Settings and deactivates this object, and the other tags open external
 * links. While touching, y moves at Scroll_Speed per second toward whichever side of its start
 * height the finger is on.
 */
using System;
using UnityEngine;

[Serializable]
public class Game_Info_Help_Scroll : MonoBehaviour
{
	public GameObject Plane_Settings;
	public float Scroll_Speed;
	private float x;
	private float y;
	private RaycastHit h;
	private float Touch_Old;
	private int IsTouching;

	public Game_Info_Help_Scroll()
	{
	}

	public virtual void Start()
	{
		IsTouching = 0;
		Vector3 pos = transform.position;
		pos.y = 0;
		transform.position = pos;
	}

	public virtual void Update()
	{
		if (Input.touchCount > 0)
		{
			IsTouching = 1;
			InvokeRepeating("Get_Coordinates", 0.01f, 0.02f);
			x = Input.GetTouch(0).position.x;
			y = Input.GetTouch(0).position.y;
			Ray ray = Camera.main.ScreenPointToRay(new Vector3(x, y, 0));
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				Touch_Old = Input.GetTouch(0).position.y;
			}
			if (Physics.Raycast(ray, out h))
			{
				// Acting only on Ended means a drag that starts on a button still scrolls, and the
				// tap fires for whatever lies under the point where the finger lifts.
				if (Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					IsTouching = 0;
					if (h.collider.gameObject.tag == "Button_Close")
					{
						((Menu_Main)Camera.main.GetComponent(typeof(Menu_Main))).enabled = true;
						Plane_Settings.SetActive(true);
						gameObject.SetActive(false);
					}
					else if (h.collider.gameObject.tag == "Button_FB")
					{
						Application.OpenURL("https://www.facebook.com/ExampleStudio?ref=hl");
					}
					else if (h.collider.gameObject.tag == "Button_Twitter")
					{
						Application.OpenURL("http://www.studio.example");
					}
					else if (h.collider.gameObject.tag == "Link_Gmail")
					{
						Application.OpenURL("mailto:mail@studio.example");
					}
					else if (h.collider.gameObject.tag == "Link_Info")
					{
						Application.OpenURL("mailto:info@studio.example");
					}
				}
			}
		}
		else
		{
			IsTouching = 0;
		}
		if (IsTouching == 1)
		{
			if (!(Input.GetTouch(0).position.y <= Touch_Old))
			{
				if (!(transform.position.y >= 17.4f))
				{
					Vector3 position = transform.position;
					position.y = transform.position.y + Scroll_Speed * Time.deltaTime;
					transform.position = position;
				}
			}
			else if (!(Input.GetTouch(0).position.y >= Touch_Old) && !(transform.position.y <= 0))
			{
				Vector3 position = transform.position;
				position.y = transform.position.y - Scroll_Speed * Time.deltaTime;
				transform.position = position;
			}
		}
		// After any movement y is clamped: at 17.3 with a step of 0.2 it reaches 17.5 and is set
		// back to 17.4; below 0 it is set to 0.
		if (!(transform.position.y <= 17.4f))
		{
			Vector3 position = transform.position;
			position.y = 17.4f;
			transform.position = position;
		}
		else if (!(transform.position.y >= 0))
		{
			Vector3 position = transform.position;
			position.y = 0;
			transform.position = position;
		}
	}

	public virtual void Main()
	{
	}
}
