/*
 * Runs a touch-driven info menu. Each frame with a touch, a ray from the main camera through the
 * first touch finds the object hit. A tagged button switches to its hover texture when the touch
 * begins. When the touch ends, the button goes back to its normal texture and the code acts on its
 * tag. Panel selection sets the active flags of three planes so that one is shown. Start must
 * first reset every button texture and show only the info plane.
 */
using UnityEngine;

[System.Serializable]
public class Game_Info : MonoBehaviour {
	
    public GameObject Plane_Info;
    public GameObject Plane_Team;
    public GameObject Plane_About;
    public GameObject Button_About;
    public GameObject Button_Privacy;
    public GameObject Button_Team;
    public GameObject Button_Back;
    public Texture Tex_About_Normal;
    public Texture Tex_About_Hover;
    public Texture Tex_Privacy_Normal;
    public Texture Tex_Privacy_Hover;
    public Texture Tex_Team_Normal;
    public Texture Tex_Team_Hover;
    public Texture Tex_Back_Normal;
    public Texture Tex_Back_Hover;

    /// <summary>
    /// x and y hold the first touch's screen position in pixels, overwritten on each frame that has
    /// a touch.
    /// </summary>
    float x;
    float y;
    /// <summary>
    /// h receives the raycast result so the tag checks below can read which collider was hit.
    /// </summary>
    RaycastHit h;

    public void Start () {
	
        //Set Textures
        Button_About.renderer.material.mainTexture = Tex_About_Normal;
        Button_Privacy.renderer.material.mainTexture = Tex_Privacy_Normal;
        Button_Team.renderer.material.mainTexture = Tex_Team_Normal;
        Button_Back.renderer.material.mainTexture = Tex_Back_Normal;

        //Set Plane To zero
        Plane_Info.SetActive(true);
        Plane_Team.SetActive(false);
        Plane_About.SetActive(false);

        // Only the y coordinate of the about plane is set to zero; its x and z are kept.
        Plane_About.transform.position = new Vector3(Plane_About.transform.position.x, 0, Plane_About.transform.position.z);
    }
	
	// Update is called once per frame
	public void Update () {
	  
     

        //If Device Touches The Screen
        if (Input.touchCount > 0)
        {
            //Hold the x and y axi
            x = Input.GetTouch(0).position.x;
            // Only touch index 0 is read, so any other fingers are ignored.
            y = Input.GetTouch(0).position.y;

            //Ray from the Cam to the 3D World
            Ray ray = Camera.main.ScreenPointToRay(new Vector3(x, y, 0));

            //If The Ray Hits a Object
            if (Physics.Raycast(ray, out h))
            {
                //Button Hover
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    // Hover is applied only in the Began phase; the normal texture comes back only
                    // when a touch ends on the same tagged object.
                    if (h.collider.gameObject.tag == "Info_About")
                        Button_About.renderer.material.mainTexture = Tex_About_Hover;
                    else if (h.collider.gameObject.tag == "Info_Privacy")
                        Button_Privacy.renderer.material.mainTexture = Tex_Privacy_Hover;
                    else if (h.collider.gameObject.tag == "Info_Team")
                        Button_Team.renderer.material.mainTexture = Tex_Team_Hover;
                    else if (h.collider.gameObject.tag == "Info_Back")
                        Button_Back.renderer.material.mainTexture = Tex_Back_Hover;
                }

                //Button Select
                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    // Choosing about also disables the Game_Info component on the main camera, so
                    // its Update stops running until something enables it again.
                    if (h.collider.gameObject.tag == "Info_About")
                    {
                        Button_About.renderer.material.mainTexture = Tex_About_Normal;
                        Plane_Info.SetActive(false);
                        Plane_Team.SetActive(false);
                        Plane_About.SetActive(true);
                        ((Game_Info)Camera.main.GetComponent(typeof(Game_Info))).enabled = false;

                    }


                    else if (h.collider.gameObject.tag == "Info_Privacy")
                    {
                        Button_Privacy.renderer.material.mainTexture = Tex_Privacy_Normal;
                        Application.OpenURL("");
                    }   


                    else if (h.collider.gameObject.tag == "Info_Team") {
                        Button_Team.renderer.material.mainTexture = Tex_Team_Normal;
                        // Each panel choice sets all three flags, which hides whichever plane was
                        // showing before.
                        Plane_Info.SetActive(false);
                        Plane_Team.SetActive(true);
                        Plane_About.SetActive(false);
                    }

                    else if (h.collider.gameObject.tag == "Info_Back") {
                        Button_Back.renderer.material.mainTexture = Tex_Back_Normal;
                        Plane_Info.SetActive(true);
                        Plane_Team.SetActive(false);
                        Plane_About.SetActive(false);
                    }

                    else if (h.collider.gameObject.tag == "Main_Menu")
                        Application.LoadLevel(7);

                      
                }
            }
        }
	}
}
