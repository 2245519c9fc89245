/*
 * Drives the main menu, the help and info panels, the daily reward and the achievements screen
 * through simulated taps and drags. It then checks which panels are active, which textures show,
 * which prefs were saved, which scene loads and which URLs were opened. Each test builds its
 * objects, wires them and runs one 0.02 s frame so start-up code runs before the first tap.
 * Buttons stay in the scene once made, so each new one gets its own x.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>J2 to J6 and J8: the main menu, help and info panels, the daily reward and achievements.</summary>
public class MenuTests : SceneTest
{
    /// <summary>
    /// The toggle buttons sit at x 10, 20 and 30, and Button makes 9-unit boxes, so they span
    /// 5.5–14.5, 15.5–24.5 and 25.5–34.5 and a tap never hits two. Any prefs a test sets before
    /// calling this are what the menu reads on its first frame.
    /// </summary>
    private Menu_Main Menu()
    {
        var menu = Scene.Wire(MainCamera().gameObject.AddComponent<Menu_Main>());
        menu.Plane_Music = Button("Button_Music", 10);
        menu.Plane_Sound = Button("Button_Sound", 20);
        menu.Plane_Controls = Button("Button_Control", 30);
        Scene.Frame(0.02f);
        return menu;
    }

    /// <summary>
    /// Sets the prefs path to its own value; tests call this between writing a value and checking
    /// that it was saved.
    /// </summary>
    private static void Reload() => PlayerPrefs.FilePath = PlayerPrefs.FilePath;

    [Fact]
    public void J2_Main_menu_opens_the_level_picker_and_loads_an_environment()
    {
        var menu = Menu();
        Assert.Equal(1f, AudioListener.volume);
        Tap(Button("Button_Quick_Play", 40));
        Assert.True(menu.Plane_Levels_Obj.activeSelf && menu.Plane_Close.activeSelf);
        Assert.False(menu.Plane_Menu_Main.activeSelf);
        Tap(Button("Button_Close", 50));
        Assert.True(menu.Plane_Menu_Main.activeSelf);
        Assert.False(menu.Plane_Levels_Obj.activeSelf || menu.Plane_Close.activeSelf);
        Tap(Button("Button_Settings", 60));
        Assert.True(menu.Plane_Menu_Settings.activeSelf);
        // Picking the desert saves level 2 as Current_Level and loads scene 5.
        Tap(Button("Button_Environment_Desert", 70));
        Assert.Equal((2, 5), (PlayerPrefs.GetInt("Current_Level"), Application.loadedLevel));
        Assert.True(menu.Plane_Loading.activeSelf);
        // Help also disables the menu script, which the help panel's close in J3 enables again.
        Tap(Button("Button_Help", 80));
        Assert.True(menu.Object_Help.activeSelf);
        Assert.False(menu.enabled || menu.Plane_Menu_Settings.activeSelf);
    }

    [Fact]
    public void Menu_toggles_flip_their_texture_and_are_saved()
    {
        // Set before the menu starts so music is already playing on its first frame.
        PlayerPrefs.SetInt("Music_Status", 1);
        var menu = Menu();
        Assert.True(menu.camera.audio.isPlaying);
        Assert.Same(menu.Data_Sound_ON, menu.Value_Sound.renderer.material.mainTexture);
        Tap(menu.Plane_Music, menu.Plane_Sound, menu.Plane_Controls);
        Assert.Same(menu.Data_Music_OFF, menu.Value_Music.renderer.material.mainTexture);
        Assert.Same(menu.Data_Sound_OFF, menu.Value_Sound.renderer.material.mainTexture);
        Assert.Same(menu.Data_Controls_Touch, menu.Value_Controls.renderer.material.mainTexture);
        Assert.False(menu.camera.audio.isPlaying);
        Assert.Equal(1f, AudioListener.volume);
        Reload();
        // The default of 1 means a missing key would read as on, so these 0s show the off states
        // were written.
        Assert.Equal((0, 0, "Touch"), (PlayerPrefs.GetInt("Music_Status", 1), PlayerPrefs.GetInt("Sound_Status", 1), PlayerPrefs.GetString("Input_Status")));
        Tap(menu.Plane_Music, menu.Plane_Sound, menu.Plane_Controls);
        Reload();
        Assert.Equal((1, 1, "Motion"), (PlayerPrefs.GetInt("Music_Status"), PlayerPrefs.GetInt("Sound_Status"), PlayerPrefs.GetString("Input_Status")));
        Assert.True(menu.camera.audio.isPlaying);
    }

    [Fact]
    public void Each_environment_saves_its_level_and_the_other_buttons_load_or_link()
    {
        Menu();
        // Each environment button sits at 100 + level × 10, from City at 110 to OldCity at 180.
        // loadedLevel is reset to -1 before each tap so the check sees only that tap's load.
        var levels = new[] { ("City", 1), ("Desert", 2), ("Green", 3), ("Factory", 4), ("OldCity", 8) };
        foreach (var (name, level) in levels)
        {
            Application.loadedLevel = -1;
            Tap(Button("Button_Environment_" + name, 100 + level * 10));
            Reload();
            Assert.Equal((level, 5), (PlayerPrefs.GetInt("Current_Level"), Application.loadedLevel));
        }
        // x is 300 + scene × 10 + tag length, which puts Button_Achievements at 379, Store at 365
        // and Button_Info at 401.
        foreach (var (tag, scene) in new[] { ("Button_Achievements", 6), ("Store", 6), ("Button_Info", 9) })
        {
            Application.loadedLevel = -1;
            Tap(Button(tag, 300 + scene * 10 + tag.Length));
            Assert.Equal(scene, Application.loadedLevel);
        }
        Tap(Button("Button_FB", 500), Button("Button_Twitter", 510), Button("Exit", 520));
        Assert.Equal(2, Application.openedURLs.Count);
        Assert.True(Application.quitRequested);
    }

    /// <summary>
    /// Adds a disabled menu of the given type, so the panel's close can be seen enabling it, and
    /// then adds the panel. Scroll_Speed is set through reflection because T is only known as a
    /// MonoBehaviour. A panel without that public field makes GetField return null and the call
    /// throw. The J3 and J5 bounds assume speed 10.
    /// </summary>
    private static T Panel<T>(Type menu_type) where T : MonoBehaviour
    {
        var menu = Scene.Wire((Behaviour)MainCamera().gameObject.AddComponent(menu_type));
        menu.enabled = false;
        var panel = Scene.Wire(new GameObject("Panel").AddComponent<T>());
        typeof(T).GetField("Scroll_Speed").SetValue(panel, 10f);
        Scene.Frame(0.02f);
        return panel;
    }

    /// <summary>
    /// A vertical drag: one Began touch at y = from, then a Moved touch at y = to every 0.02 s,
    /// about fifty per second.
    /// </summary>
    private static void Drag(float from, float to, float seconds)
    {
        Touch(0, from, TouchPhase.Began);
        for (float t = 0; t < seconds; t += 0.02f)
            Touch(0, to, TouchPhase.Moved);
    }

    [Fact]
    public void J3_Help_panel_scrolls_within_its_bounds_and_closes_back_to_the_menu()
    {
        var help = Panel<Game_Info_Help_Scroll>(typeof(Menu_Main));
        // At speed 10, one second of upward drag lifts the panel about 10 units.
        Drag(100, 150, 1);
        Assert.InRange(help.transform.position.y, 9.5f, 10.5f);
        // Longer drags stop at the bounds: 17.4 at the top and 0 at the bottom.
        Drag(100, 200, 1.5f);
        Assert.Equal(17.4f, help.transform.position.y);
        Drag(100, 50, 3);
        Assert.Equal(0f, help.transform.position.y);
        Tap(Button("Button_FB", 500), Button("Button_Twitter", 510), Button("Link_Gmail", 520), Button("Link_Info", 530));
        Assert.Equal(4, Application.openedURLs.Count);
        // Close re-enables the Menu_Main that Panel left disabled, shows the settings plane and
        // hides the help panel.
        Tap(Button("Button_Close", 540));
        Assert.True(Camera.main.GetComponent<Menu_Main>().enabled);
        Assert.True(help.Plane_Settings.activeSelf);
        Assert.False(help.gameObject.activeSelf);
    }

    [Fact]
    public void J4_Game_info_shows_one_panel_for_each_button()
    {
        var info = Scene.Wire(MainCamera().gameObject.AddComponent<Game_Info>());
        Scene.Frame(0.02f);
        Assert.True(info.Plane_Info.activeSelf);
        Assert.False(info.Plane_Team.activeSelf || info.Plane_About.activeSelf);
        var team = Button("Info_Team", 10);
        // Separate Began and Ended touches on the team button at x 10 show the hover texture while
        // it is pressed. Only the release restores the normal texture and opens the team plane.
        Touch(10, 0, TouchPhase.Began);
        Assert.Same(info.Tex_Team_Hover, info.Button_Team.renderer.material.mainTexture);
        Touch(10, 0, TouchPhase.Ended);
        Assert.Same(info.Tex_Team_Normal, info.Button_Team.renderer.material.mainTexture);
        Assert.True(info.Plane_Team.activeSelf);
        Assert.False(info.Plane_Info.activeSelf || info.Plane_About.activeSelf);
        Tap(Button("Info_Back", 20));
        Assert.True(info.Plane_Info.activeSelf);
        Assert.False(info.Plane_Team.activeSelf);
        Tap(Button("Info_Privacy", 30), Button("Main_Menu", 40));
        Assert.Single(Application.openedURLs);
        Assert.Equal(7, Application.loadedLevel);
        // About disables Game_Info, which the about panel's close in J5 enables again.
        Tap(Button("Info_About", 50));
        Assert.True(info.Plane_About.activeSelf);
        Assert.False(info.Plane_Info.activeSelf || info.enabled);
    }

    [Fact]
    public void J5_About_panel_scrolls_within_its_bounds_and_closes_back_to_game_info()
    {
        var about = Panel<Game_Info_About_Scroll>(typeof(Game_Info));
        Drag(100, 200, 1);
        Assert.Equal(5.7f, about.transform.position.y);
        // From the top bound of 5.7, a 0.3 s downward drag at speed 10 moves about 3 units, so the
        // panel ends between 2.5 and 2.9, short of the bottom bound.
        Drag(100, 50, 0.3f);
        Assert.InRange(about.transform.position.y, 2.5f, 2.9f);
        Tap(Button("Button_Close", 540));
        Assert.True(Camera.main.GetComponent<Game_Info>().enabled);
        Assert.True(about.Plane_Info.activeSelf);
        Assert.False(about.gameObject.activeSelf);
    }

    /// <summary>
    /// Clears the scene and prefs on every call, because one test builds several panels and the
    /// base constructor resets only once. It also recreates the camera that the reset removed. Keys
    /// are written before the panel exists so its first frame reads them. Daily_Task_Status starts
    /// at 1 so that a later 0 shows the panel found a reward due.
    /// </summary>
    private Daily_Task_Management Daily(int days_completed, int last_day = 0)
    {
        Scene.Reset();
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("Days_Completed", days_completed);
        PlayerPrefs.SetInt("Last_Appearead", last_day);
        PlayerPrefs.SetInt("Daily_Task_Status", 1);
        MainCamera();
        var daily = Scene.Wire(new GameObject("Daily").AddComponent<Daily_Task_Management>());
        daily.Speed = 20;
        Scene.Frame(0.02f);
        return daily;
    }

    [Fact]
    public void J6_Daily_reward_shows_the_day_and_a_tap_ticks_it()
    {
        // Two days done means day 3 is offered with 700 coins, day 2 is already ticked and today's
        // day of month is saved as the last appearance.
        var daily = Daily(2);
        Assert.True(daily.Day_3.activeSelf && daily.Tick_2.activeSelf);
        Assert.False(daily.Day_2.activeSelf || daily.Tick_3.activeSelf || daily.Menu_Main.activeSelf);
        Assert.Equal((3, 700, DateTime.Now.Day), (PlayerPrefs.GetInt("Daily_Task_Number"), PlayerPrefs.GetInt("Daily_Task_Coins"), PlayerPrefs.GetInt("Last_Appearead")));
        Scene.Run(1);
        Assert.Equal(0f, daily.transform.position.x);
        // Tapping day 3 ticks it and shows its reward, saving status 1 and task 3.
        Tap(Button("Day_3", 30));
        Assert.True(daily.Tick_3.activeSelf && daily.Reward_3.activeSelf);
        PlayerPrefs.FilePath = PlayerPrefs.FilePath;
        Assert.Equal((1, 3), (PlayerPrefs.GetInt("Daily_Task_Status"), PlayerPrefs.GetInt("Current_Daily_Task")));
        Tap(Button("Else", 40));
        Assert.True(daily.Menu_Main.activeSelf);
        Assert.False(daily.gameObject.activeSelf);
    }

    [Fact]
    public void Daily_reward_is_shown_once_a_day_for_five_days_with_each_days_coins()
    {
        var coins = new[] { 300, 500, 700, 1000, 1500 };
        for (int day = 0; day < 5; day++)
        {
            // Day % 28 + 1 is never today's day: the 28th gives 1, the 31st gives 4 and the 5th
            // gives 6. So a reward is always due, with task number day + 1 and status reset to 0.
            var daily = Daily(day, DateTime.Now.Day % 28 + 1);
            Assert.Equal((day + 1, coins[day], 0), (PlayerPrefs.GetInt("Daily_Task_Number"), PlayerPrefs.GetInt("Daily_Task_Coins"), PlayerPrefs.GetInt("Daily_Task_Status")));
            Assert.True(daily.gameObject.activeSelf);
        }
        // The panel stays hidden and the menu shows when it was already seen today or when all
        // five days are done, and no task number is saved.
        foreach (var (days, last) in new[] { (1, DateTime.Now.Day), (5, 0) })
        {
            var daily = Daily(days, last);
            Assert.False(daily.gameObject.activeSelf);
            Assert.True(daily.Menu_Main.activeSelf);
            Assert.Equal(0, PlayerPrefs.GetInt("Daily_Task_Number"));
        }
    }

    [Fact]
    public void J8_Achievements_show_each_levels_tasks_and_the_totals()
    {
        // Distances are 100 per task, and level 3 is left unset so it reads 0.
        foreach (var (level, tasks) in new[] { (1, 3), (2, 5), (4, 1), (8, 2) })
        {
            PlayerPrefs.SetInt(level + "_Tasks_Completed", tasks);
            PlayerPrefs.SetInt(level + "_Total_Distance", tasks * 100);
        }
        PlayerPrefs.SetInt("Total_Coins", 45678);
        var texts = Scene.Wire(new GameObject("Achievements").AddComponent<Coins_Count_Texts>());
        // A TextMesh is added to each row because the checks below read the row's text from it.
        foreach (var row in new[] { texts.Text_1, texts.Text_2, texts.Text_3, texts.Text_4, texts.Text_5, texts.Total_1, texts.Total_2, texts.Total_3, texts.Total_4, texts.Total_5 })
            row.AddComponent<TextMesh>();
        texts.UI_Number = Digits;
        Scene.Frame(0.02f);
        Assert.Equal(new[] { "Level [ 3 ]", "Level [ 5 ]", "Level [ 0 ]", "Level [ 1 ]", "Level [ 2 ]", "[ 300 ]", "[ 200 ]" },
            new[] { texts.Text_1, texts.Text_2, texts.Text_3, texts.Text_4, texts.Text_5, texts.Total_1, texts.Total_5 }.Select(t => t.GetComponent<TextMesh>().text));
        Assert.Equal("45678", Shown(texts.Total_Coins_01, texts.Total_Coins_02, texts.Total_Coins_03, texts.Total_Coins_04, texts.Total_Coins_05));
        // The levels total is the sum of tasks, 3 + 5 + 0 + 1 + 2 = 11, padded to three digits.
        Assert.Equal("011", Shown(texts.Total_Levels_01, texts.Total_Levels_02, texts.Total_Levels_03));
    }
}
