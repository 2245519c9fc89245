/*
 * Scrolls this panel vertically by touch and switches back to Plane_Info when a close button is
 * tapped. Each Update reads the first touch, stores its height on Began and raycasts from it; a
 * release over an object tagged Button_Close enables the camera's Game_Info component, shows
 * Plane_Info and deactivates this object. While a touch is held, y moves at Scroll_Speed per
 * second and is kept between 0 and 5.7.
 */
using System;
using UnityEngine;

[Serializable]
public class Game_Info_About_Scroll : MonoBehaviour
{
	public GameObject Plane_Info;
	public float Scroll_Speed;
	private float x;
	private float y;
	private RaycastHit h;
	private float Touch_Old;
	private int IsTouching;

	public Game_Info_About_Scroll()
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
				if (Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					IsTouching = 0;
					if (h.collider.gameObject.tag == "Button_Close")
					{
						((Game_Info)Camera.main.GetComponent(typeof(Game_Info))).enabled = true;
						Plane_Info.SetActive(true);
						gameObject.SetActive(false);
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
			// Direction compares the current touch with the height stored at Began, not with the
			// last frame, so a finger held above its start point keeps scrolling up at a steady
			// rate.
			if (!(Input.GetTouch(0).position.y <= Touch_Old))
			{
				if (!(transform.position.y >= 5.7f))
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
		if (!(transform.position.y <= 5.7f))
		{
			Vector3 position = transform.position;
			position.y = 5.7f;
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
