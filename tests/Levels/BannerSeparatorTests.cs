/*
 * Tests that smartBannerSeparator places its separator for a banner of the connector's static
 * height, and shows it only with a loaded banner. Separator sets that height and a 1080x1920
 * screen before the component's first frame. Dispose puts both statics back after each test.
 */
using System;
using UnityEngine;
using Xunit;

// Banner gap. The banner connector's state is static: each test sets it and puts it back.
public class BannerSeparatorTests : EngineTest, IDisposable
{
    public void Dispose()
    {
        MIRETRA_GMA_Connector.admobBannerHeight = 0f;
        MIRETRA_GMA_Connector.isBannerLoaded = false;
    }

    static smartBannerSeparator Separator(float bannerHeight)
    {
        MIRETRA_GMA_Connector.admobBannerHeight = bannerHeight;
        Screen.SetResolution(1080, 1920, true);
        var sep = Obj("banner gap").AddComponent<smartBannerSeparator>();
        sep.separator = Obj("separator");
        sep.separator.transform.position = new Vector3(3, 10, 0);
        EngineHost.Frame();
        return sep;
    }

    /// <summary>
    /// With a banner height of 100 on the 1920-high screen, the separator lands at y 1825. With
    /// height 0 it keeps its own y of 10. X and z stay as set.
    /// </summary>
    [Theory]
    [InlineData(100f, 1825f)]
    [InlineData(0f, 10f)]
    public void SeparatorMovesUnderTheBanner(float bannerHeight, float y)
    {
        var sep = Separator(bannerHeight);
        Assert.Equal(new Vector3(3, y, 0), sep.separator.transform.position);
    }

    /// <summary>
    /// Even with a loaded banner, setting User_1_04_banner to 1 keeps the separator hidden.
    /// </summary>
    [Theory]
    [InlineData(true, false, true)]
    [InlineData(false, false, false)]
    [InlineData(true, true, false)]
    public void SeparatorShowsOnlyWithALoadedBanner(bool loaded, bool oldBannerUser, bool shown)
    {
        var sep = Separator(0f);
        sep.Separator_OFF();
        Assert.False(sep.separator.activeSelf);
        MIRETRA_GMA_Connector.isBannerLoaded = loaded;
        if (oldBannerUser) PlayerPrefs.SetString("User_1_04_banner", "1");
        sep.Separator_ON();
        Assert.Equal(shown, sep.separator.activeSelf);
    }
}
