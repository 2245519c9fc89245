/*
 * Slides the score panel rightward along local x and, once it reaches x 0, shows a high-score
 * badge that shrinks into place. Start finds a Car_Movement on the object tagged Ambulance and the
 * badge by tag, and schedules the badge to be hidden 15 seconds later. Do_Animate starts the
 * slide. Update then moves the panel, snaps it to x 0 if it overshoots, and reads IsHighScore to
 * decide whether to show the badge.
 */
using UnityEngine;

public class Score_UI_Transition : MonoBehaviour {

    public Transform Score_BG;
    public float Speed;
    public int Animate;

    /// <summary>
    /// Set to 1 once the panel has been snapped to x 0, so the snap and badge reveal happen only
    /// once per Do_Animate call.
    /// </summary>
    public int compansate;

    public GameObject High_Score_Image;
    public float High_Score_Speed;

    public Car_Movement Script;

    public int High_Score_Animate;

	// Use this for initialization
	void Start () {
	
        Animate = 0;
        compansate = 0;

        Script = (Car_Movement)GameObject.FindWithTag("Ambulance").GetComponent(typeof(Car_Movement));

        High_Score_Animate = 0;
        High_Score_Image = GameObject.FindWithTag("High_Score_Object");

        Invoke("Disable_HighScore", 15);

	}

    void Disable_HighScore()
    {
        High_Score_Image.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {

        if (Animate == 1)
        {
            if (transform.localPosition.x < 0f)
            {
                transform.localPosition = new Vector3(transform.localPosition.x + Speed * Time.deltaTime, transform.localPosition.y, transform.localPosition.z);
            }
        }

        if (compansate == 0)
        {
            // This runs after the move in the same frame. With x -0.1, Speed 10 and a 0.02 s
            // frame, x becomes 0.1 and is snapped back to 0 at once.
            if(transform.localPosition.x > 0f)
            {
                transform.localPosition = new Vector3 (0f, transform.localPosition.y, transform.localPosition.z);
                compansate = 1;

                if (Script.IsHighScore == 1)
                {
                    High_Score_Image.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                    High_Score_Animate = 1;
                    High_Score_Image.SetActive(true);
                }

            }
        }

        if (Animate == 2)
        {
            if (transform.localPosition.x < 18f)
            {
                transform.localPosition = new Vector3(transform.localPosition.x + Speed * Time.deltaTime, transform.localPosition.y, transform.localPosition.z);
            }
        }

        if (High_Score_Animate == 1)
        {
            // All axes shrink by High_Score_Speed per second from 1.5. At a speed of 2 the badge
            // reaches 0.5 in half a second, and then the check below clamps it and stops the
            // shrink.
            if(High_Score_Image.transform.localScale.x > 0.5f)
            {
                High_Score_Image.transform.localScale = new Vector3(High_Score_Image.transform.localScale.x - High_Score_Speed*Time.deltaTime, High_Score_Image.transform.localScale.y- High_Score_Speed * Time.deltaTime, High_Score_Image.transform.localScale.z - High_Score_Speed * Time.deltaTime);
            }

            if(High_Score_Image.transform.localScale.x <= 0.5f)
            {
                High_Score_Image.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                High_Score_Animate = 0;
            }
        }
	}

    public void Do_Animate()
    {
        Animate = 1;
        // Clearing compansate lets the snap and badge reveal fire again on the next slide.
        compansate = 0;
    }

    public void DoNot_Animate()
    {
        Animate = 0;
    }
}
