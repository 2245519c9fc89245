/*
 * Runs a vehicle selection screen. Touch taps cycle through vehicle prefabs, spawn the chosen one
 * at a point beside a rotating base, and let the player browse upgrade levels and buy them with
 * coins kept in PlayerPrefs. Start loads the saved levels and coins, schedules Init to spawn the
 * first vehicle after 2 s, and unlocks arrow input after 5 s. A switch raises the Destroy_Current
 * flag, which Destroy_ME components poll to remove their objects. After 0.5 s, Next_Ambulance or
 * Previous_Ambulance clears the flag and spawns the new vehicle. Showing_Level then drives the
 * bars, texture, price and lock through Set_Bars, Show_Price and Visible_Lock.
 */
using UnityEngine;

[System.Serializable]
public class Car_Drop_Selection : MonoBehaviour {

	public  GameObject 				Plane_Coins_Info	;
	public  Texture 				Tex_Arrow_Normal	;
	public  Texture 				Tex_Arrow_Hover		;

	/// <summary>
	/// Indexed by vehicle, like the texture, cost, price and stat arrays below; Set_Bars swaps this
	/// material's texture to match the shown level.
	/// </summary>
	public  Material[]				Mat_Ambulance		;
	public  Texture[]				Tex_Level_1			;
	public  Texture[]				Tex_Level_2			;
	public  Texture[]				Tex_Level_3			;

	/// <summary>
	/// Coin price of each level per vehicle; Set_Bars copies the entry for the shown level into
	/// Current_Cost.
	/// </summary>
	public  int[]					Level_1_Cost		;
	public  int[]					Level_2_Cost		;
	public  int[]					Level_3_Cost		;

	/// <summary>
	/// Digit meshes indexed by digit value 0 to 9, read by Calculate_Total_Coins.
	/// </summary>
	public  Mesh[]					UI_Number			;

	/// <summary>
	/// Five digit places of the coin display, _01 the ten-thousands place and _05 the units.
	/// </summary>
	public  GameObject				Total_Coins_01		;
	public  GameObject				Total_Coins_02		;
	public  GameObject				Total_Coins_03		;
	public  GameObject				Total_Coins_04		;
	public  GameObject				Total_Coins_05		;

	private int						V_TCoins_01			;
	private int						V_TCoins_02			;
	private int						V_TCoins_03			;
	private int						V_TCoins_04			;
	private int						V_TCoins_05			;

	public  Mesh[]					Level_Texts			;
	public  GameObject				Level_Text			;

	/// <summary>
	/// Per-vehicle price displays, shown or hidden by moving them between Pos_In and Pos_Out.
	/// </summary>
	public  Transform[]				Level_1_Price		;
	public  Transform[]				Level_2_Price		;
	public  Transform[]				Level_3_Price		;

	/// <summary>
	/// Owned level per vehicle, loaded in Start and updated by Buy_Upgrade; 0 makes Visible_Lock
	/// show the lock.
	/// </summary>
	public  int[]					Current_Levels		;
	public  Transform 				Pos_In				;
	public  Transform 				Pos_Out				;

	public  float[]					Value_Engine_1		;
	public  float[]					Value_Power_1		;
	public  float[]					Value_Milage_1		;
	public  float[]					Value_Engine_2		;
	public  float[]					Value_Power_2		;
	public  float[]					Value_Milage_2		;
	public  float[]					Value_Engine_3		;
	public  float[]					Value_Power_3		;
	public  float[]					Value_Milage_3		;



	public  GameObject				Arrow_Left			;
	public  GameObject				Arrow_Right			;

	public  GameObject[] 			Ambulance      	  	;
	public  Transform				Instantiation_Point	;
	public  GameObject				Rotating_Base		;
	public  GameObject				Arrows				;

	/// <summary>
	/// While this is 1, any Destroy_ME component destroys its own object; Next_Ambulance and
	/// Previous_Ambulance reset it before spawning.
	/// </summary>
	public  int						Destroy_Current   	;
	/// <summary>
	/// When 1, Destroy_ME enables Object_Rotate on its object.
	/// </summary>
	public  int						Ambulance_Rotate  	;

