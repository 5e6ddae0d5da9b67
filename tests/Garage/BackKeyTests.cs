using UnityEngine;
using Xunit;

public class BackKeyTests : EngineTest
{
    static void Escape()
    {
        Input.SetKeyUp(KeyCode.Escape);
        EngineHost.Frame();
    }

    static string Open()
    {
        string s = GarageScene.Screen();
        int i = s.IndexOf("open: ") + 6;
        return s.Substring(i, s.IndexOf(" |", i) - i);
    }

    // Each row: the garage buttons (or returnButton markers) pressed, then the panels open after Escape.
    // MainMenu comes first, so every later marker must clear the main-menu mark.
    [Theory]
    [InlineData("", "Start panel")]
    [InlineData("MainMenu", "Start panel, quitPanel")]
    [InlineData("MainMenu play", "Start panel")]
    [InlineData("MainMenu play race", "garageMenu")]
    [InlineData("MainMenu play race Race_Level", "garageMenu, location panel")]
    [InlineData("MainMenu play ImInUnlockCity", "garageMenu, location panel")]
    [InlineData("MainMenu SettingsMenu", "Start panel")]
    [InlineData("MainMenu SettingsMenu Open_PP_Panel", "Start panel, settingsPanel")]
    [InlineData("MainMenu SettingsMenu Open_Credits_Panel", "Start panel, settingsPanel")]
    [InlineData("MainMenu Open_Quit_Panel", "Start panel")]
    [InlineData("MainMenu play race ImInVideoAds", "garageMenu, location panel")]
    [InlineData("MainMenu play Open_Buy_Panel", "garageMenu")]
    [InlineData("MainMenu Open_Rate_Panel", "Start panel")]
    [InlineData("MainMenu Open_Skins_Panel", "Start panel, garageMenu")]
    public void EscapeLeavesTheMarkedGarageScreen(string presses, string open)
    {
        PlayerPrefs.SetString("GDPR_Accept", "gacc");
        GarageScene.Build();
        EngineHost.Frame();
        foreach (var m in presses.Split(' ', System.StringSplitOptions.RemoveEmptyEntries))
        {
            var gm = typeof(garage).GetMethod(m);
            if (gm != null) gm.Invoke(garage.Instance, null);
            else typeof(returnButton).GetMethod(m).Invoke(returnButton.Instance, null);
        }
        Escape();
        Assert.Equal(open, Open());
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void EscapeOnTheTrackTogglesTheOptionsPanel()
    {
        InScene("Desert");
        var go = Obj("manager");
        go.AddComponent<returnButton>();
        var m = go.AddComponent<Manager>();
        m.optionsPanel = Obj("options");
        m.optionsPanel.SetActive(false);
        m.gameGUI = Obj("gui");
        EngineHost.Frame();

        Escape();
        Assert.True(m.optionsPanel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Escape();
        Assert.False(m.optionsPanel.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        returnButton.Instance.ImInEndScreen();
        Escape();
        Assert.False(m.optionsPanel.activeSelf);
        Assert.Empty(Exceptions);
    }

    // mapManager's pause and resume do not mark the screen themselves, so the marks are set here.
    [Fact]
    public void EscapeInTheCityPausesAndResumes()
    {
        PlayerPrefs.SetString("UADS", "x");
        InScene("A_MainMap");
        var go = Obj("map");
        go.AddComponent<returnButton>();
        go.AddComponent<AudioSource>();
        Obj("bike").AddComponent<Rigidbody>().gameObject.AddComponent<BikeControl>();
        var m = go.AddComponent<mapManager>();
        m.pausePanel = Obj("pause");
        m.pausePanel.SetActive(false);
        m.gameGUI = Obj("gui");
        EngineHost.Frame();

        Escape();
        Assert.True(m.pausePanel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        returnButton.Instance.ImInPaused();
        Escape();
        Assert.False(m.pausePanel.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        returnButton.Instance.ImInEndScreen();
        Escape();
        Assert.False(m.pausePanel.activeSelf);
        Assert.Empty(Exceptions);
    }
}
