// The engine's part for one environment scene: Unity's editor would build this scene and its
// physics engine would move the car. Here the scene is built in code and Drive stands in for the
// physics engine: wheel torque to rpm, rpm to the car's travel, and coins touched on the road.
using System;
using System.Linq;
using UnityEngine;

public static class Environment_Scene
{
    /// <summary>The buttons that the game's scripts look for by tag, each a box at its own screen point.</summary>
    public static readonly string[] Buttons =
    {
        "Pause", "Resume", "Button_Settings", "Button_Close", "Button_Music", "Button_Sound", "Button_Control",
        "Exit", "Main_Menu", "Restart", "Next_Task", "Horn_Light", "Touch_Left", "Touch_Right",
    };

    private static readonly string[] Plain_Tags =
    {
        "Help_Obj", "Petrol_Whole", "Daily_Task_Object", "Task_Fail", "Text_Out_Fuel", "Pause_Object",
        "Petrol_Vertical", "Petrol_Horizontal", "Petrol_BG", "Cam_UI", "Origin", "Horn_Sound", "Settings_Object",
        "Data_Sound", "Data_Music", "Data_Control", "Loading_Object", "Siren_1", "Siren_2", "High_Score_Object",
        "Score_Score_0", "Score_Score_1", "Score_Score_2", "Score_Score_3", "Score_NM_1", "Score_NM_2",
        "Score_Coins_1", "Score_Coins_2", "Score_Coins_3",
    };

    public static Mesh[] Digits() => Enumerable.Range(0, 10).Select(i => new Mesh { name = i.ToString() }).ToArray();

    /// <summary>Screen point of a button.</summary>
    public static Vector2 Button_Point(string tag) => new Vector2(100 * Array.IndexOf(Buttons, tag), 1000);

    /// <summary>Builds the scene that Car_Movement's Start needs and returns the car, not yet started.</summary>
    public static Car_Movement Build(int[] distance, int[] duration)
    {
        var digits = Digits();
        foreach (var tag in Plain_Tags)
            Scene.Plain(tag, tag);
        foreach (var (row, count) in new[] { ("Score_TDistance_", 6), ("Score_TCoins_", 5), ("Score_HScore_", 5),
                     ("UI_Speed_", 3), ("UI_Distance_", 3), ("UI_Coins_", 3), ("UI_Time_", 3) })
            for (int i = 1; i <= count; i++)
                Scene.Plain(row + i, row + i);
        for (int i = 0; i < Buttons.Length; i++)
        {
            var button = Scene.Plain(Buttons[i], Buttons[i]);
            button.transform.position = new Vector3(100 * i, 1000, 0);
            button.transform.localScale = new Vector3(80, 80, 1);
            button.AddComponent<BoxCollider>();
        }

        var traffic_car = Scene.Plain("Traffic car", "Traffic");
        traffic_car.AddComponent<Rigidbody>();
        traffic_car.AddComponent<BoxCollider>();
        var traffic_script = Scene.Wire(traffic_car.AddComponent<Car_Movement_Traffic>());
        traffic_script.Torque_Array = new[] { 20, 30 };
        traffic_script.Max_Speed_Array = new[] { 40, 60 };
        traffic_car.AsPrefab();

        var tasks = Scene.Wire(new GameObject("Tasks", "Tasks_Handler").AddComponent<Tasks_Calculation>());
        tasks.Distance = distance;
        tasks.Duration = duration;
        tasks.UI_Number = digits;

        var collector = new GameObject("Coin collector", "Coin_Object");
        collector.AddComponent<BoxCollider>().isTrigger = true;
        collector.AddComponent<Coin_Collection>();

        var lanes = Enumerable.Range(0, 4).Select(i => new GameObject("Lane " + i)).ToArray();
        var traffic = new GameObject("Traffic", "Traffic_Object").AddComponent<Traffic_Management>();
        traffic.Vehicles = new[] { traffic_car };
        traffic.Lanes = lanes;
        traffic.Result = new[] { 1, 1, 1, 1 };

        Scene.Plain("Task popup", "Task_Popup").AddComponent<Show_Popup>();
        Scene.Plain("Mission started", "Mission_Started").AddComponent<Mission_Started_Code>().Speed = 20;
        Scene.Plain("Mission completed", "Mission_Completed").AddComponent<Mission_Completed_code>().Speed = 20;
        var score_ui = Scene.Plain("Score UI", "Score_UI");
        score_ui.AddComponent<Score_UI_Transition>().Speed = 20;
        var result = Scene.Wire(Scene.Plain("Result", "Task_Success_Plane").AddComponent<Ambulance_Score_Animation>());
        result.Wheel_1.AddComponent<Score_Wheels_Rotation>();
        result.Wheel_2.AddComponent<Score_Wheels_Rotation>();
        result.UI = score_ui;
        var ui = Scene.Wire(Scene.Plain("UI", "UI").AddComponent<UI_Animate>());
        ui.Open_Speed = 2;
        Scene.Plain("Horn trigger", "Ambulance_Warn").AddComponent<Ambulance_Horn_Warn>();

        var car = Scene.Plain("Ambulance", "Ambulance");
        car.AddComponent<Rigidbody>();
        car.AddComponent<BoxCollider>();
        var choice = car.AddComponent<Ambulance_Selection>();
        choice.Torque = new[] { 60, 80, 100, 120 };
        choice.Max_Speed = new[] { 90, 110, 130, 150 };
        choice.Turn = new[] { 10f, 12f, 14f, 16f };
        choice.Petrol = new[] { 4, 3, 2, 1 };
        Scene.Wire(car.AddComponent<Respawn_On_Collision>());
        var cm = Scene.Wire(car.AddComponent<Car_Movement>());
        cm.UI_Number = digits;
        cm.Vehicles = new[] { traffic_car };
        cm.Brake_Torque = 200;
        cm.Gradual_Turn = 5;

        var camera = Scene.Plain("Main Camera", "MainCamera");
        camera.AddComponent<Camera>();
        camera.AddComponent<SmoothFollow>().target = car.transform;
        return cm;
    }

