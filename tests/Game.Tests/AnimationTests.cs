/*
 * Scene tests for the animation and helper scripts. Each test builds small game objects by hand,
 * wires them with Scene.Wire and advances time with Scene.Frame and Scene.Run. It then checks
 * positions, rotations, scales and active flags. Fields are set before the first frame, so each
 * asserted value follows from those settings and the elapsed time. The result-screen test changes
 * Dir and Animate partway through to run the second half of the sequence.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>J20 and J21: the result animations and the small scripts.</summary>
public class AnimationTests : SceneTest
{
    [Fact]
    public void J20_The_result_screen_drives_in_shows_its_panel_and_drives_off()
    {
        // The car is disabled so its own per-frame code stays idle. The badge checks below run
        // with its IsHighScore set to 1.
        var car = new GameObject("Ambulance", "Ambulance").AddComponent<Car_Movement>();
        car.enabled = false;
        car.IsHighScore = 1;
        var badge = new GameObject("Badge", "High_Score_Object");
        var panel = new GameObject("Score UI").AddComponent<Score_UI_Transition>();
        panel.Speed = 20;
        panel.High_Score_Speed = 2;
        // The panel starts off screen at x = -16. It is expected at 0 after the drive-in and back
        // at -16 after Animate is set to 2.
        panel.transform.position = new Vector3(-16, 0, 0);
        var result = Scene.Wire(new GameObject("Result").AddComponent<Ambulance_Score_Animation>());
        result.Wheel_1.AddComponent<Score_Wheels_Rotation>();
        result.Wheel_2.AddComponent<Score_Wheels_Rotation>();
        result.UI = panel.gameObject;
        result.Speed = 10;
        result.Slow_Point = -3;
        result.Slow_Ratio = 2;
        result.Suspension_Speed = 5;
        // The background starts at 352 degrees. After the two-second exit it is expected at
        // 352.8927.
        result.BG.transform.eulerAngles = new Vector3(0, 0, 352);
        // After one 0.02-second frame, the result object sits between -15 and -14.7 and the first
        // wheel reads 340 degrees.
        Scene.Frame(0.02f);
        Assert.InRange(result.transform.position.x, -15f, -14.7f);
        Assert.Equal(340, result.Wheel_1.transform.eulerAngles.z, 1);
        // Three seconds later the result object rests between 0.2 and 0.4, Script_1's Speed is
        // zero, the panel has reached x = 0 and the badge shows at half scale.
        Scene.Run(3);
        Assert.InRange(result.transform.position.x, 0.2f, 0.4f);
        Assert.Equal(0, result.Script_1.Speed);
        Assert.Equal(0, panel.transform.position.x);
        Assert.True(badge.activeSelf);
        Assert.Equal(0.5f, badge.transform.localScale.x);
        // Setting Dir to 1 and Animate to 2 starts the exit. Two seconds later Dir has moved on to
        // 2, Animate is back to 0 and both objects are off screen.
        result.Dir = 1;
        panel.Animate = 2;
        Scene.Run(2);
        Assert.Equal(-17, result.transform.position.x);
        Assert.Equal(2, result.Dir);
        Assert.Equal((0, -16f), (panel.Animate, panel.transform.position.x));
        Assert.Equal(352.8927f, result.BG.transform.eulerAngles.z, 3);
        // After ten more seconds the badge is hidden again.
        Scene.Run(10);
        Assert.False(badge.activeSelf);
    }

    [Fact]
    public void Banners_and_popup_slide_in_hold_and_go_back()
    {
        var started = new GameObject("Started").AddComponent<Mission_Started_Code>();
        var completed = new GameObject("Completed").AddComponent<Mission_Completed_code>();
        var popup = new GameObject("Popup").AddComponent<Show_Popup>();
        // The chained assignment gives both banners a Speed of 20.
        started.Speed = completed.Speed = 20;
        completed.transform.position = new Vector3(-15, 0, 0);
        // The Started banner is not placed by hand, yet it reads x = -15 after the first frame.
        // The popup starts at y = 10.
        Scene.Frame(0.02f);
        Assert.Equal((-15f, 10f), (started.transform.position.x, popup.transform.position.y));
        // DoAnimate, working and PullDown begin the slide-in. After 1.5 seconds both banners are
        // near x = 0 and the popup is near y = 1.4.
        started.DoAnimate = completed.working = 1;
        popup.PullDown();
        Scene.Run(1.5f);
        Assert.InRange(started.transform.position.x, 0f, 0.4f);
        Assert.InRange(completed.transform.position.x, 0f, 0.4f);
        Assert.InRange(popup.transform.position.y, 1.35f, 1.5f);
        // Go_Right and PullUp send the pieces back. The Completed banner returns to -15 and clears
        // working within 1.5 seconds.
        completed.Go_Right();
        popup.PullUp();
        Scene.Run(1.5f);
        Assert.Equal((-15f, 0), (completed.transform.position.x, completed.working));
        Assert.InRange(popup.transform.position.y, 10f, 10.15f);
        // The Started banner is still between 1 and 15 at this point. It needs one more second to
        // reach -15 and clear its Go_Right flag.
        Assert.InRange(started.transform.position.x, 1f, 15f);
        Scene.Run(1f);
        Assert.Equal((-15f, 0), (started.transform.position.x, started.Go_Right));
    }

    [Fact]
    public void HUD_panels_open_then_show_their_digits_and_the_plus_blinks()
    {
        var ui = Scene.Wire(new GameObject("UI").AddComponent<UI_Animate>());
        ui.Open_Speed = 2;
        var plus = Scene.Wire(new GameObject("Plus").AddComponent<UI_Score_Plus_Blink>());
        // Before ON is set, the panels sit at scale 0.1 and the digits and the plus are hidden.
        Scene.Frame(0.02f);
        Assert.Equal(0.1f, ui.val_time.localScale.x);
        Assert.False(ui.Dig_12.activeSelf || plus.Plus_Obj.activeSelf);
        // With Open_Speed 2, the digits are still hidden after 0.4 seconds. By 0.6 seconds they
        // are shown, ON has reset to 0 and the plus is visible.
        ui.ON = 1;
        Scene.Run(0.4f);
        Assert.False(ui.Dig_1.activeSelf);
        Scene.Run(0.2f);
        Assert.True(ui.Dig_1.activeSelf && ui.Dig_12.activeSelf);
        Assert.Equal(0, ui.ON);
        Assert.True(plus.Plus_Obj.activeSelf);
        // Half a second later the plus has blinked off.
        Scene.Run(0.5f);
        Assert.False(plus.Plus_Obj.activeSelf);
        // Make_OFF is checked with no frame run afterwards, so the shrink to 0.1 and the hidden
        // digits happen within the call itself.
        ui.Make_OFF();
        Assert.Equal(0.1f, ui.val_speed.localScale.x);
        Assert.False(ui.Dig_6.activeSelf);
    }

    [Fact]
    public void J21_Camera_follower_trains_and_loading_screen()
    {
        var cam = MainCamera().gameObject.AddComponent<Camera_Aspect_Ratio>();
        var car = new GameObject("Ambulance", "Ambulance");
        car.transform.position = new Vector3(3, 1, 40);
        var follower = new GameObject("Follower").AddComponent<Follow_Ambulance>();
        // Each train is cast to dynamic so one loop can set Speed, Pos_Front and Pos_Back on two
        // unrelated component types.
        var trains = new Component[] { new GameObject("Train 1").AddComponent<Train_Move_1>(), new GameObject("Train 2").AddComponent<Train_Move_2>() }
            .Select(t => (dynamic)Scene.Wire(t)).ToArray();
        foreach (var train in trains)
        {
            train.Speed = 2;
            train.Pos_Front.position = new Vector3(0, 0, 100);
            train.Pos_Back.position = new Vector3(0, 0, -3);
        }
        var loading = Scene.Wire(Scene.Plain("Loading").AddComponent<Dynamic_Loading_GUI>());
        Scene.Frame(0.02f);
        Assert.Equal(1.6f, cam.camera.aspect);
        // The camera script sets the aspect to 1.6 and keeps the screen from sleeping.
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        // The follower takes the ambulance's z of 40, but its x stays at 0 instead of following
        // the ambulance's 3.
        Assert.Equal(40, follower.transform.position.z);
        Assert.Equal(0, follower.transform.position.x);
        // After one frame the two trains sit at z = 2 and z = -2.
        Assert.Equal(2, trains[0].transform.position.z);
        Assert.Equal(-2, trains[1].transform.position.z);
        // The loading screen shows one of its two textures.
        Assert.Contains(loading.renderer.material.mainTexture, new[] { loading.Tex_1, loading.Tex_2 });
        // On the second frame, the second train is expected at Pos_Front's z of 100.
        Scene.Frame(0.02f);
        Assert.Equal(100, trains[1].transform.position.z);
    }

    [Fact]
    public void Wheels_suspension_freeze_centre_of_mass_and_video_ad()
    {
        var wheels = Scene.Wire(new GameObject("Wheels").AddComponent<Wheels_Suspension_Position>());
        // The first wheel collider is grounded with a hit point at y = 0.3, and its wheel is
        // expected to move there. The second wheel keeps its 0.7.
        wheels.WC_1.isGrounded = true;
        wheels.WC_1.groundHit = new WheelHit { point = new Vector3(0, 0.3f, 0) };
        wheels.Wheel_2.position = new Vector3(0, 0.7f, 0);
        var freeze = Scene.Wire(new GameObject("Freeze").AddComponent<Ambulance_Wheels_Freeze>());
        // The starting motor torque of 40 is expected to be replaced by a brake torque of 50 and a
        // motor torque of 0.
        freeze.Collider_3.motorTorque = 40;
        var body = new GameObject("Body");
        // The body starts kinematic. After a frame it uses COM's y of -0.5 as its centre of mass
        // and is no longer kinematic.
        body.AddComponent<Rigidbody>().isKinematic = true;
        var centre = Scene.Wire(body.AddComponent<Ambulance_CenterOfMass>());
        centre.COM.localPosition = new Vector3(0, -0.5f, 0.2f);
        // The ad object is expected to open its url exactly once on the first frame.
        new GameObject("Ad").AddComponent<Video_Ad_Online>().url = "https://ads.example/video";
        Scene.Frame(0.02f);
        Assert.Equal((0.3f, 0.7f), (wheels.Wheel_1.position.y, wheels.Wheel_2.position.y));
        Assert.Equal((50f, 0f), (freeze.Collider_3.brakeTorque, freeze.Collider_3.motorTorque));
        Assert.Equal(-0.5f, body.rigidbody.centerOfMass.y);
        Assert.False(body.rigidbody.isKinematic);
        Assert.Equal(new[] { "https://ads.example/video" }, Application.openedURLs);
    }
}
