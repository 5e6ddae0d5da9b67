/*
 * Tests checkForApk, which downloads a list of package names and compares it with the packages
 * installed on the phone, and apkAlter, which quits a modified build. Serve points http_proxy at a
 * loopback listener that answers with a fixed body, so the component's download reaches the test.
 * Installed packages are faked through AndroidJavaObject.InstalledPackages. A match writes
 * "appHacked" and hides both buttons. No match shows the remove-ads button unless "UADS" is
 * stored. Dispose stops the listener and restores the proxy variable that was saved when the test
 * was constructed.
 */
using System;
using System.Collections;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class PiracyTests : EngineTest, IDisposable
{
    /// <summary>
    /// 21 newline-separated names, com.pkg0 to com.pkg20. The first test installs the last name, so
    /// the whole list has to be read for the match.
    /// </summary>
    static readonly string List = string.Join("\n", Enumerable.Range(0, 21).Select(i => "com.pkg" + i));
    readonly string oldProxy = Environment.GetEnvironmentVariable("http_proxy");
    TcpListener listener;
    checkForApk apk;
    GameObject ads, skins;

    public void Dispose()
    {
        if (listener != null) listener.Stop();
        Environment.SetEnvironmentVariable("http_proxy", oldProxy);
    }

    // A local server answering every request with body (null: nothing listens), and the checker with its buttons.
    void Serve(string body)
    {
        listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // Port 0 lets the OS pick a free port. The proxy is set before the checker exists, so its
        // request goes to this address.
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
        // With a null body the listener stops right after its port is read, so the request meets a
        // closed port and the download fails.
        if (body == null) listener.Stop();
        else Task.Run(async () =>
        {
            try
            {
                // Answers at most five connections, then the task ends. Socket errors after
                // Dispose stops the listener are swallowed.
                for (int served = 0; served < 5; served++)
                    using (var client = await listener.AcceptTcpClientAsync())
                    using (var stream = client.GetStream())
                    {
                        await stream.ReadAsync(new byte[8192], 0, 8192);
                        // Content-Length counts UTF-8 bytes, not characters. "Connection: close"
                        // ends each exchange after one reply.
                        var reply = Encoding.UTF8.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + Encoding.UTF8.GetByteCount(body)
                            + "\r\nConnection: close\r\n\r\n" + body);
                        await stream.WriteAsync(reply, 0, reply.Length);
                    }
            }
            catch (Exception) { }
        });
        ads = Obj("remove ads button");
        // The ads button starts hidden, so seeing it active later proves that the checker showed
        // it.
        ads.SetActive(false);
        skins = Obj("skins button");
        apk = Obj("checker").AddComponent<checkForApk>();
        apk.RemoveAds_Button = ads;
        apk.RemoveSkins_Button = skins;
    }

    // Runs the download routine, waiting (bounded) for the answer.
    static void Load(IEnumerator routine)
    {
        // The first MoveNext runs up to the yielded WWW request. The loop polls for up to 1000 ×
        // 10 ms, about 10 s. The second MoveNext runs the code after the download.
        routine.MoveNext();
        var www = (WWW)routine.Current;
        for (int i = 0; i < 1000 && !www.isDone; i++) Thread.Sleep(10);
        routine.MoveNext();
    }

    [Fact]
    public void AListedPackageOnThePhoneMarksTheGameHackedAndHidesTheSkinsButton()
    {
        AndroidJavaObject.InstalledPackages.Add("com.pkg20");
        Serve(List);
        apk.InGameAppHackCheck();
        // The full check runs over frames. The loop pumps up to 500 frames with 10 ms sleeps until
        // the key appears.
        for (int i = 0; i < 500 && !PlayerPrefs.HasKey("appHacked"); i++) { EngineHost.Frame(); Thread.Sleep(10); }
        Assert.Equal("apha", PlayerPrefs.GetString("appHacked"));
        Assert.False(skins.activeSelf);
        Assert.False(ads.activeSelf);
    }

    [Theory]
    [InlineData(false, true)]
    [InlineData(true, false)]
    public void WithNoListedPackageTheRemoveAdsButtonShowsUnlessAdsAreRemoved(bool uads, bool adsShown)
    {
        if (uads) PlayerPrefs.SetString("UADS", "x");
        AndroidJavaObject.InstalledPackages.Add("com.other");
        Serve(List);
        Load(apk.LoadBundleIDs());
        Assert.Equal(adsShown, ads.activeSelf);
        Assert.True(skins.activeSelf);
        Assert.False(PlayerPrefs.HasKey("appHacked"));
    }

    [Fact]
    public void AFailedDownloadChangesNothingAndAShortListIsStillChecked()
    {
        AndroidJavaObject.InstalledPackages.Add("com.pkg1");
        Serve(null);
        Load(apk.LoadBundleIDs());
        Assert.False(ads.activeSelf);
        Assert.True(skins.activeSelf);
        Assert.False(PlayerPrefs.HasKey("appHacked"));

        // A second Serve replaces the listener. A two-entry list is still matched, so the list
        // does not need all 21 names.
        Serve("com.pkg0\ncom.pkg1");
        Load(apk.LoadBundleIDs());
        Assert.Equal("apha", PlayerPrefs.GetString("appHacked"));
        Assert.False(skins.activeSelf);
    }

    [Fact]
    public void AModifiedBuildQuits()
    {
        Obj("guard").AddComponent<apkAlter>();
        EngineHost.Frame();
        // Adding apkAlter and running one frame is enough for the host to record a quit.
        Assert.True(EngineHost.HasQuit);
    }
}
