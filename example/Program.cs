// The start: plays one task of the game in the Unity stand-in, as a player would. It builds the
// environment scene, runs frames at a fixed step, drives until the task's distance, then touches
// Next_Task on the result screen. Progress is saved, so a second run starts at the next task, and
// a run after the fifth task plays the first one again.
using System;
using UnityEngine;

public static class Program
{
    private const float Step = 0.02f;

    public static int Main()
    {
        var car = Environment_Scene.Build(new[] { 150, 200, 250, 300, 350 }, new[] { 40, 45, 50, 55, 60 });
        Environment_Scene.Lay_Coins(60, 1000, 15);
        Environment_Scene.Drive(car, Step);
        Console.WriteLine($"Task {car.Current_Task + 1}: drive {car.Task_Distance} in {car.Task_Time} s");

        float clock = 0, next_print = 1;
        while (car.Task_Completed.activeSelf == false && !car.Task_Fail_Obj.activeSelf && clock < 300)
        {
            Environment_Scene.Drive(car, Step);
            clock += Step;
            if (clock >= next_print)
            {
                next_print += 1;
                if (car.UI.activeSelf)
                    Console.WriteLine("speed {0}  distance {1}  time {2}  coins {3}",
                        Environment_Scene.Read(car.UI_Speed_01, car.UI_Speed_02, car.UI_Speed_03),
                        Environment_Scene.Read(car.UI_Distance_01, car.UI_Distance_02, car.UI_Distance_03),
                        Environment_Scene.Read(car.UI_Time_01, car.UI_Time_02, car.UI_Time_03),
                        Environment_Scene.Read(car.UI_Coin_01, car.UI_Coin_02, car.UI_Coin_03));
            }
        }
        if (car.Task_Fail_Obj.activeSelf)
        {
            Console.WriteLine("Task failed: out of time.");
            return 1;
        }

        Console.WriteLine("Task completed. Score {0}  total distance {1}  total coins {2}  near misses {3}",
            Environment_Scene.Read(car.Score_Score_00, car.Score_Score_01, car.Score_Score_02, car.Score_Score_03),
            Environment_Scene.Read(car.Score_TDistance_01, car.Score_TDistance_02, car.Score_TDistance_03,
                car.Score_TDistance_04, car.Score_TDistance_05, car.Score_TDistance_06),
            Environment_Scene.Read(car.Score_TCoins_01, car.Score_TCoins_02, car.Score_TCoins_03, car.Score_TCoins_04, car.Score_TCoins_05),
            Environment_Scene.Read(car.Score_NM_01, car.Score_NM_02));
        Console.WriteLine($"Total_Coins {PlayerPrefs.GetInt("Total_Coins")}  tasks completed {car.Tasks_Completed}");

        for (float t = 0; t < 2; t += Step)
            Environment_Scene.Drive(car, Step);
        Environment_Scene.Tap(car, "Next_Task");
        for (float t = 0; t < 3; t += Step)
            Environment_Scene.Drive(car, Step);
        Console.WriteLine($"Next task {car.Current_Task + 1}: drive {car.Task_Distance} in {car.Task_Time} s");
        return 0;
    }
}
