/*
 * Presses garage or returnButton buttons in order, then releases Escape for one frame and checks
 * which panels the garage screen lists as open, so each row shows where the back key leads from
 * that screen.
 */
using UnityEngine;
using Xunit;

public class BackKeyTests : EngineTest
{
    /// <summary>
    /// Escape is marked released before the frame runs, so scripts see it during that frame.
    /// </summary>
    static void Escape()
    {
        Input.SetKeyUp(KeyCode.Escape);
        EngineHost.Frame();
    }

    /// <summary>
    /// Returns the text between "open: " and the next " |". For "... open: Start panel, quitPanel |
    /// ..." it returns "Start panel, quitPanel".
    /// </summary>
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
        // RemoveEmptyEntries matters for the empty first row, which would otherwise yield one
        // empty name that neither type has.
        foreach (var m in presses.Split(' ', System.StringSplitOptions.RemoveEmptyEntries))
        {
            // A name is tried on garage first and falls through to returnButton only when garage
            // has no public method by that name.
            var gm = typeof(garage).GetMethod(m);
            if (gm != null) gm.Invoke(garage.Instance, null);
            else typeof(returnButton).GetMethod(m).Invoke(returnButton.Instance, null);
        }
        Escape();
        Assert.Equal(open, Open());
        Assert.Empty(Exceptions);
    }
}