	public  Transform				Bar_Engine		  	;
	public  Transform				Bar_Power		  	;
	public  Transform				Bar_Milage		  	;


	public  GameObject			Ambulance_Name			;
	public  Mesh[]				Name_Texture			;
	public  float				Name_Speed				;
	/// <summary>
	/// IN slides the name mesh down toward y 3, OUT slides it up toward y 7.5; any other value
	/// leaves it still.
	/// </summary>
	private string				Name_Status				;

	public  GameObject			Loading_Obj				;


	public   int 				Current_Ambulance			;


	
	public   int				Current_Level				;
	public   int				Showing_Level				;

	
	/// <summary>
	/// 1 lets left and right arrow taps act; cleared during a switch and set again by Enable_Arrows
	/// or Enable_Rotation.
	/// </summary>
	private int					Allowed						;


	private float 		x 		;
	private float 		y 		;


	private RaycastHit	H 		;

	/// <summary>
	/// Scene build index read from the Current_Level key in Start and loaded by the Tips_Bonus tap.
	/// </summary>
	private int 		CL		;
	public GameObject	Final_Select;
	public GameObject	Image_Lock	;

	/// <summary>
	/// Scratch holder for PlayerPrefs keys such as Ambulance_2_Level.
	/// </summary>
	public  string			Ambulance_Level_Name;
	
	private int i;
	public int Total_Coins;
	/// <summary>
	/// Price of the level being shown, set by Set_Bars and charged by Buy_Upgrade.
	/// </summary>
	public int Current_Cost;
	// Use this for initialization
	public virtual  void Start () {
			Plane_Coins_Info	.SetActive (false);
			if(PlayerPrefs.GetInt("Music_Status",1)==1)
				Camera.main.audio.Play();
			else
				Camera.main.audio.Stop();
			Arrow_Left	.renderer.material.mainTexture=Tex_Arrow_Normal;
			Arrow_Right	.renderer.material.mainTexture=Tex_Arrow_Normal;

			Image_Lock	.SetActive(false);

			Time.timeScale=1;
			Current_Ambulance=PlayerPrefs.GetInt("Selected_Ambulance",0);

			Arrows.SetActive(false);

			Final_Select.SetActive(false);

			Allowed=0;

			// Input stays blocked until the arrows appear 5 s in, 3 s after Init spawns the first
			// vehicle.
			Invoke("Enable_Arrows",5);

			Invoke ("Init",2);

			Destroy_Current=0;
			Ambulance_Rotate=0;

			// Runs before Init reads the saved level, so it uses whatever Showing_Level holds at
			// this point.
			Set_Bars();

			Name_Status="Nothing";

			// Parks the name above the view at y 7.5 so the IN status set by Init can slide it
			// down.
			Ambulance_Name.transform.localPosition=new Vector3(Ambulance_Name.transform.localPosition.x, 7.5f, Ambulance_Name.transform.localPosition.z);

			Loading_Obj.SetActive(false);

			CL=PlayerPrefs.GetInt("Current_Level");

			// Starts at 1 because vehicle 0 gets a different default below.
			for(i=1;i<Ambulance.Length;i++)
			{
				Ambulance_Level_Name="Ambulance_"+i+"_Level";
				Current_Levels[i]=PlayerPrefs.GetInt(Ambulance_Level_Name,0);
			}

			// Ambulance 0 is owned from the start, so its level defaults to 1.
			Current_Levels[0]=PlayerPrefs.GetInt("Ambulance_0_Level",1);



			Total_Coins=	PlayerPrefs.GetInt("Total_Coins",0);

			// Draws the saved coin total into the five digit meshes.
			Calculate_Total_Coins();

			Current_Cost=0;

				
				

	}

