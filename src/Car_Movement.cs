/*
 * Drives the player's vehicle through a timed distance task and runs the in-level HUD, the pause
 * and settings menu and the result screen. Start finds scene objects by tag, restores saved
 * settings and progress, loads a task with Set_Task and schedules Apply_Torque, which starts a
 * chain of timed Invoke calls that begin the run. Update reads the first touch for buttons, sets
 * wheel torque and steering, and, once a run has started, draws the HUD digits and ends the task
 * by distance or by time. Task_Success adds rewards, saves them to PlayerPrefs and schedules the
 * result-screen steps. Integer flags such as Started, Showing_Score, IsPause, braking,
 * Wheels_Freeze and Move_Left carry the state between these steps.
 */
using System;
using UnityEngine;

[Serializable]
public class Car_Movement : MonoBehaviour
{
    public GameObject AdMob_Full_Ads;

    /// <summary>
    /// Start does not look this object up by tag, unlike the objects around it, so it must be
    /// assigned in the Inspector. The code below does not use it.
    /// </summary>
    public GameObject Petrol_Booster;

    /// <summary>
    /// Start reassigns this field and most other GameObject fields with GameObject.FindWithTag, so
    /// any Inspector value for them is replaced. If no object carries the tag, FindWithTag returns
    /// null and the first SetActive or transform access on that field throws.
    /// </summary>
    public GameObject Button_Retry;

    public GameObject Help_Obj;

    public GameObject Petrol_Whole;

    public GameObject Daily_Task_Object;

    public GameObject Button_Next_Task;

    public GameObject Task_Fail_Obj;

    public GameObject High_Score_Image;

    public GameObject Siren_Sound_1;

    public GameObject Siren_Sound_2;

    /// <summary>
    /// Apply_Torque plays Siren_Sound_1 only when this is exactly 1. Any other value, including the
    /// default 0, plays Siren_Sound_2.
    /// </summary>
    public int Siren_Type;

    public GameObject Mission_Completed;

    public GameObject Score_UI;

    public GameObject Mission_Started;

    public GameObject Task_Object;

    /// <summary>
    /// Start copies this from the length of TS.Distance. Set_Task goes back to task 0 when the
    /// saved count reaches it, so TS.Duration needs at least as many entries.
    /// </summary>
    public int Task_Length;

    /// <summary>
    /// Set_Task writes this as the index into TS.Distance and TS.Duration. Task_Success checks it
    /// for 0 to decide how to update Tasks_Completed.
    /// </summary>
    public int Current_Task;

    public GameObject UI_Speed_01;

    public GameObject UI_Speed_02;

    public GameObject UI_Speed_03;

    public GameObject UI_Distance_01;

    public GameObject UI_Distance_02;

    public GameObject UI_Distance_03;

    public GameObject UI_Time_01;

    public GameObject UI_Time_02;

    public GameObject UI_Time_03;

    public GameObject UI_Coin_01;

    public GameObject UI_Coin_02;

    public GameObject UI_Coin_03;

    /// <summary>
    /// Index d holds the mesh drawn for digit d. Every digit display indexes it with a value from 0
    /// to 9, so it needs ten meshes in digit order.
    /// </summary>
    public Mesh[] UI_Number;

    /// <summary>
    /// Result-screen digits for the run's summed distance, from the thousands place (00) down to
    /// the units place (03).
    /// </summary>
    public GameObject Score_Score_00;

    public GameObject Score_Score_01;

    public GameObject Score_Score_02;

    public GameObject Score_Score_03;

    /// <summary>
    /// Six result-screen digits for the lifetime distance in this environment, from the most
    /// significant place (01) down to the units place (06).
    /// </summary>
    public GameObject Score_TDistance_01;

    public GameObject Score_TDistance_02;

    public GameObject Score_TDistance_03;

    public GameObject Score_TDistance_04;

    public GameObject Score_TDistance_05;

    public GameObject Score_TDistance_06;

    /// <summary>
    /// Five result-screen digits for the lifetime coin total, from the ten-thousands place (01)
    /// down to the units place (05).
    /// </summary>
    public GameObject Score_TCoins_01;

    public GameObject Score_TCoins_02;

    public GameObject Score_TCoins_03;

    public GameObject Score_TCoins_04;

    public GameObject Score_TCoins_05;

    /// <summary>
    /// Two result-screen digits for Near_Miss: tens (01) and units (02).
    /// </summary>
    public GameObject Score_NM_01;

    public GameObject Score_NM_02;

    /// <summary>
    /// Five result-screen digits for High_Score, from the ten-thousands place (01) down to the
    /// units place (05).
    /// </summary>
    public GameObject Score_HScore_01;

    public GameObject Score_HScore_02;

    public GameObject Score_HScore_03;

    public GameObject Score_HScore_04;

    public GameObject Score_HScore_05;

    /// <summary>
    /// Three result-screen digits for the coins collected in the last task: hundreds, tens and
    /// units.
    /// </summary>
    public GameObject Score_Coins_01;

    public GameObject Score_Coins_02;

    public GameObject Score_Coins_03;

    public GameObject Loading_Object;

    /// <summary>
    /// Start and Set_Default reset this to 0. Task_Success saves it as "SS_Near_Miss", and
    /// Calculate_Values shows it on the result screen.
    /// </summary>
    public int Near_Miss;

    public GameObject Traffic_Object;

    public GameObject PopUp_Start;

    public GameObject Task_Completed;

    public GameObject UI;

    public GameObject Cam_GUI;

    public GameObject[] Vehicles;

    public GameObject Pause_Obj;

    public GameObject Horn_Obj;

    public GameObject Pause_Button;

    public WheelCollider Collider_FL;

    public WheelCollider Collider_FR;

    public WheelCollider Collider_RL;

    public WheelCollider Collider_RR;

    public GameObject Wheel_FL;

    public GameObject Wheel_FR;

    public GameObject Wheel_RL;

    public GameObject Wheel_RR;

    public GameObject Wheel_FL_Whole;

    public GameObject Wheel_FR_Whole;

    public GameObject Head_Lights_Beam;

    public GameObject Horn_Sound;

    /// <summary>
    /// In motion mode the accelerometer x value is multiplied by this to give the steer angle. In
    /// touch mode it is the full steer angle, applied left or right.
    /// </summary>
    public float Turn;

    public int Turn_Smooth;

    /// <summary>
    /// Start holds this at 0 so the car cannot drive before Apply_Torque. The configured value
    /// waits in Set_Torque until then.
    /// </summary>
    public int Torque;

    public int Brake_Torque;

    /// <summary>
    /// Update applies motor torque only while the truncated speed is below this value. At or above
    /// it, the motor torque is zeroed and the car coasts.
    /// </summary>
    public int Max_Speed;

    public GameObject Tail_L;

    public GameObject Tail_R;

    public GameObject Indicator_L;

    public GameObject Indicator_R;

    public Material Mat_ON;

    public Material Mat_OFF;

    public Material Mat_Indicator_ON;

    public Material Mat_Indicator_OFF;

    public GameObject Smoke_RL;

    public GameObject Smoke_RR;

    public int Smoke_Emission;

    /// <summary>
    /// Distance is measured along z from this object. Start, Enable_Camera and Set_Default move it
    /// to the car's current position, and each move restarts the distance count.
    /// </summary>
    public GameObject Origin;

    /// <summary>
    /// This field is static, so every Car_Movement instance and any other class read and write the
    /// same value. Update rewrites it on every frame that is not paused.
    /// </summary>
    [NonSerialized] public static float Speed;

    public int Speed_Show;

    public int Allow_Left;

    public int Allow_Right;

    public GameObject Obj1;

    /// <summary>
    /// Update clears Horn at the top of every frame and sets it to 1 only while the first touch
    /// rests on the horn button.
    /// </summary>
    public Ambulance_Horn_Warn Script;

    private int V_Score_00;

    private int V_Score_01;

    private int V_Score_02;

    private int V_Score_03;

    private int V_TDistance_01;

    private int V_TDistance_02;

    private int V_TDistance_03;

    private int V_TDistance_04;

    private int V_TDistance_05;

    private int V_TDistance_06;

    private int V_TCoins_01;

    private int V_TCoins_02;

    private int V_TCoins_03;

    private int V_TCoins_04;

    private int V_TCoins_05;

    private int V_NM_01;

