/*
 * Tests serverConnector, which downloads two text files and turns them into "SHOWS_COUNT" and
 * "RATE_COUNT". Fetch runs a loopback HTTP server, routes requests to it through http_proxy, adds
 * the component, and pumps frames until both keys exist or 5 s pass. Its finally block restores
 * the proxy and stops the listener, which ends the server loop. The rows show which answers are
 * accepted. An unknown answer falls back to shows 1 and rate 4 and logs an error; a non-200 status
 * gives the same values without the log.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class ServerCountsTests : EngineTest
{
    /// <summary>Adds serverConnector with the fixed hosts sent to a local listener (answering adText/rateText with status) and runs frames until both counts are stored.</summary>
    serverConnector Fetch(string adText, string rateText, int status = 200)
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Task.Run(() =>
        {
            try
            {
                while (true)
                    using (var client = listener.AcceptTcpClient())
                    {
                        var stream = client.GetStream();
                        var buffer = new byte[4096];
                        var request = new StringBuilder();
                        // Reads until the blank line that ends the headers. A closed connection (n
                        // == 0) stops the read early.
                        while (!request.ToString().Contains("\r\n\r\n"))
                        {
                            int n = stream.Read(buffer, 0, buffer.Length);
                            if (n == 0) break;
                            request.Append(Encoding.ASCII.GetString(buffer, 0, n));
                        }
                        // A request naming acbmr.txt gets the ad text; every other request gets
                        // the rate text.
                        string body = request.ToString().Contains("acbmr.txt") ? adText : rateText;
                        // Content-Length uses body.Length, which equals the byte count only
                        // because these bodies are ASCII.
                        byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + " X\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
                        stream.Write(answer, 0, answer.Length);
                    }
            }
            catch (Exception) { }   // the listener was stopped
        });
        string saved = Environment.GetEnvironmentVariable("http_proxy");
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
        try
        {
            var connector = Obj("server").AddComponent<serverConnector>();
            var clock = Stopwatch.StartNew();
            // Pumps frames with 5 ms sleeps until both keys exist, capped at 5 s by the stopwatch.
            while (!(PlayerPrefs.HasKey("SHOWS_COUNT") && PlayerPrefs.HasKey("RATE_COUNT")) && clock.Elapsed.TotalSeconds < 5)
            {
                EngineHost.Frame();
                System.Threading.Thread.Sleep(5);
            }
            return connector;
        }
        finally
        {
            Environment.SetEnvironmentVariable("http_proxy", saved);
            listener.Stop();
        }
    }

    /// <summary>
    /// Ad answers 1 to 6 and 200 map to themselves, and "400" maps to 1. Every rate answer listed
    /// maps to its own number. None of these rows may log an error.
    /// </summary>
    [Theory]
    [InlineData("1", 1, "2", 2)]
    [InlineData("2", 2, "3", 3)]
    [InlineData("3", 3, "4", 4)]
    [InlineData("4", 4, "5", 5)]
    [InlineData("5", 5, "6", 6)]
    [InlineData("6", 6, "8", 8)]
    [InlineData("200", 200, "10", 10)]
    [InlineData("400", 1, "12", 12)]
    [InlineData("1", 1, "15", 15)]
    public void ListedAnswersSetTheAdAndRateCounts(string adText, int shows, string rateText, int rate)
    {
        var connector = Fetch(adText, rateText);

        Assert.Same(connector, serverConnector.Instance);
        Assert.Equal(shows, PlayerPrefs.GetInt("SHOWS_COUNT"));
        Assert.Equal(rate, PlayerPrefs.GetInt("RATE_COUNT"));
        Assert.DoesNotContain(Logs, l => l.StartsWith("Something's wrong"));
    }

    [Fact]
    public void UnknownAnswersFallBackAndLogTheError()
    {
        // "7" is not an accepted ad answer, and "1 " has a trailing space, so both fall back and
        // each file logs its own error.
        Fetch("7", "1 ");

        Assert.Equal(1, PlayerPrefs.GetInt("SHOWS_COUNT"));
        Assert.Equal(4, PlayerPrefs.GetInt("RATE_COUNT"));
        Assert.Contains("Something's wrong with acbmr.txt", Logs);
        Assert.Contains("Something's wrong with rcbmr.txt", Logs);
    }

    [Fact]
    public void AFailedRequestFallsBackWithoutReadingTheBody()
    {
        // With status 404, both counts fall back and nothing is logged, even though the bodies
        // hold accepted values.
        Fetch("200", "15", 404);

        Assert.Equal(1, PlayerPrefs.GetInt("SHOWS_COUNT"));
        Assert.Equal(4, PlayerPrefs.GetInt("RATE_COUNT"));
        Assert.DoesNotContain(Logs, l => l.StartsWith("Something's wrong"));
    }
}
