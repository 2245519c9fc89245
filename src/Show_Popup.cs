/*
 * Slides a popup between local y 10 and about 1.5 at 7 units per second. PullDown and PullUp
 * choose the direction, and the down flag is checked first.
 */
using UnityEngine;

public class Show_Popup : MonoBehaviour {

    public int PU;
    public int PD;

	// Use this for initialization
	void Start () 
    {
        PU = 0;
        PD = 0;

        transform.localPosition = new Vector3(transform.localPosition.x, 10, transform.localPosition.z);
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (PD == 1)
        {
            // The slide stops once y falls below 1.5, so the last step can land just under it:
            // 1.55 minus 0.14 gives 1.41.
            if (transform.localPosition.y >= 1.5f)
            {
                transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y - 7 * Time.deltaTime, transform.localPosition.z);
            }
        }

        else if (PU == 1)
        {
            if (transform.localPosition.y <= 10)
            {
                transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + 7 * Time.deltaTime, transform.localPosition.z);
            }
        }
        
	}

    public void PullDown()
    {
        PD = 1;
        PU = 0;
    }

    public void PullUp()
    {
        PU = 1;
        PD = 0;
    }
}