    private int V_NM_02;

    private int V_HScore_01;

    private int V_HScore_02;

    private int V_HScore_03;

    private int V_HScore_04;

    private int V_HScore_05;

    private int V_Coins_01;

    private int V_Coins_02;

    private int V_Coins_03;

    public float Petrol;

    public int Petrol_Show;

    public float Consumption;

    public GameObject Petrol_Vertical;

    public GameObject Petrol_Horizontal;

    public GameObject Petrol_BG;

    public GameObject Text_Out_Fuel;

    public Respawn_On_Collision S;

    /// <summary>
    /// Either "Motion" or "Touch". Start and the steering code treat any value other than "Motion"
    /// as touch mode. The Button_Control toggle saves it under the "Input_Status" key.
    /// </summary>
    public string Input_Status;

    public GameObject Button_Touch_Left;

    public GameObject Button_Touch_Right;

    public int Have_Booster;

    /// <summary>
    /// Set_Task copies this from TS.Distance. Update ends the task with Task_Success once the
    /// whole-metre distance reaches it.
    /// </summary>
    public int Task_Distance;

    /// <summary>
    /// Set_Task sets this to the table duration plus 10. Update fails the task once the
    /// whole-second timer goes above it.
    /// </summary>
    public int Task_Time;

    private int Speed_Digit_1;

    private int Speed_Digit_2;

    private int Speed_Digit_3;

    private int Time_Digit_1;

    private int Time_Digit_2;

    private int Time_Digit_3;

    private int Distance_Digit_1;

    private int Distance_Digit_2;

    private int Distance_Digit_3;

    private int Coin_Digit_1;

    private int Coin_Digit_2;

    private int Coin_Digit_3;

    public GameObject Coin_Collider_Obj;

    public Coin_Collection Coin_Script;

    public GameObject Button_Close;

    public GameObject Settings_Menu_Object;

    public GameObject Button_Resume;

    public GameObject Button_Home;

    public GameObject Button_Settings;

    public GameObject Button_Exit;

    public GameObject Button_Music;

    public GameObject Button_Sound;

    public GameObject Button_Controls;

    public GameObject Button_Data_Sound;

    public GameObject Button_Data_Music;

    public GameObject Button_Data_Controls;

    public Texture Tex_Button_Resume;

    public Texture Tex_Button_Resume_Hover;

    public Texture Tex_Button_Home;

    public Texture Tex_Button_Home_Hover;

    public Texture Tex_Button_Settings;

    public Texture Tex_Button_Settings_Hover;

    public Texture Tex_Button_Exit;

    public Texture Tex_Button_Exit_Hover;

    public Texture Tex_Button;

    public Texture Tex_Button_Hover;

    public Texture Tex_Data_Music_ON;

    public Texture Tex_Data_Music_OFF;

    public Texture Tex_Data_Sound_ON;

    public Texture Tex_Data_Sound_OFF;

    public Texture Tex_Data_Controls_Motion;

    public Texture Tex_Data_Controls_Touch;

    public Texture Tex_Home;

    public Texture Tex_Home_Hover;

    /// <summary>
    /// Loaded from "Total_Coins", and Task_Success keeps it at or below 99999. That matches the
    /// five coin digits on the result screen.
    /// </summary>
    public int Total_Coins;

    /// <summary>
    /// Lifetime distance for the current environment only. It is stored under
    /// "&lt;environment&gt;_Total_Distance", so for environment 2 the key is "2_Total_Distance".
    /// </summary>
    public int Total_Distance;

    /// <summary>
    /// Best run distance for this environment. The run distance is Current_Distance, the sum of
    /// task distances completed since the scene loaded, not a single task's distance.
    /// </summary>
    public int High_Score;

    /// <summary>
    /// Read from the "Current_Level" key, 1 if it is missing. It is both the prefix of the
    /// per-environment save keys and the scene index that the Restart button reloads.
    /// </summary>
    public int Current_Environment;

    private float x;

    private float y;

    /// <summary>
    /// The last hit from the raycast under the first touch. Update reads its collider's tag to
    /// decide which button was touched.
    /// </summary>
    private RaycastHit h;

    private float steer;

    /// <summary>
    /// While this is 1, Update zeroes motor torque on the rear wheels and applies Brake_Torque.
    /// Task_Success and a failed task set it to 1, and Set_Default sets it back to 0.
    /// </summary>
    private int braking;

    private int Skid_Braking;

    private float miles;

    [NonSerialized] public static int Miles_Show;

    /// <summary>
    /// Builds up Time.deltaTime, which follows Time.timeScale. The timer stops while the game is
    /// paused (scale 0) and runs at a tenth of real speed while help is shown (scale 0.1).
    /// </summary>
    private float Seconds;

    private int Seconds_Int;

    private int Indicate;

    private float T_Indicate;

    public float Gradual_Turn;

    private int Turning_Left;

    private int Turning_Right;

    private int n;

    private int i;

    /// <summary>
    /// Holds the configured Torque while Start keeps Torque at 0. Apply_Torque copies it back.
    /// </summary>
    private int Set_Torque;

    private float Petrol_Scale;

    private int Input_Touch_Right;

    private int Input_Touch_Left;

    private int z;

    private BoxCollider Traffic_BC;

    private int Max_Speed_old;

    public int Score_Shown;

    /// <summary>
    /// Adds each completed task's Task_Distance for as long as the scene stays loaded. Set_Default
    /// does not clear it, so the high score and the session bonus bands in Task_Success see the
    /// running sum.
    /// </summary>
    public int Current_Distance;

    private int Auto_Brakes;

    /// <summary>
    /// Show_Mission_Started sets this to 1, and nothing in this file sets it back. After the first
    /// task, the HUD and timer restart as soon as Set_Default clears Showing_Score.
    /// </summary>
    private int Started;

    public int Tasks_Completed;

    public int IsHighScore;

    private int Sound_Status;

    /// <summary>
    /// While this is 1, Update skips the torque and steering block, so the wheels keep the values
    /// they had when Pause_Game ran.
    /// </summary>
    private int IsPause;

    private Tasks_Calculation TS;

    /// <summary>
    /// Set to 1 when a task succeeds or fails. It stops the HUD update and the end checks in
    /// Update, so Task_Success or the failure branch runs only once per task.
    /// </summary>
    private int Showing_Score;

    public int Petrol_Level;

    public int Current_Coins;

    /// <summary>
    /// A value of 1 means the daily coin goal is still open. Task_Success closes it by saving 0
    /// once Current_Coins reaches Daily_Task_Coins.
    /// </summary>
    public int Daily_Task_Status;

    public int Daily_Task_Coins;

    public int Daily_Task_Number;

    private float T_Petrol;

    /// <summary>
    /// Start sets this to 1, so the Enable_Camera call about 5 seconds into the first run leaves
    /// traffic disabled. Show_Help turns traffic on itself, and Hide_Help sets this flag back to 0.
    /// </summary>
    private int Showing_Help;

    /// <summary>
    /// Makes sure Make_ON schedules the help overlay only once per scene load, even though every
    /// task start calls Make_ON.
    /// </summary>
    private int Help_Shown;

    /// <summary>
    /// Task_Success sets this to 1 to force the rear brakes. Move_Left_Gradually clears it 0.6
    /// seconds later. The brakes still hold after that because braking stays 1 until Set_Default.
    /// </summary>
    private int Wheels_Freeze;

    public BoxCollider BC;

    /// <summary>
    /// When this is 1, the steering code ignores the player and steers by -Gradual_Turn.
    /// Move_Left_Gradually sets it, and Set_Default clears it.
    /// </summary>
    private int Move_Left;

    public Car_Movement()
    {
    }

