/*
 * Runs the main menu from touches on 3D planes. Start rebuilds the menu from saved PlayerPrefs:
 * the music, sound and control settings, the panel visibility and the normal texture of each
 * button. Update then casts a ray from the first touch each frame. When the touch begins on a
 * tagged collider, that button shows its hover texture. When the touch ends on a collider, the
 * normal texture comes back and the action runs. Actions switch panels, flip and save settings,
 * open external pages or load other scenes. Settings are flipped by comparing the texture on the
 * value planes, so those textures must match the saved preferences.
 */
using UnityEngine;

[System.Serializable]
public class Menu_Main : MonoBehaviour
{
	/// <summary>
	/// Filled from the saved "Total_Coins" preference in Start, with 0 when the key is missing.
	/// </summary>
	int Total_Coins=0;
	public GameObject Object_Help;
	
	//loading screen variables
	public GameObject Load_1;
	public GameObject Load_2;
	/// <summary>
	/// Picks which of the two loading images Start shows, either 0 or 1.
	/// </summary>
	public int Random_Load;
	
	//Other Plane storage
	public GameObject Plane_Loading;
	public GameObject Plane_Menu_Main;
	public GameObject Plane_Menu_Settings;
	public GameObject Plane_BG;
	public GameObject Plane_Levels_Obj;
	
	//texture storage - global references
	public Texture Tex_Button;
	public Texture Tex_Button_Hover;
	public Texture Data_Music_ON;
	public Texture Data_Music_OFF;
	public Texture Data_Sound_ON;
	public Texture Data_Sound_OFF;
	public Texture Data_Controls_Touch;
	public Texture Data_Controls_Motion;
	
	public Texture Tex_Button_Quick_Play;
	public Texture Tex_Button_Quick_Play_Hover;
	
	public Texture Tex_Button_Levels;
	public Texture Tex_Button_Levels_Hover;
	
	public Texture Tex_Button_Settings;
	public Texture Tex_Button_Settings_Hover;
	
	public Texture Tex_Button_Achievements;
	public Texture Tex_Button_Achievements_Hover;
	
	public Texture Tex_Environment_City;
	public Texture Tex_Environment_City_Hover;
	
	public Texture Tex_Environment_Desert;
	public Texture Tex_Environment_Desert_Hover;
	
	public Texture Tex_Environment_Green;
	public Texture Tex_Environment_Green_Hover;
	
	public Texture Tex_Environment_Factory;
	public Texture Tex_Environment_Factory_Hover;
	
	public Texture Tex_Environment_OldCity;
	public Texture Tex_Environment_OldCity_Hover;
	
	public Texture Tex_Button_FB;
	public Texture Tex_Button_FB_Hover;
	
	public Texture Tex_Button_Twitter;
	public Texture Tex_Button_Twitter_Hover;
	
	public Texture Tex_Button_Close;
	public Texture Tex_Button_Close_Hover;
	
	//Other Plane storage
	public GameObject Plane_Quick_Play;
	public GameObject Plane_Levels;
	public GameObject Plane_Achievements;
	public GameObject Plane_Settings;
	public GameObject Plane_Music;
	public GameObject Plane_Sound;
	public GameObject Plane_Help;
	public GameObject Plane_Controls;
	public GameObject Plane_Close;
	public GameObject Plane_Environment_City;
	public GameObject Plane_Environment_Desert;
	public GameObject Plane_Environment_Green;
	public GameObject Plane_Environment_Factory;
	public GameObject Plane_Environment_OldCity;
	public GameObject Plane_FB;
	public GameObject Plane_Twitter;
	public GameObject Value_Music;
	public GameObject Value_Sound;
	public GameObject Value_Controls;
	
	//Store
	public GameObject Plane_Info;
	public Texture Tex_Info_Normal;
	public Texture Tex_Info_Hover;
	
	
	/// <summary>
	/// Screen coordinates of the first touch and the last raycast hit, overwritten every frame a
	/// touch exists.
	/// </summary>
	float x;
	float y;
	RaycastHit H;
	int Arrow_Show=0;
	