	public virtual  void Init()
	{


		Name_Status="IN";
		Set_All_Velues();
		Set_Bars();
		Ambulance_Name.GetComponent<MeshFilter>().mesh=Name_Texture[Current_Ambulance];
		// Spawned copies are not tracked here; their removal relies on Destroy_Current.
		Instantiate(Ambulance[Current_Ambulance],Instantiation_Point.position,Instantiation_Point.rotation);

		Ambulance[Current_Ambulance].GetComponent<Object_Rotate>().enabled = false;
		Allowed=0;
		// Arrow taps stay blocked until Enable_Rotation runs half a second later.
		Invoke("Enable_Rotation",0.5f);

	}

	public virtual  void Enable_Arrows()
	{
		Arrows.SetActive(true);
		Allowed=1;
	}
	

	public virtual  void Visible_Lock()
	{


		
		// Locked when the shown level is above the owned one, or when nothing is owned yet.
		if(Showing_Level>Current_Level ||Current_Level==0)
		{
			Final_Select.SetActive(false);
			Image_Lock.SetActive(true);
		}
		else if(Showing_Level==Current_Level)
		{
			
			// The shown level is the owned one, so the select button appears and the price display
			// is hidden.
			Final_Select.SetActive(true);
			Image_Lock.SetActive(false);

			Clear_Values();
		}
		
		else if(Showing_Level<Current_Level)
		{
		// Levels below the owned one show neither the lock nor the select button.
		Final_Select.SetActive(false);
			Image_Lock.SetActive(false);
			Clear_Values();
		}
	}
				
				



	// Update is called once per frame
	public virtual  void Update () {
	

		// Only the first touch is read; its screen point is cast into the scene and the hit
		// collider's tag picks the action.
		if(Input.touchCount>0)
		{
			x=Input.GetTouch(0).position.x;
			y=Input.GetTouch(0).position.y;
			Ray ray = Camera.main.ScreenPointToRay(new Vector3(x, y,0));
			if(Physics.Raycast(ray,out H))
			{
				// Touch start only swaps an arrow to its hover texture; the actions run on touch
				// end.
				if(Input.GetTouch(0).phase == TouchPhase.Began)
				{
					if(H.collider.gameObject.tag=="Touch_Left")
						Arrow_Left	.renderer.material.mainTexture= Tex_Arrow_Hover;
					else if(H.collider.gameObject.tag=="Touch_Right")
						Arrow_Right	.renderer.material.mainTexture= Tex_Arrow_Hover;
					}
				if(Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					if(H.collider.gameObject.tag=="Touch_Left" &&  Allowed==1)
					{

						Arrow_Left	.renderer.material.mainTexture= Tex_Arrow_Normal;

						// Flags the current copy for removal and hides the controls;
						// Previous_Ambulance runs 0.5 s later, giving Destroy_ME's Update time to
						// see the flag before it is cleared.
						Destroy_Current=1;
						Ambulance_Rotate=0;

						Allowed=0;
						Arrows.SetActive(false);
						Final_Select.SetActive(false);
						Image_Lock.SetActive(false);
						Invoke("Previous_Ambulance",0.5f);
						Name_Status="OUT";
						
						
					}
					else if(H.collider.gameObject.tag=="Touch_Right" && Allowed==1)
					{			Arrow_Right	.renderer.material.mainTexture= Tex_Arrow_Normal;
						Destroy_Current=1;
						Ambulance_Rotate=0;
						
						Allowed=0;
						
							Arrows.SetActive(false);	Final_Select.SetActive(false);
						Image_Lock.SetActive(false);
						
						Invoke("Next_Ambulance",0.5f);
						Name_Status="OUT";

					}

					else if(H.collider.gameObject.tag=="Final")
					{


						PlayerPrefs.SetInt("Current_Ambulance",Current_Ambulance);
						PlayerPrefs.Save();
						Plane_Coins_Info.SetActive(true);

					}

					else if(H.collider.gameObject.tag=="Next_Level")
					{

						Calculate_Next();
						
					}

					else if(H.collider.gameObject.tag=="Buy")
					{
						Buy_Upgrade();
						
					}

					else if(H.collider.gameObject.tag=="Previous_Level")
					{
						Calculate_Previous();
						
					}

					else if(H.collider.gameObject.tag=="Main_Menu")
					{
						Loading_Obj.SetActive(true);
						// Scenes are loaded by build index.
						Application.LoadLevel(7);
						
						
					}
					
					else if(H.collider.gameObject.tag=="Store")
					{
						Loading_Obj.SetActive(true);
						Application.LoadLevel(6);
						
						
					}

					else if(H.collider.gameObject.tag=="Tips_Bonus")
					{Plane_Coins_Info.SetActive(false);
						Loading_Obj.SetActive(true);
						// Loads the scene whose index was saved under Current_Level.
						Application.LoadLevel(CL);
						
						
					}



				}
				
				
				
			}
			
			
		}


		// Moves at Name_Speed units per second and stops once past the 3 or 7.5 limit, so it can
		// overshoot by up to one frame's step.
		if(Name_Status=="IN")
		{
			if(Ambulance_Name.transform.localPosition.y>3)
			{Ambulance_Name.transform.localPosition=new Vector3(Ambulance_Name.transform.localPosition.x,Ambulance_Name.transform.localPosition.y-Name_Speed*Time.deltaTime,Ambulance_Name.transform.localPosition.z);

			}
		
		
		}
		else if(Name_Status=="OUT")
		{
			if(Ambulance_Name.transform.localPosition.y<7.5f)
			{Ambulance_Name.transform.localPosition=new Vector3(Ambulance_Name.transform.localPosition.x,Ambulance_Name.transform.localPosition.y+Name_Speed*Time.deltaTime,Ambulance_Name.transform.localPosition.z);

			}

			

		}


	}
	