    /// <summary>
    /// The order matters: the tag lookups must run before any use of those fields, TS must be
    /// fetched before Task_Length and Set_Task read it, and Tasks_Completed must be loaded before
    /// Set_Task runs.
    /// </summary>
    public virtual void Start()
    {
        AdMob_Full_Ads.SetActive(false);
        Move_Left = 0;
        Showing_Help = 1;
        Current_Coins = 0;
        // Loads the daily-goal state. A missing key gives status 0 (closed) and 0 for both the
        // coin target and the task number.
        Daily_Task_Status = PlayerPrefs.GetInt("Daily_Task_Status", 0);
        Daily_Task_Number = PlayerPrefs.GetInt("Daily_Task_Number", 0);
        Daily_Task_Coins = PlayerPrefs.GetInt("Daily_Task_Coins", 0);
        Showing_Score = 0;
        IsPause = 0;
        // GetInt returns 0 for a missing key, so sound starts muted until a value of 1 has been
        // saved.
        if (PlayerPrefs.GetInt("Sound_Status") == 1)
        {
            Sound_Status = 1;
            AudioListener.volume = 1f;
        }
        else
        {
            Sound_Status = 0;
            AudioListener.volume = 0f;
        }

        n = 0;
        // Traffic vehicles start out non-kinematic, the same state that the Resume button restores
        // after Pause_Game froze them.
        for (; n < Vehicles.Length; n++)
            Vehicles[n].rigidbody.isKinematic = false;
        Started = 0;
        Auto_Brakes = 0;
        Current_Distance = 0;
        // Moves the car to a fixed start point before Origin is aligned with it further down.
        transform.position = new Vector3(0f, 0.6062f, 13f);
        rigidbody.isKinematic = false;
        Button_Retry = GameObject.FindWithTag("Restart");
        Help_Obj = GameObject.FindWithTag("Help_Obj");
        Petrol_Whole = GameObject.FindWithTag("Petrol_Whole");
        Daily_Task_Object = GameObject.FindWithTag("Daily_Task_Object");
        Task_Fail_Obj = GameObject.FindWithTag("Task_Fail");
        Button_Next_Task = GameObject.FindWithTag("Next_Task");
        Task_Object = GameObject.FindWithTag("Tasks_Handler");
        Text_Out_Fuel = GameObject.FindWithTag("Text_Out_Fuel");
        Score_UI = GameObject.FindWithTag("Score_UI");
        Score_Score_00 = GameObject.FindWithTag("Score_Score_0");
        Score_Score_01 = GameObject.FindWithTag("Score_Score_1");
        Score_Score_02 = GameObject.FindWithTag("Score_Score_2");
        Score_Score_03 = GameObject.FindWithTag("Score_Score_3");
        Score_TDistance_01 = GameObject.FindWithTag("Score_TDistance_1");
        Score_TDistance_02 = GameObject.FindWithTag("Score_TDistance_2");
        Score_TDistance_03 = GameObject.FindWithTag("Score_TDistance_3");
        Score_TDistance_04 = GameObject.FindWithTag("Score_TDistance_4");
        Score_TDistance_05 = GameObject.FindWithTag("Score_TDistance_5");
        Score_TDistance_06 = GameObject.FindWithTag("Score_TDistance_6");
        Score_TCoins_01 = GameObject.FindWithTag("Score_TCoins_1");
        Score_TCoins_02 = GameObject.FindWithTag("Score_TCoins_2");
        Score_TCoins_03 = GameObject.FindWithTag("Score_TCoins_3");
        Score_TCoins_04 = GameObject.FindWithTag("Score_TCoins_4");
        Score_TCoins_05 = GameObject.FindWithTag("Score_TCoins_5");
        Score_NM_01 = GameObject.FindWithTag("Score_NM_1");
        Score_NM_02 = GameObject.FindWithTag("Score_NM_2");
        Score_HScore_01 = GameObject.FindWithTag("Score_HScore_1");
        Score_HScore_02 = GameObject.FindWithTag("Score_HScore_2");
        Score_HScore_03 = GameObject.FindWithTag("Score_HScore_3");
        Score_HScore_04 = GameObject.FindWithTag("Score_HScore_4");
        Score_HScore_05 = GameObject.FindWithTag("Score_HScore_5");
        Score_Coins_01 = GameObject.FindWithTag("Score_Coins_1");
        Score_Coins_02 = GameObject.FindWithTag("Score_Coins_2");
        Score_Coins_03 = GameObject.FindWithTag("Score_Coins_3");
        PopUp_Start = GameObject.FindWithTag("Task_Popup");
        Task_Completed = GameObject.FindWithTag("Task_Success_Plane");
        UI = GameObject.FindWithTag("UI");
        Pause_Obj = GameObject.FindWithTag("Pause_Object");
        Horn_Obj = GameObject.FindWithTag("Horn_Light");
        Pause_Button = GameObject.FindWithTag("Pause");
        Obj1 = GameObject.FindWithTag("Ambulance_Warn");
        Petrol_Vertical = GameObject.FindWithTag("Petrol_Vertical");
        Petrol_Horizontal = GameObject.FindWithTag("Petrol_Horizontal");
        Petrol_BG = GameObject.FindWithTag("Petrol_BG");
        Button_Touch_Left = GameObject.FindWithTag("Touch_Left");
        Button_Touch_Right = GameObject.FindWithTag("Touch_Right");
        Cam_GUI = GameObject.FindWithTag("Cam_UI");
        Traffic_Object = GameObject.FindWithTag("Traffic_Object");
        Origin = GameObject.FindWithTag("Origin");
        Horn_Sound = GameObject.FindWithTag("Horn_Sound");
        Coin_Collider_Obj = GameObject.FindWithTag("Coin_Object");
        Settings_Menu_Object = GameObject.FindWithTag("Settings_Object");
        Button_Resume = GameObject.FindWithTag("Resume");
        Button_Home = GameObject.FindWithTag("Main_Menu");
        Button_Settings = GameObject.FindWithTag("Button_Settings");
        Button_Exit = GameObject.FindWithTag("Exit");
        Button_Music = GameObject.FindWithTag("Button_Music");
        Button_Sound = GameObject.FindWithTag("Button_Sound");
        Button_Controls = GameObject.FindWithTag("Button_Control");
        Button_Data_Sound = GameObject.FindWithTag("Data_Sound");
        Button_Data_Music = GameObject.FindWithTag("Data_Music");
        Button_Data_Controls = GameObject.FindWithTag("Data_Control");
        Button_Close = GameObject.FindWithTag("Button_Close");
        Loading_Object = GameObject.FindWithTag("Loading_Object");
        Mission_Started = GameObject.FindWithTag("Mission_Started");
        Mission_Completed = GameObject.FindWithTag("Mission_Completed");
        UI_Speed_01 = GameObject.FindWithTag("UI_Speed_1");
        UI_Speed_02 = GameObject.FindWithTag("UI_Speed_2");
        UI_Speed_03 = GameObject.FindWithTag("UI_Speed_3");
        UI_Distance_01 = GameObject.FindWithTag("UI_Distance_1");
        UI_Distance_02 = GameObject.FindWithTag("UI_Distance_2");
        UI_Distance_03 = GameObject.FindWithTag("UI_Distance_3");
        UI_Coin_01 = GameObject.FindWithTag("UI_Coins_1");
        UI_Coin_02 = GameObject.FindWithTag("UI_Coins_2");
        UI_Coin_03 = GameObject.FindWithTag("UI_Coins_3");
        UI_Time_01 = GameObject.FindWithTag("UI_Time_1");
        UI_Time_02 = GameObject.FindWithTag("UI_Time_2");
        UI_Time_03 = GameObject.FindWithTag("UI_Time_3");
        Siren_Sound_1 = GameObject.FindWithTag("Siren_1");
        Siren_Sound_2 = GameObject.FindWithTag("Siren_2");
        High_Score_Image = GameObject.FindWithTag("High_Score_Object");
        Near_Miss = 0;
        Time.timeScale = 1f;
        Help_Shown = 0;
        // Stores the starting Max_Speed in Max_Speed_old.
        Max_Speed_old = Max_Speed;
        TS = (Tasks_Calculation) Task_Object.GetComponent(typeof(Tasks_Calculation));
        Coin_Script = (Coin_Collection) Coin_Collider_Obj.GetComponent(typeof(Coin_Collection));
        Task_Length = TS.Distance.Length;
        miles = 0f;
        steer = 0f;
        Allow_Left = 1;
        Allow_Right = 1;
        Skid_Braking = 0;
        braking = 0;
        Indicate = 0;
        Turning_Left = 0;
        Turning_Right = 0;
        Score_Shown = 0;
        Input_Touch_Right = 0;
        Input_Touch_Left = 0;
        Have_Booster = 0;
        // With no saved choice, the game starts in motion (accelerometer) steering and the touch
        // buttons are hidden.
        Input_Status = PlayerPrefs.GetString("Input_Status", "Motion");
        if (Input_Status == "Motion")
        {
            Button_Touch_Left.SetActive(false);
            Button_Touch_Right.SetActive(false);
            Button_Data_Controls.renderer.material.mainTexture = Tex_Data_Controls_Motion;
        }
        else
        {
            Button_Touch_Left.SetActive(true);
            Button_Touch_Right.SetActive(true);
            Button_Data_Controls.renderer.material.mainTexture = Tex_Data_Controls_Touch;
        }

        // Takes the configured torque and holds Torque at 0, then calls Apply_Torque one scaled
        // second later, so the car cannot drive until the task popup has appeared.
        Set_Torque = Torque;
        Torque = 0;
        Invoke("Apply_Torque", 1f);
        Time.timeScale = 1f;
        Help_Obj.SetActive(false);
        Horn_Obj.SetActive(true);
        Pause_Button.SetActive(true);
        S = (Respawn_On_Collision) gameObject.GetComponent(typeof(Respawn_On_Collision));
        Script = (Ambulance_Horn_Warn) Obj1.GetComponent(typeof(Ambulance_Horn_Warn));
        // Lines up the distance origin with the start position set above, so the distance begins
        // at 0.
        Origin.transform.position = gameObject.transform.position;
        Settings_Menu_Object.SetActive(false);
        Pause_Obj.SetActive(false);
        ((Traffic_Management) Traffic_Object.GetComponent(typeof(Traffic_Management))).enabled = false;
        Task_Completed.SetActive(false);
        UI.SetActive(false);
        Text_Out_Fuel.SetActive(false);
        Loading_Object.SetActive(false);
        Task_Fail_Obj.SetActive(false);
        Daily_Task_Object.SetActive(false);
        Total_Coins = PlayerPrefs.GetInt("Total_Coins", 0);
        // The environment number picks which per-environment progress keys are loaded next.
        Current_Environment = PlayerPrefs.GetInt("Current_Level", 1);
        Total_Distance = PlayerPrefs.GetInt(Current_Environment + "_Total_Distance", 0);
        High_Score = PlayerPrefs.GetInt(Current_Environment + "_High_Score", 0);
        Tasks_Completed = PlayerPrefs.GetInt(Current_Environment + "_Tasks_Completed", 0);
        // The task is chosen from Tasks_Completed, so this call must stay after the saved count is
        // loaded.
        Set_Task();
        Petrol_Level = PlayerPrefs.GetInt("Petrol_Level", 0);
        // BC is the car's own BoxCollider. Set_Default and Task_Success switch its isTrigger flag
        // through both BC and a fresh GetComponent call.
        BC = (BoxCollider) gameObject.GetComponent(typeof(BoxCollider));
    }