    /// <summary>A row of digit objects as the player reads it, e.g. "075".</summary>
    public static string Read(params GameObject[] row) =>
        string.Concat(row.Select(o => o.GetComponent<MeshFilter>().mesh?.name ?? "-"));

    /// <summary>
    /// One frame with the physics engine's part: the rear wheels' torque changes the car's speed,
    /// the speed turns the wheels and moves the car along z, and coins the car reaches touch the
    /// coin collector.
    /// </summary>
    public static void Drive(Car_Movement car, float seconds)
    {
        Scene.Frame(seconds);
        float dt = Time.deltaTime;
        WheelCollider rear = car.Collider_RL;
        float speed = rear.rpm * rear.radius / 3.14f / 1.1f;
        if (car.rigidbody.isKinematic)
            speed = 0;
        else
            speed = Math.Max(0, speed + (rear.motorTorque - rear.brakeTorque) * 0.1f * dt - 0.02f * speed * dt);
        foreach (var wheel in new[] { car.Collider_FL, car.Collider_FR, car.Collider_RL, car.Collider_RR })
            wheel.rpm = speed * 3.14f * 1.1f / wheel.radius;
        Vector3 p = car.transform.position;
        car.transform.position = new Vector3(p.x, p.y, p.z + speed / 3.6f * dt);
        foreach (var coin in Scene.Objects.Where(o => o.activeInHierarchy && o.tag == "Coin").ToList())
            if (coin.transform.position.z <= car.transform.position.z)
                car.Coin_Collider_Obj.SendMessage("OnTriggerEnter", coin.GetComponent<Collider>());
    }

    /// <summary>Coins on the road every few metres ahead of the start.</summary>
    public static void Lay_Coins(float from, float to, float every)
    {
        for (float z = from; z <= to; z += every)
        {
            var coin = new GameObject("Coin", "Coin");
            coin.transform.position = new Vector3(0, 0.5f, z);
            coin.AddComponent<BoxCollider>().isTrigger = true;
        }
    }

    /// <summary>A touch that begins and ends on a button, a frame each.</summary>
    public static void Tap(Car_Movement car, string tag)
    {
        Vector2 at = Button_Point(tag);
        foreach (var phase in new[] { TouchPhase.Began, TouchPhase.Ended })
        {
            Input.touches.Add(new Touch { position = at, phase = phase });
            Drive(car, 0.02f);
            Input.touches.Clear();
        }
    }
}