	public virtual  void Next_Ambulance()
	{	Clear_Values();
		// Cleared before spawning so the new copy is not destroyed by the flag.
		Destroy_Current=0;
		// Wraps around: with four prefabs, index 3 goes to 0.
		if(Current_Ambulance==Ambulance.Length-1)
			Current_Ambulance=0;
		else
			Current_Ambulance++;
		
		Ambulance_Name.GetComponent<MeshFilter>().mesh=Name_Texture[Current_Ambulance];
		Instantiate(Ambulance[Current_Ambulance],Instantiation_Point.position,Instantiation_Point.rotation);
		
		

		Ambulance[Current_Ambulance].GetComponent<Object_Rotate>().enabled = false;
		Ambulance_Rotate=0;
		// Resets Showing_Level to the new vehicle's owned level before Show_Price reads it; bars
		// update after 0.5 s and the name slides in after 1 s.
		Set_All_Velues();
		Invoke("Set_Bars",0.5f);
		Invoke("Enable_Rotation",0.5f);
		Invoke("Make_IN",1);
		Show_Price();
		
	}



	/// <summary>
	/// Pushes the current vehicle's three price displays to Pos_Out's depth, keeping x and y; it
	/// runs before the index changes, so it hides the outgoing vehicle's prices.
	/// </summary>
	public virtual  void Clear_Values()
	{
		Level_1_Price[Current_Ambulance].localPosition=new Vector3(Level_1_Price[Current_Ambulance].localPosition.x,Level_1_Price[Current_Ambulance].localPosition.y,Pos_Out.localPosition.z);
	
		Level_2_Price[Current_Ambulance].localPosition=new Vector3(Level_2_Price[Current_Ambulance].localPosition.x,Level_2_Price[Current_Ambulance].localPosition.y,Pos_Out.localPosition.z);
		
		Level_3_Price[Current_Ambulance].localPosition=new Vector3(Level_3_Price[Current_Ambulance].localPosition.x,Level_3_Price[Current_Ambulance].localPosition.y,Pos_Out.localPosition.z);
		
		
	}

public virtual  void Make_IN()
	{
				Name_Status="IN";


	}

	
	public virtual  void Previous_Ambulance()
	{Clear_Values();
	Destroy_Current=0;
		// With four prefabs, index 0 wraps to 3.
		if(Current_Ambulance==0)
			Current_Ambulance=Ambulance.Length-1;
		else
			Current_Ambulance--;
		
		Ambulance_Name.GetComponent<MeshFilter>().mesh=Name_Texture[Current_Ambulance];
		Instantiate(Ambulance[Current_Ambulance],Instantiation_Point.position,Instantiation_Point.rotation);
		
		

		Ambulance[Current_Ambulance].GetComponent<Object_Rotate>().enabled = false;
		Ambulance_Rotate=0;
		Set_All_Velues();
		Invoke("Set_Bars",0.5f);
		Invoke("Enable_Rotation",0.5f);
		Invoke("Make_IN",1);
		Show_Price();
		
	}