    /// <summary>
    /// Loads the task whose index is the saved tasks-completed count and draws it on the task
    /// popup. Start and the Next_Task button both use it.
    /// </summary>
    public virtual void Set_Task()
    {
        // The saved tasks-completed count doubles as the index of the next task; once it reaches
        // the length of the Distance and Duration arrays, the tasks start over at the first one.
        // The allowed time gets 10 extra seconds over the table value.
        Current_Task = Tasks_Completed;
        if (Current_Task >= Task_Length)
            Current_Task = 0;
        Task_Distance = TS.Distance[Current_Task];
        Task_Time = TS.Duration[Current_Task] + 10;
        // Tasks_Calculation keeps its own distance and time fields. They are set to the same
        // values as this class's fields before Calculate_Task runs, so the popup and Update agree
        // on the goal.
        TS.Task_Distance = TS.Distance[Current_Task];
        TS.Task_Time = TS.Duration[Current_Task] + 10;
        TS.Calculate_Task();
    }

    /// <summary>
    /// Each frame: the buttons under the first touch, then driving and steering while not paused,
    /// then the task's progress, HUD digits and its end by distance or by time.
    /// </summary>
    public virtual void Update()
    {
        // Reset on every frame, so the horn and touch steering last only while a finger is
        // actually held on the button.
        Script.Horn = 0;
        Input_Touch_Left = 0;
        Input_Touch_Right = 0;
        // Only the first touch is read. Other fingers and mouse input are ignored by this menu and
        // steering logic.
        if (Input.touchCount > 0)
        {
            x = Input.GetTouch(0).position.x;
            y = Input.GetTouch(0).position.y;
            Ray ray = Camera.main.ScreenPointToRay(new Vector3(x, y, 0));
            // The buttons are scene objects with colliders, seen through Camera.main. The first
            // collider hit decides the button by its tag, so an object in front of a button blocks
            // it.
            if (Physics.Raycast(ray, out h))
            {
                // The horn and the touch steering act while the finger is held; the other buttons
                // act when it is lifted over them.
                if (Input.GetTouch(0).phase != TouchPhase.Ended && Input.GetTouch(0).phase != TouchPhase.Canceled)
                {
                    if (h.collider.gameObject.tag == "Horn_Light")
                    {
                        Script.Horn = 1;
                        if (!Horn_Sound.audio.isPlaying)
                            Horn_Sound.audio.Play();
                    }
                    else if (h.collider.gameObject.tag == "Touch_Left")
                        Input_Touch_Left = 1;
                    else if (h.collider.gameObject.tag == "Touch_Right")
                        Input_Touch_Right = 1;
                }
                // Buttons act only on TouchPhase.Ended. A touch that ends as Canceled triggers
                // none of them.
                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    if (h.collider.gameObject.tag == "Pause")
                        Pause_Game();
                    else if (h.collider.gameObject.tag == "Resume")
                    {
                        // Undoes Pause_Game step by step: restores the time scale, closes the
                        // pause and settings panels, shows the HUD and unfreezes the car and
                        // traffic bodies.
                        IsPause = 0;
                        Time.timeScale = 1f;
                        Pause_Obj.SetActive(false);
                        Settings_Menu_Object.SetActive(false);
                        UI.SetActive(true);
                        rigidbody.isKinematic = false;
                        n = 0;
                        for (; n < Vehicles.Length; n++)
                            Vehicles[n].rigidbody.isKinematic = false;
                        Horn_Obj.SetActive(true);
                        Pause_Button.SetActive(true);
                    }
                    else if (h.collider.gameObject.tag == "Button_Settings")
                        Settings_Menu_Object.SetActive(true);
                    else if (h.collider.gameObject.tag == "Button_Close")
                        Settings_Menu_Object.SetActive(false);
                    else if (h.collider.gameObject.tag == "Button_Music")
                    {
                        // As in Menu_Main, the saved setting is the current state.
                        if (PlayerPrefs.GetInt("Music_Status") == 1)
                        {
                            // Only the saved "Music_Status" value and the icon change here. This
                            // method starts or stops no music.
                            Button_Data_Music.renderer.material.mainTexture = Tex_Data_Music_OFF;
                            PlayerPrefs.SetInt("Music_Status", 0);
                        }
                        else
                        {
                            Button_Data_Music.renderer.material.mainTexture = Tex_Data_Music_ON;
                            PlayerPrefs.SetInt("Music_Status", 1);
                        }
                        PlayerPrefs.Save();
                    }
                    else if (h.collider.gameObject.tag == "Button_Sound")
                    {
                        // The current state is read from the icon texture. Pause_Game sets that
                        // texture from Sound_Status before the menu can be reached, so the icon
                        // and the listener volume stay in step.
                        if (Button_Data_Sound.renderer.material.mainTexture == Tex_Data_Sound_ON)
                        {
                            Button_Data_Sound.renderer.material.mainTexture = Tex_Data_Sound_OFF;
                            Sound_Status = 0;
                            AudioListener.volume = 0f;
                        }
                        else
                        {
                            Button_Data_Sound.renderer.material.mainTexture = Tex_Data_Sound_ON;
                            Sound_Status = 1;
                            AudioListener.volume = 1f;
                        }
                        PlayerPrefs.SetInt("Sound_Status", Sound_Status);
                        PlayerPrefs.Save();
                    }
                    else if (h.collider.gameObject.tag == "Button_Control")
                    {
                        // Switching modes also shows or hides the on-screen steering buttons at
                        // once, and saves the choice so Start restores it next time.
                        if (Input_Status == "Motion")
                        {
                            Input_Status = "Touch";
                            Button_Touch_Left.SetActive(true);
                            Button_Touch_Right.SetActive(true);
                            Button_Data_Controls.renderer.material.mainTexture = Tex_Data_Controls_Touch;
                        }
                        else
                        {
                            Input_Status = "Motion";
                            Button_Touch_Left.SetActive(false);
                            Button_Touch_Right.SetActive(false);
                            Button_Data_Controls.renderer.material.mainTexture = Tex_Data_Controls_Motion;
                        }
                        PlayerPrefs.SetString("Input_Status", Input_Status);
                        PlayerPrefs.Save();
                    }
                    else if (h.collider.gameObject.tag == "Exit")
                        Application.Quit();
                    else if (h.collider.gameObject.tag == "Main_Menu")
                    {
                        // The loading overlay is turned on before LoadLevel, so it is visible
                        // while the scene changes.
                        Loading_Object.SetActive(true);
                        Application.LoadLevel(7);
                    }
                    else if (h.collider.gameObject.tag == "Restart")
                    {
                        Loading_Object.SetActive(true);
                        // The environment number doubles as the scene index, so this reloads the
                        // current level from its start.
                        Application.LoadLevel(Current_Environment);
                    }
                    else if (h.collider.gameObject.tag == "Next_Task")
                    {
                        // The result screen drives off, then the next task starts as the first
                        // one did.
                        Go_Score();
                        Go_Ambulance();
                        Set_Task();
                        // Waits two scaled seconds for the result-screen animations started above,
                        // then begins the next task through the same popup and timer chain as the
                        // first one.
                        Invoke("Apply_Torque", 2f);
                    }
                }
            }
        }

