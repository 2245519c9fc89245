/*
 * Garage tests that set the saved coins and per-ambulance levels, then build a Car_Drop_Selection
 * on the main camera. The garage gets three ambulance prefabs, price tables and stat arrays, and
 * stays disabled until the landing base finishes dropping. The tests press the garage buttons with
 * Tap and use Scene.Run to let each swap animation finish, so Shown_Car finds a single ambulance.
 * They check which car is shown, level previews, lock and select states, purchases against the
 * coin total, and the five-digit coin readout.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>J7: the garage, through Car_Drop_Selection as the landing base starts it.</summary>
public class GarageTests : SceneTest
{
    /// <summary>
    /// These buttons are created by Garage and pressed by the tests. Each call to Garage replaces
    /// them.
    /// </summary>
    private GameObject left, right, next, previous, buy, final, bonus;

    /// <summary>
    /// saved_levels[i] is written as Ambulance_i_Level, and ambulances beyond the list keep no
    /// saved level. Current level 3 is the scene the bonus button is expected to load.
    /// </summary>
    private Car_Drop_Selection Garage(int coins, params int[] saved_levels)
    {
        PlayerPrefs.SetInt("Total_Coins", coins);
        PlayerPrefs.SetInt("Current_Level", 3);
        for (int i = 0; i < saved_levels.Length; i++)
            PlayerPrefs.SetInt("Ambulance_" + i + "_Level", saved_levels[i]);
        var garage = Scene.Wire(MainCamera().gameObject.AddComponent<Car_Drop_Selection>());
        // The garage starts disabled. The assertions below show the landing animation enabling it
        // between 0.9 and 1.1 seconds.
        garage.enabled = false;
        garage.UI_Number = Digits;
        garage.Ambulance = Enumerable.Range(0, 3).Select(i =>
        {
            var car = new GameObject("Ambulance " + i).AsPrefab();
            car.AddComponent<Object_Rotate>();
            car.AddComponent<Destroy_ME>();
            return car;
        }).ToArray();
        garage.Mat_Ambulance = new[] { new Material(), new Material(), new Material() };
        // All three level texture fields share one array.
        garage.Tex_Level_1 = garage.Tex_Level_2 = garage.Tex_Level_3 = new[] { new Texture(), new Texture(), new Texture() };
        // Costs are indexed by ambulance. For example, level 2 of ambulance 1 costs 1500 and level
        // 3 of ambulance 0 costs 900.
        garage.Level_1_Cost = new[] { 0, 1000, 2000 };
        garage.Level_2_Cost = new[] { 500, 1500, 2500 };
        garage.Level_3_Cost = new[] { 900, 1900, 2900 };
        garage.Level_Texts = garage.Name_Texture = Digits;
        garage.Level_1_Price = Enumerable.Range(0, 3).Select(i => new GameObject("Price 1").transform).ToArray();
        garage.Level_2_Price = Enumerable.Range(0, 3).Select(i => new GameObject("Price 2").transform).ToArray();
        garage.Level_3_Price = Enumerable.Range(0, 3).Select(i => new GameObject("Price 3").transform).ToArray();
        garage.Pos_In.localPosition = new Vector3(0, 0, 1);
        garage.Pos_Out.localPosition = new Vector3(0, 0, 9);
        garage.Current_Levels = new int[3];
        // Each stat array holds one value per ambulance for that level. The engine, power and
        // mileage fields share an array.
        garage.Value_Engine_1 = garage.Value_Power_1 = garage.Value_Milage_1 = new[] { 10f, 20f, 30f };
        garage.Value_Engine_2 = garage.Value_Power_2 = garage.Value_Milage_2 = new[] { 40f, 50f, 60f };
        garage.Value_Engine_3 = garage.Value_Power_3 = garage.Value_Milage_3 = new[] { 70f, 80f, 90f };
        garage.Rotating_Base.AddComponent<Object_Rotate>().enabled = false;
        garage.Name_Speed = 10;
        left = Button("Touch_Left", 10);
        right = Button("Touch_Right", 20);
        next = Button("Next_Level", 30);
        previous = Button("Previous_Level", 40);
        buy = Button("Buy", 50);
        final = Button("Final", 60);
        bonus = Button("Tips_Bonus", 70);
        var landing = new GameObject("Base");
        // The base starts tilted 22 degrees and is expected at 0 once the garage is enabled.
        landing.transform.eulerAngles = new Vector3(0, 0, 22);
        landing.AddComponent<Base_Drop_Animation>().Drop_Speed = -20;
        var dust = Scene.Wire(new GameObject("Dust trigger").AddComponent<Garage_Dust_Starter>());
        dust.Dust_Smoke = dust.gameObject.AddComponent<ParticleSystem>();
        // An ambulance entering the trigger starts the dust particles at once.
        dust.SendMessage("OnTriggerEnter", Ambulance());
        Assert.True(dust.Dust_Smoke.isPlaying);
        Scene.Run(0.9f);
        Assert.False(garage.enabled);
        Scene.Run(0.2f);
        Assert.True(garage.enabled);
        Assert.Equal(0, landing.transform.eulerAngles.z);
        // Six more seconds let the first car settle before the tests inspect it.
        Scene.Run(6);
        return garage;
    }

    /// <summary>
    /// Single throws if the scene holds zero ambulance instances or more than one, so each swap
    /// needs its Scene.Run before this lookup.
    /// </summary>
    private static GameObject Shown_Car() => Scene.Objects.Single(o => o.name.StartsWith("Ambulance "));

    [Fact]
    public void J7_Garage_swaps_ambulances_buys_a_level_and_starts_the_drive()
    {
        var garage = Garage(3000, 1);
        Assert.Equal("03000", Shown(garage.Total_Coins_01, garage.Total_Coins_02, garage.Total_Coins_03, garage.Total_Coins_04, garage.Total_Coins_05));
        Assert.Equal("Ambulance 0", Shown_Car().name);
        Assert.True(Shown_Car().GetComponent<Object_Rotate>().enabled);
        Assert.True(garage.Final_Select.activeSelf);
        // Ambulance 1 has no saved level, so it shows as locked.
        Tap(right);
        Scene.Run(2);
        Assert.Equal("Ambulance 1", Shown_Car().name);
        Assert.True(garage.Image_Lock.activeSelf);
        // Previewing level 2 of ambulance 1 takes its cost from Level_2_Cost[1], moves that price
        // marker to Pos_In's z of 1 and sets the power bar to 0.5.
        Tap(next);
        Assert.Equal((2, 1500), (garage.Showing_Level, garage.Current_Cost));
        Assert.Equal(1, garage.Level_2_Price[1].localPosition.z);
        Assert.Equal(0.5f, garage.Bar_Power.localScale.z);
        // Buying saves level 2 and shows 3000 - 1500 = 1500 coins.
        Tap(buy);
        Assert.Equal(2, PlayerPrefs.GetInt("Ambulance_1_Level"));
        Assert.Equal("01500", Shown(garage.Total_Coins_01, garage.Total_Coins_02, garage.Total_Coins_03, garage.Total_Coins_04, garage.Total_Coins_05));
        Assert.True(garage.Final_Select.activeSelf);
        // Final select saves the ambulance index and shows the coin info. The bonus button then
        // loads the saved level 3 and shows the loading object.
        Tap(final);
        Assert.Equal(1, PlayerPrefs.GetInt("Current_Ambulance"));
        Assert.True(garage.Plane_Coins_Info.activeSelf);
        Tap(bonus);
        Assert.Equal(3, Application.loadedLevel);
        Assert.True(garage.Loading_Obj.activeSelf);
        // Left from ambulance 1 returns to ambulance 0.
        Tap(left);
        Scene.Run(2);
        Assert.Equal("Ambulance 0", Shown_Car().name);
    }

    [Fact]
    public void Garage_keeps_each_ambulances_level_bought_or_saved_and_wraps_round()
    {
        var garage = Garage(3000, 1, 2);
        // The saved levels are read into Current_Levels, and the unsaved third ambulance reads 0.
        Assert.Equal(new[] { 1, 2, 0 }, garage.Current_Levels);
        // Left from the first ambulance wraps to the last one. It is locked, and buying it costs
        // Level_1_Cost[2]: 3000 - 2000 = 1000.
        Tap(left);
        Scene.Run(2);
        Assert.Equal("Ambulance 2", Shown_Car().name);
        Assert.True(garage.Image_Lock.activeSelf);
        Tap(buy);
        Assert.Equal((1, 1000), (PlayerPrefs.GetInt("Ambulance_2_Level"), PlayerPrefs.GetInt("Total_Coins")));
        Tap(left);
        Scene.Run(2);
        Assert.Equal("Ambulance 1", Shown_Car().name);
        Assert.True(garage.Final_Select.activeSelf);
        Assert.False(garage.Image_Lock.activeSelf);
        // Ambulance 1 at its saved level 2 shows a power bar of 0.5. Ambulance 0 at level 1 shows
        // 0.1.
        Assert.Equal(0.5f, garage.Bar_Power.localScale.z);
        Tap(left);
        Scene.Run(2);
        Assert.Equal(0.1f, garage.Bar_Power.localScale.z);
        // Wrapping round again shows that ambulance 2's purchase is kept: it is now selectable and
        // unlocked.
        Tap(left);
        Scene.Run(2);
        Assert.Equal("Ambulance 2", Shown_Car().name);
        Assert.True(garage.Final_Select.activeSelf);
        Assert.False(garage.Image_Lock.activeSelf);
    }

    [Fact]
    public void Level_preview_steps_lock_and_buying_with_too_few_coins()
    {
        var garage = Garage(600, 1);
        // Previewing above the owned level locks the car and hides final select.
        Tap(next);
        Assert.Equal(2, garage.Showing_Level);
        Assert.True(garage.Image_Lock.activeSelf);
        Assert.False(garage.Final_Select.activeSelf);
        // Two more taps stay at the top level 3, whose cost for ambulance 0 is 900.
        Tap(next, next);
        Assert.Equal((3, 900), (garage.Showing_Level, garage.Current_Cost));
        // With only 600 coins the purchase does nothing: no level is saved and the coins are
        // unchanged.
        Tap(buy);
        Assert.Equal((1, 600), (PlayerPrefs.GetInt("Ambulance_0_Level", 1), PlayerPrefs.GetInt("Total_Coins")));
        // Three taps back stop at the owned level 1.
        Tap(previous, previous, previous);
        Assert.Equal(1, garage.Showing_Level);
        Assert.True(garage.Final_Select.activeSelf);
        Assert.False(garage.Image_Lock.activeSelf);
        // Level 2 costs 500, leaving 100 coins.
        Tap(next, buy);
        Assert.Equal((2, 100), (PlayerPrefs.GetInt("Ambulance_0_Level"), PlayerPrefs.GetInt("Total_Coins")));
        // After the purchase, previous stays at 2, the level now owned, just as it stopped at the
        // owned level 1 before.
        Tap(previous);
        Assert.Equal(2, garage.Showing_Level);
        // Each total is shown as five digits with leading zeros, from 7 up to 99999.
        foreach (var (coins, digits) in new[] { (7, "00007"), (57, "00057"), (999, "00999"), (1234, "01234"), (99999, "99999") })
        {
            garage.Total_Coins = coins;
            garage.Calculate_Total_Coins();
            Assert.Equal(digits, Shown(garage.Total_Coins_01, garage.Total_Coins_02, garage.Total_Coins_03, garage.Total_Coins_04, garage.Total_Coins_05));
        }
    }
}