	public virtual  void Disable_Rotation()
	{

		Rotating_Base.GetComponent<Object_Rotate>().enabled=false;
	}

	public virtual  void Enable_Rotation()
	{
		
		// Besides starting the base's rotation, this reopens arrow input and sets the flag
		// Destroy_ME uses to spin its object.
		Rotating_Base.GetComponent<Object_Rotate>().enabled=true;
		Ambulance_Rotate=1;
		Allowed=1;
		Arrows.SetActive(true);
		
	}


	public virtual  void Set_All_Velues()
	{
	
		// Deferred 1.3 s, after the 0.5 s spawn and rotation steps.
		Invoke("Visible_Lock",1.3f);

		Current_Level=Current_Levels[Current_Ambulance];
		Showing_Level=Current_Level;

		// Level 0 has no text of its own and shows the level 1 mesh.
		if(Showing_Level==0)
		{Level_Text.GetComponent<MeshFilter>().mesh=Level_Texts[1];
		}
		else
		{
		Level_Text.GetComponent<MeshFilter>().mesh=Level_Texts[Showing_Level];
		}


	}

	public virtual  void Set_Bars()
	{

		if(Showing_Level<=1)
		{Level_Text.GetComponent<MeshFilter>().mesh=Level_Texts[1];
		}
		else
		{
		Level_Text.GetComponent<MeshFilter>().mesh=Level_Texts[Showing_Level];
		}

		// The vehicle's material gets the texture for the shown level; levels 0 and 1 share the
		// level 1 texture.
		if(Showing_Level<=1)
			Mat_Ambulance[Current_Ambulance].mainTexture=Tex_Level_1[Current_Ambulance];
		else if(Showing_Level==2)
			Mat_Ambulance[Current_Ambulance].mainTexture=Tex_Level_2[Current_Ambulance];
		else if(Showing_Level==3)
			Mat_Ambulance[Current_Ambulance].mainTexture=Tex_Level_3[Current_Ambulance];
				




		// Bars are scaled as stat/100 on z, so a stat of 75 gives a depth scale of 0.75. Levels 0
		// and 1 both show the level 1 bars and cost.
		if(Showing_Level<=1)
		{
			Bar_Engine	.localScale	=new Vector3(Bar_Engine.localScale.x,Bar_Engine.localScale.y,Value_Engine_1[Current_Ambulance]/100);
			Bar_Power	.localScale	=new Vector3(Bar_Power.localScale.x,Bar_Power.localScale.y,Value_Power_1[Current_Ambulance]/100);
			Bar_Milage	.localScale	=new Vector3(Bar_Milage.localScale.x,Bar_Milage.localScale.y,Value_Milage_1[Current_Ambulance]/100);

			// The level 1 cost also applies at level 0, so buying from 0 charges it.
			Current_Cost=Level_1_Cost[Current_Ambulance];
			
		}
		else if(Showing_Level==2)
		{
			Bar_Engine	.localScale	=new Vector3(Bar_Engine.localScale.x,Bar_Engine.localScale.y,Value_Engine_2[Current_Ambulance]/100);
			Bar_Power	.localScale	=new Vector3(Bar_Power.localScale.x,Bar_Power.localScale.y,Value_Power_2[Current_Ambulance]/100);
			Bar_Milage	.localScale	=new Vector3(Bar_Milage.localScale.x,Bar_Milage.localScale.y,Value_Milage_2[Current_Ambulance]/100);
			

			Current_Cost=Level_2_Cost[Current_Ambulance];
		}
		else if(Showing_Level==3)
		{
			Bar_Engine	.localScale	=new Vector3(Bar_Engine.localScale.x,Bar_Engine.localScale.y,Value_Engine_3[Current_Ambulance]/100);
			Bar_Power	.localScale	=new Vector3(Bar_Power.localScale.x,Bar_Power.localScale.y,Value_Power_3[Current_Ambulance]/100);
			Bar_Milage	.localScale	=new Vector3(Bar_Milage.localScale.x,Bar_Milage.localScale.y,Value_Milage_3[Current_Ambulance]/100);
			
			Current_Cost=Level_3_Cost[Current_Ambulance];
		}
		


	}

	



