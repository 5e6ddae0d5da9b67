/*
 * Checks the race-mode distance kept in PlayerPrefs under Race_Distance, the outfit unlocks it
 * triggers and the garage text that announces them. Ride builds a bike with a Rigidbody and
 * BikeControl and runs one frame. Move shifts the bike along x and runs a frame so the controller
 * sees the displacement.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Race distance unlocks (BikeControl).
public class RaceDistanceTests : EngineTest
{
    static GameObject Ride()
    {
        InScene("Desert");
        var bike = Obj("bike", "bike");
        bike.AddComponent<Rigidbody>();
        bike.AddComponent<BikeControl>();
        EngineHost.Frame();
        return bike;
    }

    static void Move(GameObject bike, float dx)
    {
        bike.transform.position = bike.transform.position + new Vector3(dx, 0, 0);
        EngineHost.Frame();
    }

    /// <summary>
    /// Each row gives a selected skin index, the kilometres its text promises and its outfit name.
    /// The stored unlock value is "sk_" plus index+1, so index 15 gives "sk_16".
    /// </summary>
    [Theory]
    [InlineData(15, 5, "Trucker")]
    [InlineData(6, 10, "Robber")]
    [InlineData(9, 15, "Prostitute")]
    [InlineData(30, 20, "Emo")]
    [InlineData(14, 50, "Firefighter")]
    public void RaceDistanceUnlocksTheOutfitItsTextPromises(int index, int km, string name)
    {
        PlayerPrefs.SetInt("selectedSkin", index);
        GarageScene.Build();
        EngineHost.Frame();
        skinsController.Instance.Skin_Checker();
        var text = skinsController.Instance.race_unlock_text;
        Assert.Equal("OR\n\nRIDE " + km + " KM IN RACE MODE", text.GetComponent<Text>().text);
        Assert.True(text.activeSelf);

        PlayerPrefs.SetString("Race_Gameplay", "ra");
        // Starts 2 m short. For 5 km: 4998 becomes 4999 after +1 m, then 5000 after -1 m. Movement
        // counts in either direction, and only reaching the target unlocks.
        PlayerPrefs.SetFloat("Race_Distance", km * 1000 - 2);
        var bike = Ride();
        Move(bike, 1);
        Assert.False(PlayerPrefs.HasKey("Skin_" + name + "_Unlocked"));
        Move(bike, -1);
        Assert.Equal("sk_" + (index + 1), PlayerPrefs.GetString("Skin_" + name + "_Unlocked"));

        // A rebuilt garage must hide the distance text and offer the select button for the
        // unlocked outfit.
        InScene("Garage");
        GarageScene.Build();
        EngineHost.Frame();
        skinsController.Instance.Skin_Checker();
        Assert.False(skinsController.Instance.race_unlock_text.activeSelf);
        Assert.True(skinsController.Instance.select_button.activeSelf);
    }

    [Fact]
    public void DistanceAddsUpAcrossRidesUntilTheCrash()
    {
        PlayerPrefs.SetString("Race_Gameplay", "ra");
        var bike = Ride();
        // A velocity of (0,3,4) has magnitude 5 m/s, and speed reads 18, which is 5 × 3.6 km/h.
        bike.GetComponent<Rigidbody>().velocity = new Vector3(0, 3, 4);
        Move(bike, 3000);
        Assert.Equal(18f, bike.GetComponent<BikeControl>().speed, 3);
        Assert.Equal(3000f, PlayerPrefs.GetFloat("Race_Distance"));

        // A new ride adds to the stored total: 3000 + 2500 = 5500, past the 5 km Trucker
        // threshold.
        bike = Ride();
        Move(bike, 2500);
        Assert.Equal(5500f, PlayerPrefs.GetFloat("Race_Distance"));
        Assert.Equal("sk_16", PlayerPrefs.GetString("Skin_Trucker_Unlocked"));
        // After the crash call, a 60 km move adds nothing and the 10 km Robber outfit stays
        // locked.
        BikeControl.Instance.StopPointEventsWhenCrash();
        Move(bike, 60000);
        Assert.Equal(5500f, PlayerPrefs.GetFloat("Race_Distance"));
        Assert.False(PlayerPrefs.HasKey("Skin_Robber_Unlocked"));
    }

    [Fact]
    public void OutsideRaceModeNothingIsCounted()
    {
        // In city mode, even 60 km leaves no distance key and no 50 km Firefighter unlock.
        PlayerPrefs.SetString("City_Gameplay", "ci");
        var bike = Ride();
        Move(bike, 60000);
        Assert.False(PlayerPrefs.HasKey("Race_Distance"));
        Assert.False(PlayerPrefs.HasKey("Skin_Firefighter_Unlocked"));
    }
}
