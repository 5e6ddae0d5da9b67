/*
 * Checks that the mode hint shows the race or city hint according to which gameplay preference is
 * set, hides it after two seconds and stores an acknowledgement. With both preferences set, the
 * race hint wins. The loop runs twice on fresh objects while PlayerPrefs carry over.
 */
using UnityEngine;
using Xunit;

public class FirstDialogTests : EngineTest
{
    [Theory]
    [InlineData(true, false, "race")]
    [InlineData(false, true, "city")]
    [InlineData(true, true, "race")]
    [InlineData(false, false, "")]
    public void TheModesHintShowsForTwoSecondsOnce(bool race, bool city, string shown)
    {
        if (race) PlayerPrefs.SetString("Race_Gameplay", "x");
        if (city) PlayerPrefs.SetString("City_Gameplay", "x");
        // The second pass reads the acknowledgement written by the first, so neither hint may
        // appear then.
        for (int ride = 0; ride < 2; ride++)
        {
            var hints = Obj("hints").AddComponent<firstDialog>();
            hints.raceDialog = Obj("race hint");
            hints.cityDialog = Obj("city hint");
            hints.raceDialog.SetActive(false);
            hints.cityDialog.SetActive(false);
            EngineHost.Run(1.9f);
            // Visible at 1.9 s on the first pass only; the extra 0.2 s (2.1 s in total) must hide
            // it again.
            Assert.Equal(ride == 0 && shown == "race", hints.raceDialog.activeSelf);
            Assert.Equal(ride == 0 && shown == "city", hints.cityDialog.activeSelf);
            EngineHost.Run(0.2f);
            Assert.False(hints.raceDialog.activeSelf || hints.cityDialog.activeSelf);
            Assert.Equal(shown == "race", PlayerPrefs.GetString("RaceDialogOK") == "rdok");
            Assert.Equal(shown == "city", PlayerPrefs.GetString("CityDialogOK") == "cdok");
        }
    }
}
