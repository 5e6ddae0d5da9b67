/*
 * Checks the Manager that owns the options panel, the coin count and the hint dialogs, plus the
 * trigger scripts that report to it. Track wires the manager's panel, GUI, dialogs and coin text
 * next to a returnButton, then runs a frame so start-up code runs. Escape raises the Escape key-up
 * and runs a frame so Update sees it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Track manager, coins, hint triggers.
public class TrackManagerTests : EngineTest
{
    static Manager Track()
    {
        InScene("Desert");
        Obj("back").AddComponent<returnButton>();
        var m = Obj("manager").AddComponent<Manager>();
        m.optionsPanel = Obj("options");
        m.optionsPanel.SetActive(false);
        m.gameGUI = Obj("gui");
        m.dialog_JumpBonus = Obj("jump dialog");
        m.dialog_SlowDown = Obj("slow dialog");
        m.dialog_JumpBonus.SetActive(false);
        m.dialog_SlowDown.SetActive(false);
        m.coinsText = Obj("coins").AddComponent<Text>();
        EngineHost.Frame();
        return m;
    }

    static void Escape()
    {
        Input.SetKeyUp(KeyCode.Escape);
        EngineHost.Frame();
    }

    [Fact]
    public void EscapeOpensAndClosesTheOptionsPanel()
    {
        Time.timeScale = 0f; // left by a pause before the load
        PlayerPrefs.SetFloat("volume", 0.4f);
        var m = Track();
        // Loading the track must restore the timeScale that the earlier pause left at 0.
        Assert.Equal(1f, Time.timeScale);

        // The first Escape opens options, hides the game GUI, pauses time and mutes audio. The
        // second reverses all of this, taking the volume from the saved 0.4.
        Escape();
        Assert.True(m.optionsPanel.activeSelf);
        Assert.False(m.gameGUI.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(0f, AudioListener.volume);

        Escape();
        Assert.False(m.optionsPanel.activeSelf);
        Assert.True(m.gameGUI.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0.4f, AudioListener.volume);

        // With no saved volume, closing the panel falls back to a volume of 1.
        PlayerPrefs.DeleteKey("volume");
        m.openOptionsPanel();
        Escape();
        Assert.Equal(1f, AudioListener.volume);

        // Once the end screen is flagged, Escape must leave the options panel closed.
        returnButton.Instance.ImInEndScreen();
        Escape();
        Assert.False(m.optionsPanel.activeSelf);
    }

    /// <summary>
    /// Without the UADS preference the banner and separator are hidden; with it set to "1" both
    /// stay shown.
    /// </summary>
    [Theory]
    [InlineData(false, false)]
    [InlineData(true, true)]
    public void HideBannerUnlessAdsAreRemoved(bool adsRemoved, bool stillShown)
    {
        var m = Track();
        var sep = Obj("separator").AddComponent<smartBannerSeparator>();
        sep.separator = Obj("gap");
        if (adsRemoved) PlayerPrefs.SetString("UADS", "1");
        AdmobVNTIS.bannerShown = true;
        m.Hide_Admob_Banner();
        Assert.Equal(stillShown, AdmobVNTIS.bannerShown);
        Assert.Equal(stillShown, sep.separator.activeSelf);
    }

    [Fact]
    public void CoinCountsOnceForTheBikeAndIsRemoved()
    {
        var m = Track();
        var bike = Obj("bike", "bike");
        var coin = Obj("coin");
        coin.AddComponent<coinScript>();
        // A non-bike object leaves the coin text untouched.
        Trigger(coin, Obj("rock"));
        Assert.Equal("", m.coinsText.text);

        // Two bike triggers before the coin is destroyed count only once. The second coin shows
        // its count at once, without a frame.
        Trigger(coin, bike);
        Trigger(coin, bike);
        EngineHost.Frame();
        Assert.True(coin == null);
        Assert.Equal("1", m.coinsText.text);

        var coin2 = Obj("coin");
        coin2.AddComponent<coinScript>();
        Trigger(coin2, bike);
        Assert.Equal("2", m.coinsText.text);
    }

    [Fact]
    public void JumpHintShowsOnceForTwoSeconds()
    {
        var m = Track();
        var hint = Obj("jump");
        hint.AddComponent<showDialog_JumpBonus>();
        Trigger(hint, Obj("rock"));
        Assert.False(m.dialog_JumpBonus.activeSelf);

        Trigger(hint, Obj("bike", "bike"));
        // The jump hint is visible at 1.9 s and gone by 2.0 s. A later bike trigger shows nothing,
        // so it appears only once.
        EngineHost.Run(1.9f);
        Assert.True(m.dialog_JumpBonus.activeSelf);
        EngineHost.Run(0.1f);
        Assert.False(m.dialog_JumpBonus.activeSelf);

        Trigger(hint, Obj("bike", "bike"));
        Assert.False(m.dialog_JumpBonus.activeSelf);
    }

    [Fact]
    public void SlowDownHintNeedsSixtyFiveKmh()
    {
        var m = Track();
        var bike = Obj("bike", "bike");
        var body = bike.AddComponent<Rigidbody>();
        var control = bike.AddComponent<BikeControl>();
        var hint = Obj("slow");
        hint.AddComponent<showDialog_SlowDown>();

        // 18 m/s × 3.6 = 64.8 km/h, just under the threshold. The 20 m/s along z below gives 72.
        body.velocity = new Vector3(18f, 0, 0); // 64.8 km/h
        EngineHost.Frame();
        Trigger(hint, bike);
        Assert.False(m.dialog_SlowDown.activeSelf);

        body.velocity = new Vector3(0, 0, 20f);
        EngineHost.Frame();
        Assert.Equal(72f, control.speed, 3);
        Trigger(hint, Obj("rock"));
        Assert.False(m.dialog_SlowDown.activeSelf);
        Trigger(hint, bike);
        Assert.True(m.dialog_SlowDown.activeSelf);
        EngineHost.Run(2f);
        Assert.False(m.dialog_SlowDown.activeSelf);

        // The slow-down hint also shows only once.
        Trigger(hint, bike);
        Assert.False(m.dialog_SlowDown.activeSelf);
    }
}
