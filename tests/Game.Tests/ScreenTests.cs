/*
 * Checks the splash fade timing and the score screen's digit rows, using Scene.Run to advance time
 * and Shown to read digit objects back as a string.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest
{
    [Fact]
    public void J1_Splash_fades_in_holds_fades_out_and_loads_the_menu()
    {
        var splash = Scene.Plain("Splash").AddComponent<Splash_Screen>();
        splash.Speed = 1f;
        // With Speed 1 the alpha stays 0 for the first 0.4 s and is full by 2.2 s. It is fading at
        // 3.2 s with no scene loaded yet, and scene 7 loads by 4.3 s.
        Scene.Run(0.4f);
        Assert.Equal(0f, splash.renderer.material.color.a);
        Scene.Run(0.8f);
        Assert.InRange(splash.renderer.material.color.a, 0.5f, 0.9f);
        Scene.Run(1f);
        Assert.Equal(1f, splash.renderer.material.color.a);
        Scene.Run(1f);
        Assert.InRange(splash.renderer.material.color.a, 0.2f, 0.9f);
        Assert.Equal(-1, Application.loadedLevel);
        Scene.Run(1.1f);
        Assert.Equal(7, Application.loadedLevel);
    }

    [Fact]
    public void J9_Score_screen_draws_the_saved_values_as_digits()
    {
        PlayerPrefs.SetInt("SS_Score", 742);
        PlayerPrefs.SetInt("Total_Coins", 12345);
        PlayerPrefs.SetInt("SS_Near_Miss", 7);
        PlayerPrefs.SetInt("SS_High_Score", 980);
        PlayerPrefs.SetInt("SS_Current_Coins", 56);
        PlayerPrefs.SetInt("SS_Total_Distance", 4567);
        var s = Scene.Wire(Scene.Plain("Score").AddComponent<Score_Management>());
        s.UI_Number = Digits;
        Scene.Frame(0.02f);
        // Each value is zero-padded to its row's length: 7 on two digits reads "07", 980 on five
        // reads "00980" and 4567 on six reads "004567".
        Assert.Equal("742", Shown(s.Score_Score_01, s.Score_Score_02, s.Score_Score_03));
        Assert.Equal("12345", Shown(s.Score_TCoins_01, s.Score_TCoins_02, s.Score_TCoins_03, s.Score_TCoins_04, s.Score_TCoins_05));
        Assert.Equal("07", Shown(s.Score_NM_01, s.Score_NM_02));
        Assert.Equal("00980", Shown(s.Score_HScore_01, s.Score_HScore_02, s.Score_HScore_03, s.Score_HScore_04, s.Score_HScore_05));
        Assert.Equal("056", Shown(s.Score_Coins_01, s.Score_Coins_02, s.Score_Coins_03));
        Assert.Equal("004567", Shown(s.Score_TDistance_01, s.Score_TDistance_02, s.Score_TDistance_03, s.Score_TDistance_04, s.Score_TDistance_05, s.Score_TDistance_06));
    }
}