	public virtual  void Calculate_Next()
	{
		// Capped at 3; from 0 it jumps to 2 because level 1's data is already shown at 0, so the
		// steps run 0, 2, 3, 3.
		if(Showing_Level<3)
		{
			if(Showing_Level==0)
				Showing_Level=Showing_Level+2;
			else
				Showing_Level++;

		}
		// Each of these reads the updated Showing_Level; Set_Bars also refreshes Current_Cost for
		// a following Buy_Upgrade.
		Show_Price();
		Visible_Lock();
		Set_Bars();
	}

	public virtual  void Calculate_Previous()
	{
		// Never steps below the owned level, so browsing back stops at what is already bought.
		if(Showing_Level>0 && Showing_Level >Current_Level)
			Showing_Level--;
		Show_Price();
		Visible_Lock();
		Set_Bars();
	}

	public virtual  void Show_Price()
	{
		// Moves the shown level's price to Pos_In and the others to Pos_Out; at level 3 with level
		// 3 owned, nothing moves.
		if(Showing_Level<=1)
		{
			Level_1_Price[Current_Ambulance].localPosition=Pos_In.localPosition;

			Level_2_Price[Current_Ambulance].localPosition=Pos_Out.localPosition;

			Level_3_Price[Current_Ambulance].localPosition=Pos_Out.localPosition;
						
		}
		else if(Showing_Level==2)
		{
			Level_2_Price[Current_Ambulance].localPosition=Pos_In.localPosition;
			
			Level_1_Price[Current_Ambulance].localPosition=Pos_Out.localPosition;
			
			Level_3_Price[Current_Ambulance].localPosition=Pos_Out.localPosition;
		}
		else if(Showing_Level==3 && Current_Level<3)
		{
			Level_3_Price[Current_Ambulance].localPosition=Pos_In.localPosition;

			Level_2_Price[Current_Ambulance].localPosition=Pos_Out.localPosition;
			
			Level_1_Price[Current_Ambulance].localPosition=Pos_Out.localPosition;
		}
	}

	public virtual  void Buy_Upgrade()
	{if(Showing_Level<=3)
		{
		// With 500 coins and Current_Cost 300, 200 remain and are saved and redrawn; with 200
		// coins nothing happens.
		if(Total_Coins>=Current_Cost)
		{
		Ambulance_Level_Name="Ambulance_"+Current_Ambulance+"_Level";	
		// Buying while level 0 is shown stores level 1.
		if(Showing_Level==0)
			PlayerPrefs.SetInt(Ambulance_Level_Name,1);
		else
			PlayerPrefs.SetInt(Ambulance_Level_Name,Showing_Level);

		// Reads back the value just written, so this entry matches PlayerPrefs.
		Current_Levels[Current_Ambulance]=PlayerPrefs.GetInt(Ambulance_Level_Name);
		Image_Lock.SetActive(false);
		Final_Select.SetActive(true);
		Clear_Values();
		
		Total_Coins=Total_Coins-Current_Cost;
		PlayerPrefs.SetInt("Total_Coins",Total_Coins);
		PlayerPrefs.Save();
		Calculate_Total_Coins();
		Current_Cost=0;

		Current_Level=Current_Levels[Current_Ambulance];
		}
			}
	}


