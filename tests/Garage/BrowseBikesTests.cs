/*
 * Steps the bike selection with the left and right arrows, checking the stored selectedCar, the
 * name and price texts, the lock and ready markers, the arrows and which bike model is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BrowseBikesTests : EngineTest
{
    static bool On(string name) { return GarageScene.Get(name).activeSelf; }
    static string Text(string name) { return GarageScene.Get(name).GetComponent<Text>().text; }

    [Fact]
    public void ArrowsStepThroughTheThreeBikes()
    {
        // 70 minutes cover SUPERBIKE, so its price shows 0 with the ready text. POLICE BIKE still
        // shows 50, which fits 120 minus 70.
        PlayerPrefs.SetInt("Time_InGame", 70);
        GarageScene.Build();
        EngineHost.Frame();
        var g = garage.Instance;

        g.right();
        Assert.Equal(1, PlayerPrefs.GetInt("selectedCar"));
        Assert.Equal("SUPERBIKE", Text("car name"));
        Assert.Equal("0", Text("car price"));
        Assert.True(On("text_ready_unlock") && On("locked car panel") && On("left") && On("right"));
        Assert.False(On("raceButton") || On("bike CHOPPER"));

        g.right();
        Assert.Equal("POLICE BIKE", Text("car name"));
        Assert.Equal("50", Text("car price"));
        Assert.True(On("text_notready_unlock") && On("bike POLICE BIKE"));
        Assert.False(On("text_ready_unlock") || On("right") || On("bike SUPERBIKE"));

        g.left();
        g.left();
        Assert.Equal(0, PlayerPrefs.GetInt("selectedCar"));
        Assert.Equal("CHOPPER", Text("car name"));
        Assert.True(On("raceButton") && On("bike CHOPPER") && On("right"));
        Assert.False(On("locked car panel") || On("left") || On("bike POLICE BIKE"));
        // Four arrow presses are expected to give four one-shot sounds on the garage's
        // AudioSource.
        Assert.Equal(4, GarageScene.Get("garage").GetComponent<AudioSource>().oneShots.Count);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void OutOfRangeSelectionFallsBackToBikeZero(bool right)
    {
        PlayerPrefs.SetInt("selectedCar", 2);
        GarageScene.Build();
        EngineHost.Frame();
        // The value is changed after the first frame, so the arrow starts from 3 or -1. Either
        // step lands outside 0 to 2 and is expected to fall back to bike 0, not to bike 1 as at
        // start.
        PlayerPrefs.SetInt("selectedCar", right ? 3 : -1);

        if (right) garage.Instance.right(); else garage.Instance.left();

        Assert.Equal(0, PlayerPrefs.GetInt("selectedCar"));
        Assert.Equal("CHOPPER", Text("car name"));
        Assert.True(On("raceButton") && On("bike CHOPPER") && On("right"));
        Assert.False(On("locked car panel") || On("left") || On("bike POLICE BIKE"));
        Assert.Empty(Exceptions);
    }
}