        if (IsPause == 0)
        {
            // Speed comes from the rear wheel the way the traffic cars work theirs out.
            Speed = Collider_RL.rpm * Collider_RL.radius / 3.14f / 1.1f;
            // The cast truncates toward zero, so 79.9 becomes 79. The HUD digits and the Max_Speed
            // check both use this whole number.
            Speed_Show = (int)Speed;
            // Braking comes before the speed limit, so during a success or failure the rear wheels
            // stay braked whatever the speed.
            if (braking == 1 || Wheels_Freeze == 1)
            {
                Collider_RL.motorTorque = 0;
                Collider_RR.motorTorque = 0;
                Collider_RL.brakeTorque = Brake_Torque;
                Collider_RR.brakeTorque = Brake_Torque;
            }
            else if (Speed_Show < Max_Speed)
            {
                Collider_RL.brakeTorque = 0;
                Collider_RR.brakeTorque = 0;
                Collider_RL.motorTorque = Torque;
                Collider_RR.motorTorque = Torque;
            }
            else
            {
                // The brake torque is left unchanged, so above the limit the car coasts instead of
                // braking.
                Collider_RL.motorTorque = 0;
                Collider_RR.motorTorque = 0;
            }

            // After a success the car eases left on its own.
            if (Move_Left == 1)
                steer = -Gradual_Turn;
            else if (Input_Status == "Motion")
                steer = Input.acceleration.x * Turn;
            else if (Input_Touch_Left == 1)
                steer = -Turn;
            else if (Input_Touch_Right == 1)
                steer = Turn;
            else
                steer = 0f;
            // Only the front colliders steer. The rear colliders carry the motor and brake torque.
            Collider_FL.steerAngle = steer;
            Collider_FR.steerAngle = steer;
        }

