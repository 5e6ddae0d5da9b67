using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageOpensTests : EngineTest
{
    [Fact]
    public void StartShowsTheSelectedBikeWithItsLockAndMinutesLeft()
    {
        PlayerPrefs.SetInt("selectedCar", 1);
        PlayerPrefs.SetInt("Time_InGame", 45);
        GarageScene.Build();
        EngineHost.Frame();

        Assert.Equal("SUPERBIKE", GarageScene.Get("car name").GetComponent<Text>().text);
        Assert.True(GarageScene.Get("locked car panel").activeSelf);
        Assert.Equal("15", GarageScene.Get("car price").GetComponent<Text>().text);
        Assert.True(GarageScene.Get("text_notready_unlock").activeSelf);
        Assert.False(GarageScene.Get("raceButton").activeSelf);
        Assert.True(GarageScene.Get("bike SUPERBIKE").activeSelf);
    }
}