	/// <summary>
	/// Time.timeScale carries over between scene loads, so Start resets it to normal speed before
	/// any menu logic runs.
	/// </summary>
	public virtual void Start ()
	{
		Time.timeScale=1;
		Object_Help.SetActive(false);
	   // Unlike the sound and control settings, "Music_Status" is read with no default, so a
	   // missing key reads as 0 and music starts off.
	   if(PlayerPrefs.GetInt("Music_Status")==1)
		{
			AudioListener.volume=1;
			Camera.main.audio.Play();
			Value_Music.renderer.material.mainTexture=Data_Music_ON;
		}
		else
		{
			// Music off stops the camera's music only; the listener stays on for the other sounds.
			AudioListener.volume=1;
			Camera.main.audio.Stop();
			Value_Music.renderer.material.mainTexture=Data_Music_OFF;
		}
		// Sound defaults to on (1) when the key has never been saved.
		if(PlayerPrefs.GetInt("Sound_Status",1)==1)
		{
			Value_Sound.renderer.material.mainTexture=Data_Sound_ON;
		}
		else
		{
			Value_Sound.renderer.material.mainTexture=Data_Sound_OFF;
		}
		// The integer overload of Random.Range excludes its upper bound, so Random_Load is 0 or 1
		// and exactly one loading image is active.
		Random_Load=Random.Range(0,2);
		if(Random_Load==0)
		{
			Load_1.SetActive(false);
			Load_2.SetActive(true);
		}
		if(Random_Load==1)
		{
			Load_1.SetActive(true);
			Load_2.SetActive(false);
		}
		
		// The menu opens with only the background and main panels usable; the settings, loading
		// and level panels start hidden.
		Plane_BG.SetActive(true);
		Plane_Menu_Settings.SetActive(false);
		Plane_Loading.SetActive(false);
		Plane_Levels_Obj.SetActive(false);
		
		// Every button starts on its normal texture, so an earlier hover state never carries into
		// a fresh scene.
		Plane_Music.renderer.material.mainTexture=Tex_Button;
		Plane_Sound.renderer.material.mainTexture=Tex_Button;
		Plane_Controls.renderer.material.mainTexture=Tex_Button;
		Plane_Help.renderer.material.mainTexture=Tex_Button;
		Plane_Levels.renderer.material.mainTexture=Tex_Button_Levels;
		Plane_Settings.renderer.material.mainTexture=Tex_Button_Settings;
		Plane_Achievements.renderer.material.mainTexture=Tex_Button_Achievements;
		Plane_Quick_Play.renderer.material.mainTexture=Tex_Button_Quick_Play;
		Plane_Info.renderer.material.mainTexture=Tex_Info_Normal;
		
		// Controls default to "Motion" when no "Input_Status" was saved, and any other stored
		// string shows the touch texture.
		if(PlayerPrefs.GetString("Input_Status","Motion")=="Motion")
		{
			Value_Controls.renderer.material.mainTexture=Data_Controls_Motion;
		}
		else
		{
			Value_Controls.renderer.material.mainTexture=Data_Controls_Touch;
		}
		Plane_FB.renderer.material.mainTexture=Tex_Button_FB;
		Plane_Twitter.renderer.material.mainTexture=Tex_Button_Twitter;
		// The close button appears only while a sub-panel is open; the Quick Play, Levels and
		// Settings actions show it and its own action hides it.
		Plane_Close.SetActive(false);
		Total_Coins=PlayerPrefs.GetInt("Total_Coins",0);
	}
	