        // Progress counts only after Show_Mission_Started and until a task ends. Set_Default
        // clears Showing_Score for the next task.
        if (Started == 1 && Showing_Score == 0)
        {
            // Only forward travel along z counts. Sideways movement adds nothing, and driving back
            // past Origin makes the value negative.
            miles = transform.position.z - Origin.transform.position.z;
            Miles_Show = (int)miles;
            Seconds += Time.deltaTime;
            Seconds_Int = (int)Seconds;

            // Each HUD row shows the last three digits of its value, e.g. speed 75 as 0,7,5.
            Speed_Digit_3 = Speed_Show % 10;
            Speed_Digit_2 = Speed_Show / 10 % 10;
            Speed_Digit_1 = Speed_Show / 100 % 10;
            ((MeshFilter) UI_Speed_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[Speed_Digit_1];
            ((MeshFilter) UI_Speed_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[Speed_Digit_2];
            ((MeshFilter) UI_Speed_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[Speed_Digit_3];

            // For example, 1234 metres shows as 2, 3, 4, because the thousands place is dropped by
            // the % 10 on the top digit.
            Distance_Digit_3 = Miles_Show % 10;
            Distance_Digit_2 = Miles_Show / 10 % 10;
            Distance_Digit_1 = Miles_Show / 100 % 10;
            ((MeshFilter) UI_Distance_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[Distance_Digit_1];
            ((MeshFilter) UI_Distance_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[Distance_Digit_2];
            ((MeshFilter) UI_Distance_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[Distance_Digit_3];

            // For example, 125 whole seconds shows as 1, 2, 5.
            Time_Digit_3 = Seconds_Int % 10;
            Time_Digit_2 = Seconds_Int / 10 % 10;
            Time_Digit_1 = Seconds_Int / 100 % 10;
            ((MeshFilter) UI_Time_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[Time_Digit_1];
            ((MeshFilter) UI_Time_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[Time_Digit_2];
            ((MeshFilter) UI_Time_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[Time_Digit_3];

            // The coin count is read live from the Coin_Collection component on every frame.
            Coin_Digit_3 = Coin_Script.Coins % 10;
            Coin_Digit_2 = Coin_Script.Coins / 10 % 10;
            Coin_Digit_1 = Coin_Script.Coins / 100 % 10;
            ((MeshFilter) UI_Coin_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[Coin_Digit_1];
            ((MeshFilter) UI_Coin_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[Coin_Digit_2];
            ((MeshFilter) UI_Coin_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[Coin_Digit_3];

            // Reaching the distance wins; passing the time first fails the task.
            if (Miles_Show >= Task_Distance)
                Task_Success();
            else if (Seconds_Int > Task_Time)
            {
                // A failure saves nothing and leaves Tasks_Completed unchanged. Hiding Next_Task
                // leaves Restart as the way on, and braking stops the car.
                Showing_Score = 1;
                Task_Fail_Obj.SetActive(true);
                Button_Next_Task.SetActive(false);
                UI.SetActive(false);
                braking = 1;
                ((Traffic_Management) Traffic_Object.GetComponent(typeof(Traffic_Management))).enabled = false;
            }
        }
    }

    /// <summary>
    /// Writes the starting values for the shared and per-environment progress keys. It reopens the
    /// daily goal with status 1 and a 300 coin target, and saves at once.
    /// </summary>
    public virtual void Reset_Score()
    {
        PlayerPrefs.SetInt("Total_Coins", 0);
        PlayerPrefs.SetInt(Current_Environment + "_Total_Distance", 0);
        PlayerPrefs.SetInt(Current_Environment + "_High_Score", 0);
        PlayerPrefs.SetInt(Current_Environment + "_Tasks_Completed", 0);
        PlayerPrefs.SetInt("Petrol_Level", 0);
        PlayerPrefs.SetInt("Booster_Level", 0);
        PlayerPrefs.SetInt("SS_Score", 0);
        PlayerPrefs.SetInt("SS_Total_Distance", 0);
        PlayerPrefs.SetInt("SS_High_Score", 0);
        PlayerPrefs.SetInt("SS_Current_Coins", 0);
        PlayerPrefs.SetInt("SS_Near_Miss", 0);
        PlayerPrefs.SetInt("Days_Completed", 0);
        PlayerPrefs.SetInt("Daily_Task_Number", 0);
        PlayerPrefs.SetInt("Daily_Task_Coins", 300);
        PlayerPrefs.SetInt("Ambulance_0_Level", 0);
        PlayerPrefs.SetInt("Ambulance_1_Level", 0);
        PlayerPrefs.SetInt("Ambulance_2_Level", 0);
        PlayerPrefs.SetInt("Ambulance_3_Level", 0);
        PlayerPrefs.SetInt("Ambulance_4_Level", 0);
        PlayerPrefs.SetInt("Selected_Ambulance", 0);
        PlayerPrefs.SetInt("Daily_Task_Status", 1);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Runs one second after Start, or two seconds after Next_Task. It plays a siren and this
    /// object's own AudioSource, restores the torque and drops the task popup. The later steps are
    /// then scheduled on scaled time: Show_Mission_Started at 1.3 s, and Show_UI and Enable_Camera
    /// at 5 s.
    /// </summary>
    public virtual void Apply_Torque()
    {
        if (Siren_Type == 1)
            Siren_Sound_1.audio.Play();
        else
            Siren_Sound_2.audio.Play();
        audio.Play();
        Torque = Set_Torque;
        PopUp_Start.SetActive(true);
        ((Show_Popup) PopUp_Start.GetComponent(typeof(Show_Popup))).PullDown();
        Task_Completed.SetActive(false);
        Invoke("Show_UI", 5f);
        Invoke("Enable_Camera", 5f);
        Invoke("Show_Mission_Started", 1.3f);
        gameObject.rigidbody.isKinematic = false;
    }

    /// <summary>
    /// Setting Started lets Update begin counting distance and time. Set_Default later resets both,
    /// about 6.2 seconds after Apply_Torque, so counting from this point is not kept.
    /// </summary>
    public virtual void Show_Mission_Started()
    {
        Started = 1;
        ((Mission_Started_Code) Mission_Started.GetComponent(typeof(Mission_Started_Code))).DoAnimate = 1;
    }

    /// <summary>
    /// Shows the HUD object, then 0.2 s later Make_ON starts its animation. That puts Set_Default
    /// at about 6.2 s after Apply_Torque.
    /// </summary>
    public virtual void Show_UI()
    {
        UI.SetActive(true);
        Invoke("Make_ON", 0.2f);
    }

    /// <summary>
    /// Lifts the task popup and resets the distance origin. Traffic is enabled here only when help
    /// is not showing, because Show_Help enables traffic itself.
    /// </summary>
    public virtual void Enable_Camera()
    {
        ((Show_Popup) PopUp_Start.GetComponent(typeof(Show_Popup))).PullUp();
        Origin.transform.position = transform.position;
        if (Showing_Help == 0)
            ((Traffic_Management) Traffic_Object.GetComponent(typeof(Traffic_Management))).enabled = true;
    }

    /// <summary>
    /// Set_Default runs one second after the HUD animation starts. On the first task only, help
    /// follows two seconds later, about 7.2 s after Apply_Torque.
    /// </summary>
    public virtual void Make_ON()
    {
        ((UI_Animate) UI.GetComponent(typeof(UI_Animate))).ON = 1;
        Invoke("Set_Default", 1f);
        if (Help_Shown == 0)
        {
            Help_Shown = 1;
            Invoke("Show_Help", 2f);
        }
    }

    /// <summary>
    /// With a time scale of 0.1, the 0.5 s Invoke below fires after about 5 real seconds. For that
    /// time the game, the task timer and physics run at a tenth of their speed.
    /// </summary>
    public virtual void Show_Help()
    {
        Help_Obj.SetActive(true);
        Showing_Help = 1;
        Time.timeScale = 0.1f;
        Invoke("Hide_Help", 0.5f);
        ((Traffic_Management) Traffic_Object.GetComponent(typeof(Traffic_Management))).enabled = true;
    }

    /// <summary>
    /// Clears any coins picked up while help was shown, so they do not count toward the task.
    /// </summary>
    public virtual void Hide_Help()
    {
        Help_Obj.SetActive(false);
        Showing_Help = 0;
        Time.timeScale = 1f;
        Coin_Script.Coins = 0;
    }

    /// <summary>
    /// Resets the per-task state that Task_Success or a failure changed: timer, near misses, coins,
    /// distance origin, braking, collider trigger, result-screen pieces and the Retry button.
    /// Current_Distance and Started are left unchanged.
    /// </summary>
    public virtual void Set_Default()
    {
        Near_Miss = 0;
        Seconds = 0f;
        Coin_Script.Coins = 0;
        Origin.transform.position = gameObject.transform.position;
        Score_Shown = 0;
        Auto_Brakes = 0;
        braking = 0;
        ((BoxCollider) gameObject.GetComponent(typeof(BoxCollider))).isTrigger = false;
        Coin_Collider_Obj.SetActive(true);
        Mission_Completed.SetActive(true);
        IsHighScore = 0;
        High_Score_Image.SetActive(false);
        Showing_Score = 0;
        Button_Next_Task.SetActive(true);
        Task_Fail_Obj.SetActive(false);
        Daily_Task_Object.SetActive(false);
        // Puts the Petrol_Whole object back to unit scale.
        Petrol_Whole.transform.localScale = new Vector3(1f, 1f, 1f);
        Turning_Left = 0;
        // Task_Success pushed the Retry button to z 0.7 and disabled its collider. Here it goes
        // back to z 0 and becomes touchable again.
        Vector3 retryPosition = Button_Retry.transform.localPosition;
        retryPosition.z = 0f;
        Button_Retry.transform.localPosition = retryPosition;
        ((BoxCollider) Button_Retry.GetComponent(typeof(BoxCollider))).enabled = true;
        Wheels_Freeze = 0;
        Move_Left = 0;
        BC.isTrigger = false;
    }

    /// <summary>
    /// Starts the score panel's transition by setting Animate to 2. What that value does is defined
    /// in Score_UI_Transition.
    /// </summary>
    public virtual void Go_Score()
    {
        ((Score_UI_Transition) Score_UI.GetComponent(typeof(Score_UI_Transition))).Animate = 2;
    }

    /// <summary>
    /// Sets the result-screen vehicle animation's Dir to 1. Show_Score_UI sets it to 0 when the
    /// screen appears.
    /// </summary>
    public virtual void Go_Ambulance()
    {
        ((Ambulance_Score_Animation) Task_Completed.GetComponent(typeof(Ambulance_Score_Animation))).Dir = 1;
    }

    /// <summary>
    /// The sound icon is set from Sound_Status first, because the Button_Sound handler reads the
    /// icon to decide the current state.
    /// </summary>
    public virtual void Pause_Game()
    {
        if (Sound_Status == 1)
            Button_Data_Sound.renderer.material.mainTexture = Tex_Data_Sound_ON;
        else
            Button_Data_Sound.renderer.material.mainTexture = Tex_Data_Sound_OFF;
        IsPause = 1;
        UI.SetActive(false);
        // A time scale of 0 stops scaled time and pending Invoke calls. The car and traffic are
        // also made kinematic so their rigidbodies hold still until Resume.
        Time.timeScale = 0f;
        Pause_Obj.SetActive(true);
        rigidbody.isKinematic = true;
        n = 0;
        for (; n < Vehicles.Length; n++)
            Vehicles[n].rigidbody.isKinematic = true;
        Horn_Obj.SetActive(false);
        Pause_Button.SetActive(false);
    }

    public virtual void Task_Success()
    {
        // Moves the Retry button to z 0.7 and disables its collider, so it cannot be pressed on
        // the success screen. Set_Default undoes both.
        Vector3 retryPosition = Button_Retry.transform.localPosition;
        retryPosition.z = 0.7f;
        Button_Retry.transform.localPosition = retryPosition;
        ((BoxCollider) Button_Retry.GetComponent(typeof(BoxCollider))).enabled = false;
        Showing_Score = 1;
        // Coin_Script.Coins still holds this task's coins here. Set_Default zeroes it only when
        // the next task starts, so Calculate_Values can still show it.
        Current_Coins += Coin_Script.Coins;
        Current_Distance += Task_Distance;
        Total_Coins += Coin_Script.Coins;
        Total_Distance += Task_Distance;
        // Compares the session's summed distance with the saved best. For example, after tasks of
        // 400 and 700 metres, 1100 beats a saved best of 1000.
        if (Current_Distance > High_Score)
        {
            IsHighScore = 1;
            High_Score = Current_Distance;
        }

        // The "SS_" keys record this task's figures before any bonus coins are added. "SS_Score"
        // is this task's distance, not the session sum.
        PlayerPrefs.SetInt("SS_Score", Task_Distance);
        PlayerPrefs.SetInt("SS_Total_Distance", Total_Distance);
        PlayerPrefs.SetInt("SS_High_Score", High_Score);
        PlayerPrefs.SetInt("SS_Current_Coins", Current_Coins);
        PlayerPrefs.SetInt("SS_Near_Miss", Near_Miss);
        PlayerPrefs.Save();
        // Session-distance bonus, checked after every success. For example, at a Current_Distance
        // of 1200 each success adds 500 while the sum stays in 1000–1499. The 3000+ band pays 2000
        // once per environment, tracked by the "High_Coins_Taken_<env>" flag.
        if (Current_Distance >= 1000 && Current_Distance < 1500)
            Total_Coins += 500;
        else if (Current_Distance >= 1500 && Current_Distance < 2500)
            Total_Coins += 800;
        else if (Current_Distance >= 2500 && Current_Distance < 3000)
            Total_Coins += 1500;
        else if (Current_Distance >= 3000 &&
                 PlayerPrefs.GetInt("High_Coins_Taken_" + Current_Environment, 0) == 0)
        {
            PlayerPrefs.SetInt("High_Coins_Taken_" + Current_Environment, 1);
            PlayerPrefs.Save();
            Total_Coins += 2000;
        }

        // Lifetime-distance milestone for this environment. Bands 15000–34999, 35000–44999 and
        // 45000–64999 add coins again on every completed task while the total stays in that band.
        // The 65000+ band pays 6000 coins once per environment, tracked by the
        // "High_Total_Taken_<env>" flag.
        if (Total_Distance >= 15000 && Total_Distance < 35000)
            Total_Coins += 1000;
        else if (Total_Distance >= 35000 && Total_Distance < 45000)
            Total_Coins += 2000;
        else if (Total_Distance >= 45000 && Total_Distance < 65000)
            Total_Coins += 3000;
        else if (Total_Distance >= 65000 &&
                 PlayerPrefs.GetInt("High_Total_Taken_" + Current_Environment, 0) == 0)
        {
            PlayerPrefs.SetInt("High_Total_Taken_" + Current_Environment, 1);
            PlayerPrefs.Save();
            Total_Coins += 6000;
        }

        // For example, with a target of 300 and 310 coins this session, the goal closes and 300 +
        // 200 = 500 coins are added. "Days_Completed" is set to the current Daily_Task_Number.
        if (Daily_Task_Status == 1 && Current_Coins >= Daily_Task_Coins)
        {
            PlayerPrefs.SetInt("Daily_Task_Status", 0);
            Daily_Task_Status = 0;
            PlayerPrefs.SetInt("Days_Completed", Daily_Task_Number);
            PlayerPrefs.Save();
            Total_Coins += Daily_Task_Coins + 200;
            if (Total_Coins > 99999)
                Total_Coins = 99999;
            Daily_Task_Object.SetActive(true);
        }

        // Caps the total after all bonuses, so the saved value fits the five-digit display.
        if (Total_Coins > 99999)
            Total_Coins = 99999;
        PlayerPrefs.SetInt("Total_Coins", Total_Coins);
        PlayerPrefs.SetInt(Current_Environment + "_Total_Distance", Total_Distance);
        PlayerPrefs.SetInt(Current_Environment + "_High_Score", High_Score);
        // Task index 0 always records one completed task, otherwise the stored count goes up by
        // one. Set_Task reads this count back as the next task's index into TS.Distance and
        // TS.Duration, going back to 0 once it reaches Task_Length.
        if (Current_Task == 0)
            Tasks_Completed = 1;
        else
            Tasks_Completed++;
        PlayerPrefs.SetInt(Current_Environment + "_Tasks_Completed", Tasks_Completed);
        PlayerPrefs.Save();
        // Runs after all totals and the task count are updated, so the result screen shows the new
        // values.
        Calculate_Values();
        ((Mission_Completed_code) Mission_Completed.GetComponent(typeof(Mission_Completed_code))).working = 1;
        ((UI_Animate) UI.GetComponent(typeof(UI_Animate))).Make_OFF();
        UI.SetActive(false);
        ((Traffic_Management) Traffic_Object.GetComponent(typeof(Traffic_Management))).enabled = false;
        ((BoxCollider) gameObject.GetComponent(typeof(BoxCollider))).isTrigger = true;
        Coin_Collider_Obj.SetActive(false);
        // Timeline after a success: the brakes are forced at once, steering left starts at 0.6 s,
        // the banner slides at 4 s, the score screen appears at 5 s and the ad object at 7 s.
        Auto_Brakes = 1;
        braking = 1;
        Invoke("Show_Score_UI", 5f);
        Invoke("Mission_Complete_Right", 4f);
        Invoke("Move_Left_Gradually", 0.6f);
        Wheels_Freeze = 1;
        BC.isTrigger = true;
    }

    public virtual void Move_Left_Gradually()
    {
        // Lifts the wheel freeze and starts the automatic left steer. The rear brakes still apply
        // because braking stays 1.
        Wheels_Freeze = 0;
        Move_Left = 1;
    }

    public virtual void Mission_Complete_Right()
    {
        ((Mission_Completed_code) Mission_Completed.GetComponent(typeof(Mission_Completed_code))).Go_Right();
    }

    /// <summary>
    /// Hides the completion banner and brings in the result-screen vehicle by setting its animation
    /// fields. Those fields are defined in Ambulance_Score_Animation.
    /// </summary>
    public virtual void Show_Score_UI()
    {
        Mission_Completed.SetActive(false);
        Task_Completed.SetActive(true);
        ((Ambulance_Score_Animation) Task_Completed.GetComponent(typeof(Ambulance_Score_Animation))).Speed = 10;
        ((Ambulance_Score_Animation) Task_Completed.GetComponent(typeof(Ambulance_Score_Animation))).Dir = 0;
        ((Ambulance_Score_Animation) Task_Completed.GetComponent(typeof(Ambulance_Score_Animation))).compansate = 0;
        Invoke("Show_Ads", 2f);
    }

    /// <summary>
    /// Turns on the ad object two seconds after the score screen appears. Set_Default does not turn
    /// it off again.
    /// </summary>
    public virtual void Show_Ads()
    {
        AdMob_Full_Ads.SetActive(true);
    }

    /// <summary>
    /// Draws the result-screen numbers digit by digit. Each value's range picks how many digits are
    /// taken, and the unused leading places get the 0 mesh. For example, a Total_Distance of 12345
    /// shows as 0,1,2,3,4,5, and a Current_Distance of 2350 shows as 2,3,5,0.
    /// </summary>
    public virtual void Calculate_Values()
    {
        if (Current_Distance < 1000)
        {
            V_Score_03 = Current_Distance % 10;
            V_Score_02 = Current_Distance / 10 % 10;
            V_Score_01 = Current_Distance / 100 % 10;
            ((MeshFilter) Score_Score_00.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_Score_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Score_01];
            ((MeshFilter) Score_Score_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Score_02];
            ((MeshFilter) Score_Score_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Score_03];
        }
        else if (Current_Distance >= 1000)
        {
            V_Score_03 = Current_Distance % 10;
            V_Score_02 = Current_Distance / 10 % 10;
            V_Score_01 = Current_Distance / 100 % 10;
            V_Score_00 = Current_Distance / 1000 % 10;
            ((MeshFilter) Score_Score_00.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Score_00];
            ((MeshFilter) Score_Score_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Score_01];
            ((MeshFilter) Score_Score_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Score_02];
            ((MeshFilter) Score_Score_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Score_03];
        }

        if (Total_Distance <= 99)
        {
            V_TDistance_06 = Total_Distance % 10;
            V_TDistance_05 = Total_Distance / 10 % 10;
            ((MeshFilter) Score_TDistance_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_TDistance_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_TDistance_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_TDistance_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_TDistance_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_05];
            ((MeshFilter) Score_TDistance_06.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_06];
        }

        if (Total_Distance > 99 && Total_Distance <= 999)
        {
            V_TDistance_06 = Total_Distance % 10;
            V_TDistance_05 = Total_Distance / 10 % 10;
            V_TDistance_04 = Total_Distance / 100 % 10;
            ((MeshFilter) Score_TDistance_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_TDistance_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_TDistance_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_TDistance_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_04];
            ((MeshFilter) Score_TDistance_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_05];
            ((MeshFilter) Score_TDistance_06.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_06];
        }
        else if (Total_Distance > 999 && Total_Distance <= 9999)
        {
            V_TDistance_06 = Total_Distance % 10;
            V_TDistance_05 = Total_Distance / 10 % 10;
            V_TDistance_04 = Total_Distance / 100 % 10;
            V_TDistance_03 = Total_Distance / 1000 % 10;
            ((MeshFilter) Score_TDistance_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_TDistance_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_TDistance_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_03];
            ((MeshFilter) Score_TDistance_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_04];
            ((MeshFilter) Score_TDistance_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_05];
            ((MeshFilter) Score_TDistance_06.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_06];
        }
        else if (Total_Distance > 9999 && Total_Distance <= 99999)
        {
            V_TDistance_06 = Total_Distance % 10;
            V_TDistance_05 = Total_Distance / 10 % 10;
            V_TDistance_04 = Total_Distance / 100 % 10;
            V_TDistance_03 = Total_Distance / 1000 % 10;
            V_TDistance_02 = Total_Distance / 10000 % 10;
            ((MeshFilter) Score_TDistance_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_TDistance_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_02];
            ((MeshFilter) Score_TDistance_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_03];
            ((MeshFilter) Score_TDistance_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_04];
            ((MeshFilter) Score_TDistance_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_05];
            ((MeshFilter) Score_TDistance_06.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_06];
        }
        else if (Total_Distance > 99999 && Total_Distance <= 999999)
        {
            V_TDistance_06 = Total_Distance % 10;
            V_TDistance_05 = Total_Distance / 10 % 10;
            V_TDistance_04 = Total_Distance / 100 % 10;
            V_TDistance_03 = Total_Distance / 1000 % 10;
            V_TDistance_02 = Total_Distance / 10000 % 10;
            // No % 10 is taken here, because values up to 999999 give a top digit from 0 to 9.
            V_TDistance_01 = Total_Distance / 100000;
            ((MeshFilter) Score_TDistance_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_01];
            ((MeshFilter) Score_TDistance_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_02];
            ((MeshFilter) Score_TDistance_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_03];
            ((MeshFilter) Score_TDistance_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_04];
            ((MeshFilter) Score_TDistance_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_05];
            ((MeshFilter) Score_TDistance_06.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_06];
        }

        if (Total_Coins < 10)
        {
            V_TCoins_05 = Total_Coins % 10;
            ((MeshFilter) Score_TCoins_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_TCoins_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_TCoins_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_TCoins_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_TCoins_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_05];
        }
        else if (Total_Coins >= 10 && Total_Coins <= 99)
        {
            V_TCoins_05 = Total_Coins % 10;
            V_TCoins_04 = Total_Coins / 10 % 10;
            ((MeshFilter) Score_TCoins_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_TCoins_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_TCoins_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_TCoins_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_04];
            ((MeshFilter) Score_TCoins_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_05];
        }
        else if (Total_Coins > 99 && Total_Coins <= 999)
        {
            V_TCoins_05 = Total_Coins % 10;
            V_TCoins_04 = Total_Coins / 10 % 10;
            V_TCoins_03 = Total_Coins / 100 % 10;
            ((MeshFilter) Score_TCoins_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_TCoins_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_TCoins_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_03];
            ((MeshFilter) Score_TCoins_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_04];
            ((MeshFilter) Score_TCoins_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_05];
        }
        else if (Total_Coins > 999 && Total_Coins <= 9999)
        {
            V_TCoins_05 = Total_Coins % 10;
            V_TCoins_04 = Total_Coins / 10 % 10;
            V_TCoins_03 = Total_Coins / 100 % 10;
            V_TCoins_02 = Total_Coins / 1000 % 10;
            ((MeshFilter) Score_TCoins_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_TCoins_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_02];
            ((MeshFilter) Score_TCoins_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_03];
            ((MeshFilter) Score_TCoins_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_04];
            ((MeshFilter) Score_TCoins_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_05];
        }
        else if (Total_Coins > 9999 && Total_Coins <= 99999)
        {
            V_TCoins_05 = Total_Coins % 10;
            V_TCoins_04 = Total_Coins / 10 % 10;
            V_TCoins_03 = Total_Coins / 100 % 10;
            V_TCoins_02 = Total_Coins / 1000 % 10;
            // For example, the capped maximum of 99999 shows as 9,9,9,9,9.
            V_TCoins_01 = Total_Coins / 10000 % 10;
            ((MeshFilter) Score_TCoins_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_01];
            ((MeshFilter) Score_TCoins_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_02];
            ((MeshFilter) Score_TCoins_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_03];
            ((MeshFilter) Score_TCoins_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_04];
            ((MeshFilter) Score_TCoins_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_05];
        }

        if (Near_Miss < 10)
        {
            V_NM_02 = Near_Miss % 10;
            ((MeshFilter) Score_NM_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_NM_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_NM_02];
        }
        else if (Near_Miss >= 10 && Near_Miss <= 99)
        {
            V_NM_02 = Near_Miss % 10;
            V_NM_01 = Near_Miss / 10 % 10;
            ((MeshFilter) Score_NM_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_NM_01];
            ((MeshFilter) Score_NM_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_NM_02];
        }

        if (High_Score <= 99)
        {
            V_HScore_05 = High_Score % 10;
            V_HScore_04 = High_Score / 10 % 10;
            ((MeshFilter) Score_HScore_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_HScore_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_HScore_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_HScore_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_04];
            ((MeshFilter) Score_HScore_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_05];
        }
        else if (High_Score > 99 && High_Score <= 999)
        {
            V_HScore_05 = High_Score % 10;
            V_HScore_04 = High_Score / 10 % 10;
            V_HScore_03 = High_Score / 100 % 10;
            ((MeshFilter) Score_HScore_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_HScore_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_HScore_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_03];
            ((MeshFilter) Score_HScore_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_04];
            ((MeshFilter) Score_HScore_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_05];
        }
        else if (High_Score > 999 && High_Score <= 9999)
        {
            V_HScore_05 = High_Score % 10;
            V_HScore_04 = High_Score / 10 % 10;
            V_HScore_03 = High_Score / 100 % 10;
            V_HScore_02 = High_Score / 1000 % 10;
            ((MeshFilter) Score_HScore_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_HScore_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_02];
            ((MeshFilter) Score_HScore_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_03];
            ((MeshFilter) Score_HScore_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_04];
            ((MeshFilter) Score_HScore_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_05];
        }
        else if (High_Score > 9999 && High_Score <= 99999)
        {
            V_HScore_05 = High_Score % 10;
            V_HScore_04 = High_Score / 10 % 10;
            V_HScore_03 = High_Score / 100 % 10;
            V_HScore_02 = High_Score / 1000 % 10;
            V_HScore_01 = High_Score / 10000 % 10;
            ((MeshFilter) Score_HScore_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_01];
            ((MeshFilter) Score_HScore_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_02];
            ((MeshFilter) Score_HScore_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_03];
            ((MeshFilter) Score_HScore_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_04];
            ((MeshFilter) Score_HScore_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_05];
        }

        // For example, 7 coins shows as 0,0,7 and 42 coins as 0,4,2.
        if (Coin_Script.Coins == 0)
        {
            ((MeshFilter) Score_Coins_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_Coins_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_Coins_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
        }
        else if (Coin_Script.Coins < 10)
        {
            V_Coins_03 = Coin_Script.Coins % 10;
            V_Coins_02 = Coin_Script.Coins / 10 % 10;
            V_Coins_01 = Coin_Script.Coins / 100 % 10;
            ((MeshFilter) Score_Coins_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_Coins_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_Coins_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Coins_03];
        }
        else if (Coin_Script.Coins > 9 && Coin_Script.Coins <= 99)
        {
            V_Coins_03 = Coin_Script.Coins % 10;
            V_Coins_02 = Coin_Script.Coins / 10 % 10;
            V_Coins_01 = Coin_Script.Coins / 100 % 10;
            ((MeshFilter) Score_Coins_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter) Score_Coins_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Coins_02];
            ((MeshFilter) Score_Coins_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Coins_03];
        }
        else if (Coin_Script.Coins > 99 && Coin_Script.Coins <= 999)
        {
            V_Coins_03 = Coin_Script.Coins % 10;
            V_Coins_02 = Coin_Script.Coins / 10 % 10;
            V_Coins_01 = Coin_Script.Coins / 100 % 10;
            ((MeshFilter) Score_Coins_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Coins_01];
            ((MeshFilter) Score_Coins_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Coins_02];
            ((MeshFilter) Score_Coins_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Coins_03];
        }

        V_Coins_03 = Coin_Script.Coins % 10;
        V_Coins_02 = Coin_Script.Coins / 10 % 10;
        V_Coins_01 = Coin_Script.Coins / 100 % 10;
    }

    public virtual void Main()
    {
    }
}
