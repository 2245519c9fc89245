/*
 * Drive tests that build the environment scene from a list of task distances and advance it in
 * 0.02-second steps. They check the HUD readouts, task success and failure, saved PlayerPrefs
 * totals, the pause and settings buttons, touch steering, the horn and coin payouts. Car builds
 * the scene and takes one step, Drive repeats steps for a span or until a condition holds, and
 * Hold feeds one touch phase per frame on a named button. Several tests call Task_Success directly
 * to check the coin and distance sums without driving.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>J10 through Car_Movement, in the environment scene that the example builds.</summary>
public class DriveTests : SceneTest
{
    /// <summary>
    /// Every task distance gets the same duration. One step is driven before the car is returned.
    /// </summary>
    private static Car_Movement Car(int[] distance, int duration = 30)
    {
        var car = Environment_Scene.Build(distance, distance.Select(_ => duration).ToArray());
        Environment_Scene.Drive(car, 0.02f);
        return car;
    }

    private static void Drive(Car_Movement car, float seconds, Func<bool> until = null)
    {
        // The until check runs before each step, so driving stops on the step after the condition
        // first holds. For example, 6.5 seconds gives about 325 steps.
        for (float t = 0; t < seconds && (until == null || !until()); t += 0.02f)
            Environment_Scene.Drive(car, 0.02f);
    }

    private static void Hold(string tag, params TouchPhase[] phases)
    {
        foreach (var phase in phases)
        {
            // The touch is cleared after its frame. The next phase then replaces it rather than
            // adding a second touch.
            Input.touches.Add(new Touch { position = Environment_Scene.Button_Point(tag), phase = phase });
            Scene.Frame(0.02f);
            Input.touches.Clear();
        }
    }

    [Fact]
    public void J10_A_task_driven_to_its_distance_succeeds_and_saves_the_totals()
    {
        // Starting from 100 coins lets the final check show exactly the coins collected in this
        // run.
        PlayerPrefs.SetInt("Total_Coins", 100);
        var car = Car(new[] { 60, 80 });
        var task = car.Task_Object.GetComponent<Tasks_Calculation>();
        // The first task's distance digits read 060 and its time digits read 040.
        Assert.Equal("060040", Shown(task.Distance_01, task.Distance_02, task.Distance_03, task.Time_01, task.Time_02, task.Time_03));
        Drive(car, 6.5f);
        Assert.True(car.UI.activeSelf);
        // Driving is capped at 60 seconds, but the loop stops as soon as the success banner
        // appears.
        Drive(car, 60, () => car.Task_Completed.activeSelf);
        Assert.True(car.Task_Completed.activeSelf);
        // Success saves one completed task, a total distance and score of 60, the coins added to
        // the earlier 100, and score digits 0060. It also turns traffic off and applies the brake
        // torque to the rear wheel.
        Assert.Equal(1, PlayerPrefs.GetInt("1_Tasks_Completed"));
        Assert.Equal(60, PlayerPrefs.GetInt("1_Total_Distance"));
        Assert.Equal(60, PlayerPrefs.GetInt("SS_Score"));
        Assert.Equal(100 + car.Coin_Script.Coins, PlayerPrefs.GetInt("Total_Coins"));
        Assert.Equal("0060", Environment_Scene.Read(car.Score_Score_00, car.Score_Score_01, car.Score_Score_02, car.Score_Score_03));
        Assert.False(car.Traffic_Object.GetComponent<Traffic_Management>().enabled);
        Assert.Equal(car.Brake_Torque, car.Collider_RL.brakeTorque);
    }

    [Fact]
    public void HUD_shows_speed_distance_and_time_while_driving()
    {
        // A distance of 900 keeps the task running through the 20 seconds of driving.
        var car = Car(new[] { 900 });
        Drive(car, 20);
        // Each three-digit readout must match its value formatted with leading zeros. Miles_Show
        // is read statically.
        Assert.Equal(Car_Movement.Miles_Show.ToString("000"), Environment_Scene.Read(car.UI_Distance_01, car.UI_Distance_02, car.UI_Distance_03));
        Assert.Equal(car.Speed_Show.ToString("000"), Environment_Scene.Read(car.UI_Speed_01, car.UI_Speed_02, car.UI_Speed_03));
        Assert.NotEqual("000", Environment_Scene.Read(car.UI_Time_01, car.UI_Time_02, car.UI_Time_03));
        Assert.InRange(car.Speed_Show, 1, car.Max_Speed);
        Assert.Equal(90, car.Max_Speed);
    }

    [Fact]
    public void Running_out_of_time_fails_the_task()
    {
        // A duration of 0 makes the task run out of time before the distance can be reached.
        var car = Car(new[] { 5000 }, 0);
        Drive(car, 40, () => car.Task_Fail_Obj.activeSelf);
        Assert.True(car.Task_Fail_Obj.activeSelf);
        // Failure hides the next-task button and the HUD, stops traffic and saves no completed
        // task.
        Assert.False(car.Button_Next_Task.activeSelf);
        Assert.False(car.UI.activeSelf);
        Assert.False(car.Traffic_Object.GetComponent<Traffic_Management>().enabled);
        Assert.Equal(0, PlayerPrefs.GetInt("1_Tasks_Completed"));
        // One more step after failure shows the rear wheel's motor torque at 0.
        Environment_Scene.Drive(car, 0.02f);
        Assert.Equal(0, car.Collider_RL.motorTorque);
    }

    [Fact]
    public void Pause_freezes_the_game_and_Resume_undoes_it()
    {
        var car = Car(new[] { 500 });
        Drive(car, 7);
        // Pause stops time, makes both the car and the first traffic vehicle kinematic, and hides
        // the pause, horn and HUD objects. Resume reverses each of these.
        Environment_Scene.Tap(car, "Pause");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(car.Pause_Obj.activeSelf);
        Assert.True(car.rigidbody.isKinematic && car.Vehicles[0].rigidbody.isKinematic);
        Assert.False(car.Pause_Button.activeSelf || car.Horn_Obj.activeSelf || car.UI.activeSelf);
        Environment_Scene.Tap(car, "Button_Settings");
        Assert.True(car.Settings_Menu_Object.activeSelf);
        Environment_Scene.Tap(car, "Resume");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(car.Pause_Obj.activeSelf || car.Settings_Menu_Object.activeSelf);
        Assert.False(car.rigidbody.isKinematic || car.Vehicles[0].rigidbody.isKinematic);
        Assert.True(car.Pause_Button.activeSelf && car.Horn_Obj.activeSelf && car.UI.activeSelf);
    }

    [Fact]
    public void Settings_toggles_are_saved_and_menu_buttons_load_their_scenes()
    {
        // Current level 3 is the scene that Restart is expected to reload. Music starts on so the
        // toggle can be seen going off and back on.
        PlayerPrefs.SetInt("Current_Level", 3);
        PlayerPrefs.SetInt("Music_Status", 1);
        var car = Car(new[] { 500 });
        // The first sound tap saves 1 with full volume, and the second saves 0 with volume 0.
        Environment_Scene.Tap(car, "Button_Sound");
        Assert.Equal(1, PlayerPrefs.GetInt("Sound_Status"));
        Assert.Equal(1f, AudioListener.volume);
        Environment_Scene.Tap(car, "Button_Sound");
        Assert.Equal(0, PlayerPrefs.GetInt("Sound_Status"));
        Assert.Equal(0f, AudioListener.volume);
        Environment_Scene.Tap(car, "Button_Music");
        Assert.Equal(0, PlayerPrefs.GetInt("Music_Status"));
        Environment_Scene.Tap(car, "Button_Music");
        Assert.Equal(1, PlayerPrefs.GetInt("Music_Status"));
        Assert.Same(car.Tex_Data_Music_ON, car.Button_Data_Music.renderer.material.mainTexture);
        // The control button switches input to Touch and shows both touch steering buttons.
        Environment_Scene.Tap(car, "Button_Control");
        Assert.Equal("Touch", PlayerPrefs.GetString("Input_Status"));
        Assert.True(car.Button_Touch_Left.activeSelf && car.Button_Touch_Right.activeSelf);
        Environment_Scene.Tap(car, "Restart");
        Assert.Equal(3, Application.loadedLevel);
        // Main_Menu loads scene 7 and shows the loading object. Exit only records a quit request.
        Environment_Scene.Tap(car, "Main_Menu");
        Assert.Equal(7, Application.loadedLevel);
        Assert.True(car.Loading_Object.activeSelf);
        Environment_Scene.Tap(car, "Exit");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void Touch_steering_turns_the_front_wheels_while_held()
    {
        // Touch input is chosen before the car is built so the touch buttons are active.
        PlayerPrefs.SetString("Input_Status", "Touch");
        var car = Car(new[] { 500 });
        // A held left touch steers the front-left wheel by -Turn, and a right touch steers the
        // front-right wheel by +Turn. A frame with no touch returns the steering to 0.
        Hold("Touch_Left", TouchPhase.Began, TouchPhase.Stationary);
        Assert.Equal(-car.Turn, car.Collider_FL.steerAngle);
        Hold("Touch_Right", TouchPhase.Began);
        Assert.Equal(car.Turn, car.Collider_FR.steerAngle);
        Scene.Frame(0.02f);
        Assert.Equal(0, car.Collider_FL.steerAngle);
    }

    [Fact]
    public void Next_Task_loads_the_next_distance_and_after_the_last_task_the_first()
    {
        var car = Car(new[] { 60, 80 });
        Drive(car, 60, () => car.Task_Completed.activeSelf);
        // The extra second after success comes before the Next_Task tap.
        Drive(car, 1);
        // Next_Task moves to the second distance, 80, in the car, the score panel's Animate and
        // the task calculation alike. The success banner is gone 2.1 seconds later.
        Environment_Scene.Tap(car, "Next_Task");
        Assert.Equal(80, car.Task_Distance);
        Assert.Equal(2, car.Score_UI.GetComponent<Score_UI_Transition>().Animate);
        Assert.Equal(80, car.Task_Object.GetComponent<Tasks_Calculation>().Task_Distance);
        Drive(car, 2.1f);
        Assert.False(car.Task_Completed.activeSelf);
        Drive(car, 60, () => car.Task_Completed.activeSelf);
        // The second success adds to the saved totals: 2 tasks and 60 + 80 = 140.
        Assert.Equal(2, PlayerPrefs.GetInt("1_Tasks_Completed"));
        Assert.Equal(140, PlayerPrefs.GetInt("1_Total_Distance"));
        Drive(car, 1);
        // After the last distance, Next_Task wraps back to the first, 60.
        Environment_Scene.Tap(car, "Next_Task");
        Assert.Equal(60, car.Task_Distance);
    }

    [Fact]
    public void The_horn_held_makes_the_car_ahead_change_lane()
    {
        var car = Car(new[] { 500 });
        // A traffic car with one-entry torque and speed arrays is placed ahead at x = 2, z = 40.
        var ahead = Scene.Wire(Scene.Plain("Ahead", "Traffic").AddComponent<Car_Movement_Traffic>());
        ahead.Torque_Array = ahead.Max_Speed_Array = new[] { 10 };
        ahead.gameObject.AddComponent<Rigidbody>();
        ahead.transform.position = new Vector3(2, 0, 40);
        var collider = ahead.gameObject.AddComponent<BoxCollider>();
        Scene.Frame(0.02f);
        // The trigger message on Obj1 passes the traffic car's collider before the horn is used.
        car.Obj1.SendMessage("OnTriggerEnter", collider);
        // Holding the horn through Began, Stationary and Ended plays the horn sound. It warns the
        // car ahead, which signals right and aims for x = 5.2. The car's Horn flag is back at 0
        // afterwards.
        Hold("Horn_Light", TouchPhase.Began, TouchPhase.Stationary, TouchPhase.Ended);
        Assert.True(GameObject.FindWithTag("Horn_Sound").audio.isPlaying);
        Assert.Equal(1, ahead.Warned);
        Assert.Equal(1, ahead.Indicator_Right);
        Assert.Equal(5.2f, ahead.New_Pos_X, 3);
        Assert.Equal(0, car.Script.Horn);
    }

    [Fact]
    public void Task_success_pays_each_milestone_band_and_the_flagged_ones_once()
    {
        // Each call adds Task_Distance to the saved distance: 14000 + 1200 = 15200, then 17000,
        // then 65000 and then 113000. Total_Coins carries over between calls.
        PlayerPrefs.SetInt("1_Total_Distance", 14000);
        var car = Car(new[] { 100 });
        car.Task_Distance = 1200;
        car.Task_Success();
        Assert.Equal(500 + 1000, car.Total_Coins);
        car.Task_Distance = 1800;
        car.Task_Success();
        Assert.Equal(1500 + 2000 + 1000, car.Total_Coins);
        car.Task_Distance = 48000;
        car.Task_Success();
        Assert.Equal(4500 + 6000, car.Total_Coins);
        Assert.Equal(65000, PlayerPrefs.GetInt("1_Total_Distance"));
        // Repeating the 48000 task raises the distance to 113000, but the saved coins stay at
        // 10500, so the bands already passed pay nothing more.
        car.Task_Success();
        Assert.Equal(10500, PlayerPrefs.GetInt("Total_Coins"));
        Assert.Equal(113000, PlayerPrefs.GetInt("1_Total_Distance"));
        // Adding 99990 and 20 gives more than 99999, and the saved total is held at 99999.
        car.Total_Coins = 99990;
        car.Coin_Script.Coins = 20;
        car.Task_Success();
        Assert.Equal(99999, PlayerPrefs.GetInt("Total_Coins"));
    }

    [Fact]
    public void The_daily_task_pays_once_when_the_run_has_earned_its_coins()
    {
        PlayerPrefs.SetInt("Daily_Task_Status", 1);
        PlayerPrefs.SetInt("Daily_Task_Coins", 300);
        PlayerPrefs.SetInt("Daily_Task_Number", 2);
        var car = Car(new[] { 100 });
        car.Task_Distance = 100;
        // With 299 coins the run falls short of the daily target of 300, so only the 299 are added
        // and the daily object stays hidden.
        car.Coin_Script.Coins = 299;
        car.Task_Success();
        Assert.Equal(299, car.Total_Coins);
        Assert.False(car.Daily_Task_Object.activeSelf);
        // One more coin brings the run to 300. The total becomes 299 + 1 + 300 + 200 = 800,
        // Days_Completed takes the task number 2, the status is cleared and the daily object is
        // shown.
        car.Coin_Script.Coins = 1;
        car.Task_Success();
        Assert.Equal(300 + 300 + 200, car.Total_Coins);
        Assert.Equal(2, PlayerPrefs.GetInt("Days_Completed"));
        Assert.Equal(0, PlayerPrefs.GetInt("Daily_Task_Status", 1));
        Assert.True(car.Daily_Task_Object.activeSelf);
        // The daily reward is not paid twice: the third call adds only the single coin, giving
        // 801.
        car.Task_Success();
        Assert.Equal(801, car.Total_Coins);
    }

    [Fact]
    public void Reset_Score_clears_progress_and_sets_day_one_of_the_daily_task()
    {
        PlayerPrefs.SetInt("1_Tasks_Completed", 2);
        PlayerPrefs.SetInt("Total_Coins", 700);
        var car = Car(new[] { 100, 200, 300 });
        // With two tasks already completed, the third distance, 300, is the current one.
        Assert.Equal(300, car.Task_Distance);
        car.Reset_Score();
        // A default of -1 shows that the values were written as 0 rather than deleted.
        Assert.Equal(0, PlayerPrefs.GetInt("1_Tasks_Completed", -1));
        Assert.Equal(0, PlayerPrefs.GetInt("Total_Coins", -1));
        Assert.Equal(300, PlayerPrefs.GetInt("Daily_Task_Coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("Daily_Task_Status"));
    }
}