	/// <summary>
	/// Only touch 0 is handled. A ray is cast from it every frame, and its phase then decides
	/// between hover feedback (Began) and the button action (Ended).
	/// </summary>
	public virtual void Update ()
	{
		if(Input.touchCount>0)
		{
			x=Input.GetTouch(0).position.x;
			y=Input.GetTouch(0).position.y;
			Ray R=Camera.main.ScreenPointToRay(new Vector3(x,y,0));

			// If the ray hits no collider, the frame does nothing, whatever the touch phase.
			if(Physics.Raycast(R,out H))
			{
				// On Began, at most one branch of this chain runs, chosen by the hit object's tag,
				// and it only swaps in the hover texture.
				if(Input.GetTouch(0).phase==TouchPhase.Began)
				{
					if(H.collider.gameObject.tag=="Button_Quick_Play")
					{
						Plane_Quick_Play.renderer.material.mainTexture=Tex_Button_Quick_Play_Hover;
					}
					else
					if(H.collider.gameObject.tag=="Button_Levels")
					{
						Plane_Levels.renderer.material.mainTexture=Tex_Button_Levels_Hover;
					}
					else
					if(H.collider.gameObject.tag=="Button_Settings")
					{
						Plane_Settings.renderer.material.mainTexture=Tex_Button_Settings_Hover;
					}
					else
					if(H.collider.gameObject.tag=="Button_Achievements")
					{
						Plane_Achievements.renderer.material.mainTexture=Tex_Button_Achievements_Hover;
					}
					else
					if(H.collider.gameObject.tag=="Button_Music")
					{
						Plane_Music.renderer.material.mainTexture=Tex_Button_Hover;
					}
					else
					if(H.collider.gameObject.tag=="Button_Sound")
					{
						Plane_Sound.renderer.material.mainTexture=Tex_Button_Hover;
					}
					else
					if(H.collider.gameObject.tag=="Button_Control")
					{
						Plane_Controls.renderer.material.mainTexture=Tex_Button_Hover;
					}
					else
					if(H.collider.gameObject.tag=="Button_Help")
					{
						Plane_Help.renderer.material.mainTexture=Tex_Button_Hover;
					}
					else
					if(H.collider.gameObject.tag=="Button_FB")
					{
						Plane_FB.renderer.material.mainTexture=Tex_Button_FB_Hover;
					}
					else
					if(H.collider.gameObject.tag=="Button_Twitter")
					{
						Plane_Twitter.renderer.material.mainTexture=Tex_Button_Twitter_Hover;
					}
					else
					if(H.collider.gameObject.tag=="Button_Environment_City")
					{
						Plane_Environment_City.renderer.material.mainTexture=Tex_Environment_City_Hover;
					}
					else
					if(H.collider.gameObject.tag=="Button_Environment_Desert")
					{
						Plane_Environment_Desert.renderer.material.mainTexture=Tex_Environment_Desert_Hover;
					}
					else
					if(H.collider.gameObject.tag=="Button_Environment_Green")
					{
						Plane_Environment_Green.renderer.material.mainTexture=Tex_Environment_Green_Hover;
					}
					else
					if(H.collider.gameObject.tag=="Button_Environment_Factory")
					{
						Plane_Environment_Factory.renderer.material.mainTexture=Tex_Environment_Factory_Hover;
					}
					else
					if(H.collider.gameObject.tag=="Button_Close")
					{
						Plane_Close.renderer.material.mainTexture=Tex_Button_Close_Hover;
					}
					else
					if(H.collider.gameObject.tag=="Button_Environment_OldCity")
					{
						Plane_Environment_OldCity.renderer.material.mainTexture=Tex_Environment_OldCity_Hover;
					}
					else
					if(H.collider.gameObject.tag=="Button_Info")
					{
						Plane_Info.renderer.material.mainTexture=Tex_Info_Hover;
					}
				}
				// On Ended, the hit object's tag picks the action; each branch first restores its
				// button's normal texture, then acts.
				if(Input.GetTouch(0).phase==TouchPhase.Ended)
				{
					// "Exit" is tested on its own, outside the else-if chain below, so it quits
					// whatever that chain does.
					if(H.collider.gameObject.tag=="Exit")
					{
						Application.Quit();
					}	
					// Quick Play and Levels run the same steps: hide the main panel, show the
					// level panel and show the close button.
					if(H.collider.gameObject.tag=="Button_Quick_Play")
					{
						Plane_Quick_Play.renderer.material.mainTexture=Tex_Button_Quick_Play;
						Plane_Menu_Main.SetActive(false);
						Plane_Levels_Obj.SetActive(true);
						Plane_Close.SetActive(true);
					}
					else
					if(H.collider.gameObject.tag=="Button_Levels")
					{
						Plane_Levels.renderer.material.mainTexture=Tex_Button_Levels;
						Plane_Menu_Main.SetActive(false);
						Plane_Levels_Obj.SetActive(true);
						Plane_Close.SetActive(true);
					}
					else
					if(H.collider.gameObject.tag=="Button_Settings")
					{
						Plane_Settings.renderer.material.mainTexture=Tex_Button_Settings;
						Plane_Menu_Main.SetActive(false);
						Plane_Menu_Settings.SetActive(true);
						Plane_Close.SetActive(true);
					}
					else
					if(H.collider.gameObject.tag=="Button_Achievements")
					{
						Plane_Achievements.renderer.material.mainTexture=Tex_Button_Achievements;
						// The loading panel is activated before the load call so it is on screen
						// while the scene changes.
						Plane_Loading.SetActive(true);
						Application.LoadLevel(6);
					}
					else
					if(H.collider.gameObject.tag=="Button_Music")
					{
						Plane_Music.renderer.material.mainTexture=Tex_Button;
						// The current music state is taken from the displayed texture, not from
						// PlayerPrefs; pressing flips it, writes the matching 0 or 1 and starts or
						// stops the camera's audio.
						if(Value_Music.renderer.material.mainTexture==Data_Music_ON)
						{
							Value_Music.renderer.material.mainTexture=Data_Music_OFF;
							AudioListener.volume=1;
							// Music is muted by stopping the camera's audio source; the global
							// listener stays on, so every other sound keeps playing.
							Camera.main.audio.Stop();
							PlayerPrefs.SetInt("Music_Status",0);
						}
						else
						{
							Value_Music.renderer.material.mainTexture=Data_Music_ON;
							AudioListener.volume=1;
							PlayerPrefs.SetInt("Music_Status",1);
							Camera.main.audio.Play();
						}
						// Saving here writes the toggle to disk at once instead of waiting for the
						// application to quit.
						PlayerPrefs.Save();
					}
					else
					if(H.collider.gameObject.tag=="Button_Sound")
					{
						Plane_Sound.renderer.material.mainTexture=Tex_Button;
						// The sound toggle only flips its texture and stores the flag; nothing in
						// this file mutes anything for it.
						if(Value_Sound.renderer.material.mainTexture==Data_Sound_ON)
						{
							Value_Sound.renderer.material.mainTexture=Data_Sound_OFF;
							PlayerPrefs.SetInt("Sound_Status",0);
						}
						else
						{
							Value_Sound.renderer.material.mainTexture=Data_Sound_ON;
							PlayerPrefs.SetInt("Sound_Status",1);
						}
						PlayerPrefs.Save();
					}
					else
					if(H.collider.gameObject.tag=="Button_Control")
					{
						Plane_Controls.renderer.material.mainTexture=Tex_Button;
						// Touch and Motion are swapped by reading the current texture, and the new
						// string is saved before the texture changes.
						if(Value_Controls.renderer.material.mainTexture==Data_Controls_Motion)
						{
							PlayerPrefs.SetString("Input_Status","Touch");
							PlayerPrefs.Save();
							Value_Controls.renderer.material.mainTexture=Data_Controls_Touch;
						}
						else
						{
							PlayerPrefs.SetString("Input_Status","Motion");
							PlayerPrefs.Save();
							Value_Controls.renderer.material.mainTexture=Data_Controls_Motion;
						}
					}
					else
					if(H.collider.gameObject.tag=="Button_Help")
					{
						Plane_Help.renderer.material.mainTexture=Tex_Button;
						
						// Help shows the help object, hides the settings panel and disables the
						// Menu_Main on the main camera; a disabled behaviour gets no Update calls,
						// and nothing in this file enables it again.
						Object_Help.SetActive(true);
						Plane_Menu_Settings.SetActive(false);
						(Camera.main.GetComponent(typeof(Menu_Main))as Menu_Main).enabled=false;
						
						
					}
					else
					if(H.collider.gameObject.tag=="Button_FB")
					{
						Plane_FB.renderer.material.mainTexture=Tex_Button_FB;
						// Opens the social page in the device's external browser; the menu stays
						// in its current state.
						Application.OpenURL("https://www.facebook.com/ExampleGamesPage?ref=hl");
					}
					else
					if(H.collider.gameObject.tag=="Button_Twitter")
					{
						Plane_Twitter.renderer.material.mainTexture=Tex_Button_Twitter;
						Application.OpenURL("https://twitter.com/examplegamespage");
					}
					else
					if(H.collider.gameObject.tag=="Button_Close")
					{
						// Close returns to the main panel from either sub-panel by hiding both the
						// settings and level panels.
						Plane_Close.renderer.material.mainTexture=Tex_Button_Close;
						Plane_Menu_Settings.SetActive(false);
						Plane_Levels_Obj.SetActive(false);
						Plane_Menu_Main.SetActive(true);
						Plane_Close.SetActive(false);
					}
					else
					if(H.collider.gameObject.tag=="Button_Environment_City")
					{
						// Each environment button stores its own "Current_Level" value, saves it
						// and loads scene index 5. For example, Desert stores 2 before the load.
						Plane_Levels_Obj.SetActive(false);
						Plane_Environment_City.renderer.material.mainTexture=Tex_Environment_City;
						Plane_Loading.SetActive(true);
						PlayerPrefs.SetInt("Current_Level",1);
						PlayerPrefs.Save();
						Application.LoadLevel(5);
					}
					else
					if(H.collider.gameObject.tag=="Button_Environment_Desert")
					{
						Plane_Levels_Obj.SetActive(false);
						Plane_Environment_Desert.renderer.material.mainTexture=Tex_Environment_Desert;
						Plane_Loading.SetActive(true);
						PlayerPrefs.SetInt("Current_Level",2);
						PlayerPrefs.Save();

						Application.LoadLevel(5);
					}
					else
					if(H.collider.gameObject.tag=="Button_Environment_Green")
					{
						Plane_Levels_Obj.SetActive(false);
						Plane_Environment_Green.renderer.material.mainTexture=Tex_Environment_Green;
						Plane_Loading.SetActive(true);
						PlayerPrefs.SetInt("Current_Level",3);
						PlayerPrefs.Save();

						Application.LoadLevel(5);
					}
					else
					if(H.collider.gameObject.tag=="Button_Environment_Factory")
					{
						Plane_Levels_Obj.SetActive(false);
						Plane_Environment_Factory.renderer.material.mainTexture=Tex_Environment_Factory;
						Plane_Loading.SetActive(true);
						PlayerPrefs.SetInt("Current_Level",4);
						PlayerPrefs.Save();
						Application.LoadLevel(5);
					}
					else
					if(H.collider.gameObject.tag=="Button_Environment_OldCity")
					{
						Plane_Levels_Obj.SetActive(false);
						Plane_Environment_OldCity.renderer.material.mainTexture=Tex_Environment_OldCity;
						Plane_Loading.SetActive(true);
						// Old City stores 8 rather than continuing the 1 to 4 sequence, and it
						// loads the same scene index 5.
						PlayerPrefs.SetInt("Current_Level",8);
						PlayerPrefs.Save();
						Application.LoadLevel(5);
					}
					else
					if(H.collider.gameObject.tag=="Store")
					{
						// Store takes the same route as Achievements: show the loading panel, then
						// load scene index 6.
						Plane_Loading.SetActive(true);
						Application.LoadLevel(6);
					}
					else
					if(H.collider.gameObject.tag=="Button_Info")
					{
						// Info restores its normal texture and loads scene index 9 without showing
						// the loading panel.
						Plane_Info.renderer.material.mainTexture=Tex_Info_Normal;
						Application.LoadLevel(9);
					}
				}
			}
		}
	}
}
