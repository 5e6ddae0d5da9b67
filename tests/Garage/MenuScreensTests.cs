/*
 * Presses garage menu buttons by name and checks the open panels reported by the garage screen. It
 * also checks the rate window counter, the skins camera and turntable switch, and quitting.
 */
using AppAdvisory.VSRATE;
using UnityEngine;
using Xunit;

public class MenuScreensTests : EngineTest
{
    static bool On(string name) { return GarageScene.Get(name).activeSelf; }

    /// <summary>
    /// Returns the text after "open: " up to the next " |".
    /// </summary>
    static string Open()
    {
        string s = GarageScene.Screen();
        int i = s.IndexOf("open: ") + 6;
        return s.Substring(i, s.IndexOf(" |", i) - i);
    }

    // Each row: the buttons pressed in order, then the panels open.
    [Theory]
    [InlineData("play", "garageMenu")]
    [InlineData("play race", "garageMenu, location panel")]
    [InlineData("play race backFromLocation", "garageMenu")]
    [InlineData("play race back", "garageMenu")]
    [InlineData("play race Choose_Steering backFromSteering", "garageMenu, location panel")]
    [InlineData("play MainMenu", "Start panel")]
    [InlineData("SettingsMenu", "Start panel, settingsPanel")]
    [InlineData("SettingsMenu MainMenu", "Start panel")]
    [InlineData("SettingsMenu Open_PP_Panel", "Start panel, settingsPanel, ppPanel")]
    [InlineData("SettingsMenu Open_PP_Panel Exit_PP_Panel", "Start panel, settingsPanel")]
    [InlineData("SettingsMenu Open_Credits_Panel", "Start panel, CreditsObj")]
    [InlineData("SettingsMenu Open_Credits_Panel Exit_Credits_Panel", "Start panel, settingsPanel")]
    [InlineData("Open_Quit_Panel", "Start panel, quitPanel")]
    [InlineData("Open_Quit_Panel Exit_Quit_Panel", "Start panel")]
    [InlineData("play Open_Buy_Panel", "buyPanel")]
    [InlineData("play Open_Buy_Panel Exit_Buy_Panel", "garageMenu")]
    [InlineData("Open_Rate_Panel", "Start panel, ratePanel")]
    [InlineData("Open_Rate_Panel Exit_Rate_Panel", "Start panel")]
    [InlineData("Open_Skins_Panel", "Start panel, skinsPanel")]
    [InlineData("Open_Skins_Panel Exit_Skins_Panel", "Start panel, garageMenu")]
    [InlineData("Open_GDPR_Panel", "Start panel, GDPR_Panel")]
    [InlineData("Open_GDPR_Panel Accept_GDPR", "Start panel")]
    public void ButtonsOpenAndCloseScreens(string presses, string open)
    {
        // GDPR is accepted first, so its panel is listed only in the rows that open it.
        PlayerPrefs.SetString("GDPR_Accept", "gacc");
        GarageScene.Build();
        EngineHost.Frame();
        // Every row is non-empty and names only garage methods, so a plain split is enough here.
        foreach (var m in presses.Split(' ')) typeof(garage).GetMethod(m).Invoke(garage.Instance, null);

        Assert.Equal(open, Open());
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void RateAsksTheRatingWindowOnce()
    {
        GarageScene.Build();
        EngineHost.Frame();
        // RateUsManager's counter is not reset between tests, so the count is read before
        // pressing.
        int asked = RateUsManager.timesAsked;
        garage.Instance.Open_Rate_Panel();
        Assert.Equal(asked + 1, RateUsManager.timesAsked);
        Assert.False(On("start panel content"));
        garage.Instance.Exit_Rate_Panel();
        Assert.True(On("start panel content"));
        // Leaving the panel must not ask for the window again.
        Assert.Equal(asked + 1, RateUsManager.timesAsked);
    }

    [Fact]
    public void SkinsPanelSwitchesCameraAndTurntable()
    {
        GarageScene.Build();
        EngineHost.Frame();
        var g = garage.Instance;
        g.Open_Skins_Panel();
        Assert.True(On("cameraSkins") && g._rotateSkins.enabled && returnButton.Instance.inSkins);
        Assert.False(On("cameraDefault") || g._rotateCar.enabled || g.startPanelImage.enabled);

        // Setting 2_choosed to 1 before leaving is expected to put the "skin Policeman" material
        // on the player renderer.
        PlayerPrefs.SetInt("2_choosed", 1);
        g.Exit_Skins_SelectButton_Panel();
        Assert.True(On("cameraDefault") && On("garageMenu") && g._rotateCar.enabled);
        // Leaving is expected to undo each switch made on opening and to show garageMenu.
        Assert.False(On("cameraSkins") || On("skinsPanel") || g._rotateSkins.enabled || returnButton.Instance.inSkins);
        Assert.Equal("skin Policeman", skinsController.Instance.player_Renderer.sharedMaterials[0].name);
    }

    [Fact]
    public void QuitClosesTheApp()
    {
        GarageScene.Build();
        EngineHost.Frame();
        garage.Instance.quit();
        Assert.True(EngineHost.HasQuit);
    }
}
