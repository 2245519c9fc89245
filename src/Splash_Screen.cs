/*
 * Fades this renderer's material in, holds it, fades it out, and then loads scene index 7. Start
 * sets alpha to 0 and chains timed calls: fade-in from 0.5 s, full alpha at 1.7 s, fade-out at 2.7
 * s and the scene load at 4.2 s.
 */
using UnityEngine;


public class Splash_Screen : MonoBehaviour
{

    public Daily_Task_Management S;
    public float Speed;

    public int val;

	// Use this for initialization
	void Start () {
	
        renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0);
        // 5 matches no branch in Update, so alpha stays 0 until Set_0 runs.
        val = 5;

        Invoke("Set_1", 1.7f);
        Invoke("Set_0", 0.5f);

	}

    void Set_0()
    {
        val = 0;
    }

    void Set_1()
    {
        val = 1;
        Invoke("Set_2", 1);
    }

    void Set_2()
    {
        val = 2;
        Invoke("Go_Out", 1.5f);
    }

    void Go_Out()
    {
        Application.LoadLevel(7);
    }
	
	// Update is called once per frame
	void Update () 
    {
	
        if (val == 0)
        {
            // Alpha rises by Speed per second with no clamp, and Set_1 later forces it to 1.
            renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, renderer.material.color.a + Speed * Time.deltaTime);
        }

        else if (val == 1)
        {
            renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 1);
        }

        else if (val == 2)
        {
            renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, renderer.material.color.a - Speed * Time.deltaTime);
        }
	}
	
	}
