/*
 * Calls each link button by name and checks that exactly one URL was opened. Only Open_PP_lorrorix
 * writes PP, which Settings_Selector then shows as the cheat button.
 */
using UnityEngine;
using Xunit;

public class LinksTests : EngineTest
{
    [Theory]
    [InlineData("Open_FB_URL", "fb://page/000000000000000", false)]
    [InlineData("Open_YT_Page", "https://www.youtube.com/channel/YOUR_CHANNEL_ID", false)]
    [InlineData("Open_PP_lorrorix", "http://lorrorix.example/privacy-policy", true)]
    [InlineData("PP_GDPR", "http://lorrorix.example/privacy-policy", false)]
    public void LinkButtonsOpenTheirPage(string method, string url, bool writesPP)
    {
        GarageScene.Build();
        EngineHost.Frame();
        typeof(garage).GetMethod(method).Invoke(garage.Instance, null);

        Assert.Equal(new[] { url }, Application.openedURLs);
        // PP_GDPR opens the same page but is expected to leave PP unset.
        Assert.Equal(writesPP ? "ppp" : "", PlayerPrefs.GetString("PP"));
        garage.Instance.Settings_Selector();
        Assert.Equal(writesPP, GarageScene.Get("button_cheat").activeSelf);
    }
}
