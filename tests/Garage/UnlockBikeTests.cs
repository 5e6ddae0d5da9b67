/*
 * Tests the garage unlock flow. Each test saves the selected vehicle and play time as preferences,
 * then builds the garage scene and runs one frame through Open. It then calls garage.Instance
 * methods and checks preferences, which scene objects are active, the price text and the sounds
 * played. The cheat and time-gift methods write to the same Time_InGame preference that buyCar and
 * CheckTimeAfterPurchase read.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UnlockBikeTests : EngineTest
{
    /// <summary>
    /// Looks objects up by name in the built garage scene, so it only works after Open has run
    /// GarageScene.Build.
    /// </summary>
    static bool On(string name) { return GarageScene.Get(name).activeSelf; }
    static Text Price() { return GarageScene.Get("car price").GetComponent<Text>(); }

    /// <summary>
    /// Writes the preferences before building the scene, so the garage starts with this selection
    /// and play time already stored.
    /// </summary>
    static void Open(int selected, int minutes)
    {
        PlayerPrefs.SetInt("selectedCar", selected);
        PlayerPrefs.SetInt("Time_InGame", minutes);
        GarageScene.Build();
        EngineHost.Frame();
    }

    /// <summary>
    /// Selection 1 with 60 minutes and selection 2 with 125 minutes are each enough to buy the
    /// vehicle. The stored string value and the single reported achievement both depend on which
    /// vehicle was bought.
    /// </summary>
    [Theory]
    [InlineData(1, 60, "SUPERBIKE", "SuperbikeUnlocked", "sbun", "Superbike")]
    [InlineData(2, 125, "POLICE BIKE", "PoliceUnlocked", "pbun", "Police")]
    public void EnoughPlayTimeUnlocksTheBike(int selected, int minutes, string bike, string flag, string value, string achievement)
    {
        Open(selected, minutes);
        garage.Instance.buyCar();

        Assert.Equal(1, PlayerPrefs.GetInt(bike));
        Assert.Equal(value, PlayerPrefs.GetString(flag));
        Assert.Equal(new[] { achievement }, GPautentication.unlockedAchievements);
        Assert.True(On("raceButton") && On("unlockParticle"));
        Assert.False(On("locked car panel"));
        Assert.True(GarageScene.Get("menu rider").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("salute"));
        Assert.Contains(garage.Instance.sound_unlockedMoto, GarageScene.Get("garage").GetComponent<AudioSource>().oneShots);
    }

    [Fact]
    public void NotEnoughTimeIsDeniedWithARedPriceAndAHint()
    {
        // Selection 2 with 100 minutes is refused, while 125 minutes passes in the theory above.
        Open(2, 100);
        garage.Instance.buyCar();

        Assert.Equal(0, PlayerPrefs.GetInt("POLICE BIKE"));
        Assert.False(PlayerPrefs.HasKey("PoliceUnlocked"));
        Assert.False(On("raceButton"));
        Assert.Contains(garage.Instance.sound_accessdenied, GarageScene.Get("garage").GetComponent<AudioSource>().oneShots);
        // The price flashes red, then is back to yellow by 0.24 s. The hint is still on at 0.24 s
        // and off by 2.04 s.
        Assert.Equal(Color.red, Price().color);
        Assert.True(On("textDecrease"));
        EngineHost.Run(0.24f);
        Assert.Equal(new Color(1, 0.89f, 0, 1), Price().color);
        Assert.True(On("textDecrease"));
        EngineHost.Run(1.8f);
        Assert.False(On("textDecrease"));
        Assert.Empty(GPautentication.unlockedAchievements);
    }

    // Each tap takes the stored play time off the list price once, however often it is tapped.
    [Fact]
    public void CheckTimeAfterPurchaseTakesThePlayTimeOffTheListPrice()
    {
        Open(0, 0);
        // Two right taps from selection 0 move to the vehicle whose price is checked here. With 60
        // minutes stored the price shows 60, so its list price is 120.
        garage.Instance.right();
        garage.Instance.right();
        garage.Instance.GiveMe60Minutes();
        garage.Instance.CheckTimeAfterPurchase();
        garage.Instance.CheckTimeAfterPurchase();

        Assert.Equal("60", Price().text);
        Assert.False(On("text_ready_unlock"));
        // Buying while the shown price is above zero leaves the vehicle locked.
        garage.Instance.buyCar();
        Assert.Equal(0, PlayerPrefs.GetInt("POLICE BIKE"));
        // Raising the time to 120 brings the shown price to 0 and turns on the ready hint, but not
        // the race button.
        garage.Instance.GiveMeMinutes();
        garage.Instance.CheckTimeAfterPurchase();
        Assert.Equal("0", Price().text);
        Assert.True(On("text_ready_unlock"));
        Assert.False(On("text_notready_unlock") || On("raceButton"));
    }

    [Fact]
    public void SeventhCheatTapGivesTwoHoursOnce()
    {
        Open(0, 5);
        // Six taps only count up in CH_COUNT. The seventh sets play time to 120 and stores the
        // Cheated value.
        for (int i = 0; i < 6; i++) garage.Instance.Cheating();
        Assert.Equal(5, PlayerPrefs.GetInt("Time_InGame"));
        Assert.Equal(6, PlayerPrefs.GetInt("CH_COUNT"));

        garage.Instance.Cheating();
        Assert.Equal(120, PlayerPrefs.GetInt("Time_InGame"));
        Assert.Equal("chhh", PlayerPrefs.GetString("Cheated"));
        Assert.False(On("crashlyticsTest"));

        // After the time is reset to 5, a further tap does not give the time again and shows the
        // crashlyticsTest object instead.
        PlayerPrefs.SetInt("Time_InGame", 5);
        garage.Instance.Cheating();
        Assert.Equal(5, PlayerPrefs.GetInt("Time_InGame"));
        Assert.True(On("crashlyticsTest"));
    }

    [Fact]
    public void TimeGiftsAndDeleteAll()
    {
        Open(1, 5);
        // GiveMe60Minutes replaces the 5 stored minutes with 60 rather than adding to them, which
        // would give 65.
        garage.Instance.GiveMe60Minutes();
        Assert.Equal(60, PlayerPrefs.GetInt("Time_InGame"));
        garage.Instance.GiveMeMinutes();
        Assert.Equal(120, PlayerPrefs.GetInt("Time_InGame"));
        // DelAllPrefs removes the checked keys, including the two that Open wrote.
        garage.Instance.DelAllPrefs();
        Assert.False(PlayerPrefs.HasKey("Time_InGame") || PlayerPrefs.HasKey("selectedCar") || PlayerPrefs.HasKey("CHOPPER"));
    }
}