		public virtual  void Calculate_Total_Coins()
	{
		
		
		// Splits the total into decimal digits by division and %10 and pads the unused high places
		// with the 0 mesh; for 4072 the places _01 to _05 show 0, 4, 0, 7, 2.
		if(Total_Coins<10)
		{
			V_TCoins_05=Total_Coins%10;
			
			
			Total_Coins_01.GetComponent<MeshFilter>().mesh=UI_Number[0];
			Total_Coins_02.GetComponent<MeshFilter>().mesh=UI_Number[0];
			Total_Coins_03.GetComponent<MeshFilter>().mesh=UI_Number[0];
			Total_Coins_04.GetComponent<MeshFilter>().mesh=UI_Number[0];
			Total_Coins_05.GetComponent<MeshFilter>().mesh=UI_Number[V_TCoins_05];
			
		}
		
		else if(Total_Coins>=10 && Total_Coins<=99)
		{
			V_TCoins_05=Total_Coins%10;
			V_TCoins_04=(Total_Coins/10)%10;
			
			Total_Coins_01.GetComponent<MeshFilter>().mesh=UI_Number[0];
			Total_Coins_02.GetComponent<MeshFilter>().mesh=UI_Number[0];
			Total_Coins_03.GetComponent<MeshFilter>().mesh=UI_Number[0];
			Total_Coins_04.GetComponent<MeshFilter>().mesh=UI_Number[V_TCoins_04];
			Total_Coins_05.GetComponent<MeshFilter>().mesh=UI_Number[V_TCoins_05];
			
		}
		
		else if(Total_Coins>99 && Total_Coins<=999)
		{
			V_TCoins_05=Total_Coins%10;
			V_TCoins_04=(Total_Coins/10)%10;
			V_TCoins_03=(Total_Coins/100)%10;
			
			Total_Coins_01.GetComponent<MeshFilter>().mesh=UI_Number[0];
			Total_Coins_02.GetComponent<MeshFilter>().mesh=UI_Number[0];
			Total_Coins_03.GetComponent<MeshFilter>().mesh=UI_Number[V_TCoins_03];
			Total_Coins_04.GetComponent<MeshFilter>().mesh=UI_Number[V_TCoins_04];
			Total_Coins_05.GetComponent<MeshFilter>().mesh=UI_Number[V_TCoins_05];
			
		}
		
		
		
		else if(Total_Coins>999 && Total_Coins<=9999)
		{
			V_TCoins_05=Total_Coins%10;
			V_TCoins_04=(Total_Coins/10)%10;
			V_TCoins_03=(Total_Coins/100)%10;
			V_TCoins_02=(Total_Coins/1000)%10;
			
			Total_Coins_01.GetComponent<MeshFilter>().mesh=UI_Number[0];
			Total_Coins_02.GetComponent<MeshFilter>().mesh=UI_Number[V_TCoins_02];
			Total_Coins_03.GetComponent<MeshFilter>().mesh=UI_Number[V_TCoins_03];
			Total_Coins_04.GetComponent<MeshFilter>().mesh=UI_Number[V_TCoins_04];
			Total_Coins_05.GetComponent<MeshFilter>().mesh=UI_Number[V_TCoins_05];
			
		}
		
		
		
		else if(Total_Coins>9999 && Total_Coins<=99999)
		{
			// Five-digit totals fill every place; totals above 99999 match no branch and leave the
			// display as it was.
			V_TCoins_05=Total_Coins%10;
			V_TCoins_04=(Total_Coins/10)%10;
			V_TCoins_03=(Total_Coins/100)%10;
			V_TCoins_02=(Total_Coins/1000)%10;
			V_TCoins_01=(Total_Coins/10000)%10;
			
			Total_Coins_01.GetComponent<MeshFilter>().mesh=UI_Number[V_TCoins_01];
			Total_Coins_02.GetComponent<MeshFilter>().mesh=UI_Number[V_TCoins_02];
			Total_Coins_03.GetComponent<MeshFilter>().mesh=UI_Number[V_TCoins_03];
			Total_Coins_04.GetComponent<MeshFilter>().mesh=UI_Number[V_TCoins_04];
			Total_Coins_05.GetComponent<MeshFilter>().mesh=UI_Number[V_TCoins_05];
			
		}

	}


		

}
