/*
 * Checks the ambulance choice, traffic spawning by speed, traffic car driving, lane changes and
 * removal, the horn warning, near misses and crash recovery. Car_Movement.Speed and
 * Respawn_On_Collision.IsHit are static state that tests set to steer spawning, and the base
 * constructor resets both. Some tests disable traffic car scripts and check only the flags that
 * other components set on them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>J11 to J16: the chosen ambulance, traffic, the horn, near misses and crashes.</summary>
public class TrafficTests : SceneTest
{
    /// <summary>
    /// Builds a spawner with one traffic prefab and four lanes at x 0, 3.2, 6.4 and 9.6, z 100.
    /// Result holds one entry per lane: all 1 lets cars spawn, while all 0 stops them, as the speed
    /// band test shows.
    /// </summary>
    private static Traffic_Management Traffic()
    {
        var car = new GameObject("Spawned", "Traffic").AsPrefab();
        var t = new GameObject("Traffic").AddComponent<Traffic_Management>();
        t.Vehicles = new[] { car };
        t.Lanes = Enumerable.Range(0, 4).Select(i => new GameObject("Lane") { transform = { position = new Vector3(3.2f * i, 0, 100) } }).ToArray();
        t.Result = new[] { 1, 1, 1, 1 };
        return t;
    }

    /// <summary>
    /// Builds a traffic car at z 30 with one gear of torque 20, top speed 40, steering 10 and
    /// braking 70; x places it for the horn tests.
    /// </summary>
    private static Car_Movement_Traffic Traffic_Car(float x = 0)
    {
        var car = Scene.Plain("Traffic car", "Traffic");
        car.AddComponent<Rigidbody>();
        car.AddComponent<BoxCollider>();
        car.transform.position = new Vector3(x, 0, 30);
        var script = Scene.Wire(car.AddComponent<Car_Movement_Traffic>());
        script.Torque_Array = new[] { 20 };
        script.Max_Speed_Array = new[] { 40 };
        script.Turn = 10;
        script.Brake = 70;
        return script;
    }

    [Fact]
    public void J11_The_chosen_ambulance_gets_its_level_and_the_others_go()
    {
        // Ambulance 1 is chosen at level 2, so car 1 takes index 2 of each array: torque 30, top
        // speed 100, turn 3 and consumption 9 from Petrol.
        PlayerPrefs.SetInt("Current_Ambulance", 1);
        PlayerPrefs.SetInt("Ambulance_1_Level", 2);
        var cars = Enumerable.Range(0, 2).Select(i =>
        {
            var go = new GameObject("Ambulance " + i);
            var choice = go.AddComponent<Ambulance_Selection>();
            choice.Num = i;
            choice.Torque = new[] { 10, 20, 30 };
            choice.Max_Speed = new[] { 80, 90, 100 };
            choice.Turn = new[] { 1f, 2f, 3f };
            choice.Petrol = new[] { 7, 8, 9 };
            go.AddComponent<Car_Movement>().enabled = false;
            return go;
        }).ToArray();
        Scene.Frame(0.02f);
        var chosen = cars[1].GetComponent<Car_Movement>();
        Assert.Equal((30, 100, 3f, 9f), (chosen.Torque, chosen.Max_Speed, chosen.Turn, chosen.Consumption));
        // The other car is deactivated at once and destroyed within half a second.
        Assert.False(cars[0].activeSelf);
        Assert.Contains(cars[0], Scene.Objects);
        Scene.Run(0.5f);
        Assert.DoesNotContain(cars[0], Scene.Objects);
        Assert.Contains(cars[1], Scene.Objects);
    }

    [Fact]
    public void J12_Traffic_spawns_into_a_lane_at_its_speed_band_interval()
    {
        var t = Traffic();
        // At speed 60 the band is 2 to 3 s, so nothing spawns by 1.9 s and one car is in a lane by
        // 3.1 s.
        Car_Movement.Speed = 60;
        Scene.Run(1.9f);
        Assert.Equal(0, Spawned("Spawned"));
        Scene.Run(1.2f);
        Assert.Equal(1, Spawned("Spawned"));
        var spawned = Scene.Objects.Single(o => o.name == "Spawned");
        Assert.Contains(t.Lanes, l => l.transform.position.x == spawned.transform.position.x);
        Assert.Equal((2f, 3f), (t.Min_Time, t.Max_Time));
    }

    [Fact]
    public void Traffic_speed_bands_and_what_stops_spawning()
    {
        var t = Traffic();
        // Speed 30 gives a 4–5 s band, 50 gives 2–3 s and 90 gives 1–2 s.
        foreach (var (speed, min, max) in new[] { (30f, 4f, 5f), (50f, 2f, 3f), (90f, 1f, 2f) })
        {
            Car_Movement.Speed = speed;
            Scene.Frame(0.02f);
            Assert.Equal((min, max), (t.Min_Time, t.Max_Time));
        }
        // With the timer cleared, six seconds at speed 15 and then three seconds while IsHit is 1
        // spawn nothing.
        t.T = 0;
        Car_Movement.Speed = 15;
        Scene.Run(6);
        Car_Movement.Speed = 95;
        Respawn_On_Collision.IsHit = 1;
        Scene.Run(3);
        Assert.Equal(0, Spawned("Spawned"));
        Respawn_On_Collision.IsHit = 0;
        // Closing every lane also stops spawning, yet T keeps climbing past 2.9, so the lanes and
        // not the timer hold it back.
        t.Result = new[] { 0, 0, 0, 0 };
        Scene.Run(3);
        Assert.Equal(0, Spawned("Spawned"));
        Assert.True(t.T > 2.9f);
    }

    [Fact]
    public void J12_Side_traffic_spawns_only_while_switched_on()
    {
        var side = new GameObject("Side traffic").AddComponent<Traffic_Management_Reverse>();
        side.Vehicles = new[] { new GameObject("Side car").AsPrefab() };
        side.Lanes = Enumerable.Range(0, 4).Select(i => new GameObject("Side lane").transform).ToArray();
        side.Min_Time = side.Max_Time = 1;
        var on = new GameObject("On").AddComponent<Express_Side_Vehicles_ON>();
        var off = new GameObject("Off").AddComponent<Express_Side_Vehicles_OFF>();
        on.Collider_Obj = off.Collider_Obj = side.gameObject;
        // Traffic entering the on trigger changes nothing. The ambulance switches spawning on, so
        // with a one-second interval two cars appear in 2.1 s, and none come after the off
        // trigger.
        on.SendMessage("OnTriggerEnter", new GameObject("Other", "Traffic").AddComponent<BoxCollider>());
        Scene.Run(1.5f);
        Assert.Equal(0, Spawned("Side car"));
        on.SendMessage("OnTriggerEnter", Ambulance());
        Scene.Run(2.1f);
        Assert.Equal(2, Spawned("Side car"));
        off.SendMessage("OnTriggerEnter", Ambulance());
        Scene.Run(2);
        Assert.Equal(2, Spawned("Side car"));
    }

    [Fact]
    public void J13_A_traffic_car_drives_to_its_top_speed_and_brakes()
    {
        var car = Traffic_Car();
        Scene.Frame(0.02f);
        Assert.Equal(25, car.Collider_RL.motorTorque);
        Assert.Same(car.Mat_Tail_OFF, car.Tail_L.renderer.material);
        // Sets the wheel rpm in terms of its radius. Two frames later the car neither drives nor
        // brakes, as expected at top speed.
        car.Collider_FL.rpm = 45 * 3.14f * 1.1f / car.Collider_FL.radius;
        Scene.Frame(0.02f);
        Scene.Frame(0.02f);
        Assert.Equal(0, car.Collider_RL.motorTorque + car.Collider_RL.brakeTorque);
        // Stop brings full 70 braking, tail lights on and both indicators off within about half a
        // second.
        car.Stop = 1;
        Scene.Run(0.52f);
        Assert.Equal(70, car.Collider_RR.brakeTorque);
        Assert.Same(car.Mat_Tail_ON, car.Tail_R.renderer.material);
        Assert.Same(car.Mat_Indicator_OFF, car.Indicator_L.renderer.material);
        Assert.Same(car.Mat_Indicator_OFF, car.Indicator_R.renderer.material);
    }

    [Fact]
    public void Traffic_car_changes_lane_when_warned_and_blinks()
    {
        var car = Traffic_Car();
        Scene.Frame(0.02f);
        // The car is warned into a right turn toward x 3.2, so the right front wheel steers by
        // Turn, 10 degrees. The indicator is off at 0.26 s and on at 0.50 s.
        car.Warned = car.Turning_Right = car.Indicator_Right = 1;
        car.New_Pos_X = 3.2f;
        Scene.Run(0.24f);
        Assert.Equal(10, car.Collider_FR.transform.eulerAngles.y);
        Assert.Same(car.Mat_Indicator_OFF, car.Indicator_R.renderer.material);
        Scene.Run(0.24f);
        Assert.Same(car.Mat_Indicator_ON, car.Indicator_R.renderer.material);
        // Once the car is past the target x, at 3.3, the warning and turn flags clear.
        car.transform.position = new Vector3(3.3f, 0, 30);
        Scene.Frame(0.02f);
        Assert.Equal((0, 0, 0), (car.Warned, car.Turning_Right, car.Indicator_Right));
        car.Turning_Left = 1;
        Scene.Frame(0.02f);
        Assert.Equal(10, car.Collider_FL.transform.eulerAngles.y);
        car.Turning_Left = 0;
        Scene.Frame(0.02f);
        Assert.Equal(0, car.Collider_FL.transform.eulerAngles.y);
    }

    [Fact]
    public void Traffic_car_is_removed_when_flipped_fallen_or_hit()
    {
        var flipped = Traffic_Car();
        var fallen = Traffic_Car();
        var hit = Traffic_Car();
        var bumped = Traffic_Car();
        Scene.Frame(0.02f);
        // A 60 degree roll and a drop to y -21 each remove a car within a frame. An ambulance hit
        // disables the collider, freezes the body and removes the car by 0.2 s. A traffic bump
        // removes the car only between 0.2 and 0.7 s.
        flipped.transform.eulerAngles = new Vector3(0, 0, 60);
        fallen.transform.position = new Vector3(0, -21, 0);
        hit.SendMessage("OnCollisionEnter", new Collision(Ambulance().gameObject));
        bumped.SendMessage("OnCollisionEnter", new Collision(bumped.Collider_FL.gameObject) { gameObject = { tag = "Traffic" } });
        Scene.Frame(0.02f);
        Assert.DoesNotContain(flipped.gameObject, Scene.Objects);
        Assert.DoesNotContain(fallen.gameObject, Scene.Objects);
        Assert.False(hit.GetComponent<BoxCollider>().enabled);
        Assert.True(hit.rigidbody.isKinematic);
        Scene.Run(0.2f);
        Assert.DoesNotContain(hit.gameObject, Scene.Objects);
        Assert.Contains(bumped.gameObject, Scene.Objects);
        Scene.Run(0.5f);
        Assert.DoesNotContain(bumped.gameObject, Scene.Objects);
    }

    [Fact]
    public void J13_Ten_wheeler_spins_its_wheels()
    {
        var truck = Scene.Wire(new GameObject("Truck").AddComponent<Car_Movement_Traffic_10_Wheelers>());
        truck.Speed = 5;
        Scene.Frame(0.02f);
        Scene.Frame(0.02f);
        // The wheels end at 350 degrees, the same angle as -10.
        Assert.Equal(350, truck.Wheel_1.transform.eulerAngles.x);
        Assert.Equal(350, truck.Wheel_6.transform.eulerAngles.x);
    }

    [Fact]
    public void J14_The_horn_sends_the_car_ahead_right_else_left_else_faster_once()
    {
        new GameObject("Ambulance", "Ambulance").transform.position = new Vector3(1.5f, 0, 0);
        var horn = new GameObject("Horn trigger").AddComponent<Ambulance_Horn_Warn>();
        Scene.Frame(0.02f);
        Assert.Equal(1.5f, horn.transform.position.x);
        var right = Traffic_Car(1);
        var left = Traffic_Car(1);
        var boxed = Traffic_Car(1);
        // Scripts are disabled; only the flags and speed the horn sets on them are checked.
        foreach (var c in new[] { right, left, boxed })
            c.enabled = false;
        right.Allow_Right = left.Allow_Left = 1;
        foreach (var c in new[] { right, left, boxed })
        {
            // Entering the trigger does not warn a car, but holding the horn for 0.2 s does. The
            // car allowed right moves right, the one allowed left moves left, and the boxed-in one
            // gets a new max speed.
            horn.SendMessage("OnTriggerEnter", c.GetComponent<BoxCollider>());
            Scene.Frame(0.02f);
            Assert.Equal(0, c.Warned);
            horn.Horn = 1;
            Scene.Run(0.2f);
            horn.Horn = 0;
        }
        // Each lane target is one lane, 3.2, from x 1: 1 + 3.2 = 4.2 and 1 - 3.2 = -2.2.
        Assert.Equal((1, 1, 4.2f), (right.Indicator_Right, right.Turning_Right, right.New_Pos_X));
        Assert.Equal((1, 1, -2.2f), (left.Indicator_Left, left.Turning_Left, left.New_Pos_X));
        // The boxed car gets a max speed of 15, and holding the horn again while it stays leaves
        // that unchanged. Leaving the trigger resets Warn to 0.
        Assert.Equal(15, boxed.Max_Speed);
        horn.SendMessage("OnTriggerStay", boxed.GetComponent<BoxCollider>());
        horn.Horn = 1;
        Scene.Frame(0.02f);
        Assert.Equal(15, boxed.Max_Speed);
        horn.SendMessage("OnTriggerExit", boxed.GetComponent<BoxCollider>());
        Assert.Equal(0, horn.Warn);
        var warned = Traffic_Car(1);
        var next = Traffic_Car(1);
        warned.enabled = next.enabled = false;
        warned.Allow_Right = next.Allow_Right = 1;
        // With the horn still held, a car that entered and a second car that only reports staying
        // both turn right.
        horn.SendMessage("OnTriggerEnter", warned.GetComponent<BoxCollider>());
        Scene.Frame(0.02f);
        horn.SendMessage("OnTriggerStay", next.GetComponent<BoxCollider>());
        Scene.Run(0.2f);
        Assert.Equal((1, 1), (warned.Turning_Right, next.Turning_Right));
    }

    [Fact]
    public void J15_A_near_miss_at_speed_counts_once_per_car_for_two_coins()
    {
        // The label spot is at y 2, and the label is later checked to rise above 2.5.
        new GameObject("Label spot", "Near_Miss_Position").transform.position = new Vector3(0, 2, 0);
        var coins = new GameObject("Collector", "Coin_Object").AddComponent<Coin_Collection>();
        var car = new GameObject("Ambulance", "Ambulance").AddComponent<Car_Movement>();
        car.enabled = false;
        var near = new GameObject("Near miss").AddComponent<Near_Miss>();
        near.Near_Miss_Text = new GameObject("Label").AsPrefab();
        near.Near_Miss_Text.AddComponent<Near_Miss_Text_Scroll>();
        var first = Traffic_Car().GetComponent<BoxCollider>();
        var second = Traffic_Car().GetComponent<BoxCollider>();
        Scene.Frame(0.02f);
        // Below a shown speed of 50 nothing counts, and at 50 a booster still blocks it. Without
        // the booster the first car counts once however often it enters, and the second car counts
        // too, giving 2 near misses and 2 × 2 = 4 coins.
        car.Speed_Show = 49;
        near.SendMessage("OnTriggerEnter", first);
        car.Speed_Show = 50;
        car.Have_Booster = 1;
        near.SendMessage("OnTriggerEnter", first);
        Assert.Equal(0, car.Near_Miss);
        car.Have_Booster = 0;
        near.SendMessage("OnTriggerEnter", first);
        near.SendMessage("OnTriggerEnter", first);
        near.SendMessage("OnTriggerEnter", second);
        Assert.Equal((2, 4), (car.Near_Miss, coins.Coins));
        // The label scrolls up within a second and is gone after about two.
        var label = Scene.Objects.First(o => o.name == "Label");
        Scene.Run(1);
        Assert.True(label.transform.position.y > 2.5f);
        Scene.Run(1.02f);
        Assert.Equal(0, Spawned("Label"));
    }

    /// <summary>
    /// Builds an ambulance with a disabled Car_Movement and the crash handler, plus Pause and
    /// Horn_Light tagged objects. The crash sound prefab gets Crash_Sound_Destroy, which J16
    /// expects to remove each spawned sound by about 2.1 s.
    /// </summary>
    private static Respawn_On_Collision Crash_Car()
    {
        new GameObject("Pause", "Pause");
        new GameObject("Horn", "Horn_Light");
        var car = new GameObject("Ambulance", "Ambulance");
        car.AddComponent<Rigidbody>();
        car.AddComponent<BoxCollider>();
        car.AddComponent<Car_Movement>().enabled = false;
        var crash = Scene.Wire(car.AddComponent<Respawn_On_Collision>());
        crash.Crash_Sound.AsPrefab().AddComponent<Crash_Sound_Destroy>();
        Scene.Frame(0.02f);
        return crash;
    }

    [Fact]
    public void J16_A_traffic_hit_freezes_the_car_then_it_drives_again()
    {
        var crash = Crash_Car();
        // The car is yawed 20 and rolled 5 before the traffic hit. The hit sets IsHit, freezes the
        // body, makes the box a trigger, shows the crash image, zeros the yaw and spawns one crash
        // sound.
        crash.transform.eulerAngles = new Vector3(0, 20, 5);
        crash.SendMessage("OnCollisionEnter", new Collision(Traffic_Car().gameObject));
        Assert.Equal(1, Respawn_On_Collision.IsHit);
        Assert.True(crash.rigidbody.isKinematic && crash.BC.isTrigger && crash.Crash_Image.activeSelf);
        Assert.Equal(0, crash.transform.eulerAngles.y);
        Assert.Equal(1, Spawned(crash.Crash_Sound.name));
        // The image goes after about a second while the car stays frozen. By 1.5 s the car drives
        // again with IsHit back at 0, and the sound is gone by 2.1 s.
        Scene.Run(1.02f);
        Assert.False(crash.Crash_Image.activeSelf);
        Assert.True(crash.rigidbody.isKinematic);
        Scene.Run(0.5f);
        Assert.False(crash.rigidbody.isKinematic || crash.BC.isTrigger);
        Assert.Equal(0, Respawn_On_Collision.IsHit);
        Scene.Run(0.6f);
        Assert.Equal(0, Spawned(crash.Crash_Sound.name));
    }

    [Fact]
    public void Crash_obstacles_go_and_a_booster_rides_through_traffic()
    {
        var crash = Crash_Car();
        var rock = new GameObject("Rock", "Obstacle");
        // An obstacle hit does not freeze the car, and with a booster a traffic hit does nothing
        // either. The rock is removed between 0.4 and 0.52 s later.
        crash.SendMessage("OnCollisionEnter", new Collision(rock));
        crash.GetComponent<Car_Movement>().Have_Booster = 1;
        crash.SendMessage("OnCollisionEnter", new Collision(Traffic_Car().gameObject));
        Assert.Equal(0, Respawn_On_Collision.IsHit);
        Assert.False(crash.rigidbody.isKinematic || crash.Crash_Image.activeSelf);
        Scene.Run(0.4f);
        Assert.Contains(rock, Scene.Objects);
        Scene.Run(0.12f);
        Assert.DoesNotContain(rock, Scene.Objects);
    }
}
