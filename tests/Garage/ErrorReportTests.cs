/*
 * Checks that the exception handler logs a report line right after a logged exception, but not
 * after plain logs or errors, and only once after the garage is loaded and built again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ErrorReportTests : EngineTest
{
    const string Report = "EXCEPTION happened in handler";

    [Fact]
    public void AGameScriptsExceptionIsReportedButAPlainLogIsNot()
    {
        Obj("errors").AddComponent<exceptionHandler>();
        Obj("version").AddComponent<checkVer>();   // its version Text was never set
        EngineHost.Frame();

        Assert.Single(Exceptions);
        // The report is expected as the very next log entry after the exception.
        Assert.Equal(Report, Logs[Logs.IndexOf(Exceptions[0]) + 1]);
        int reports = Logs.Count(l => l == Report);
        Debug.Log("plain");
        Debug.LogError("an error, not an exception");
        Assert.Equal(reports, Logs.Count(l => l == Report));
    }

    [Fact]
    public void AfterTheGarageIsLoadedAgainAnExceptionIsReportedOnce()
    {
        GarageScene.Build();
        EngineHost.Frame();
        InScene("Garage");
        GarageScene.Build();
        EngineHost.Frame();
        int reports = Logs.Count(l => l == Report);

        Obj("version").AddComponent<checkVer>();   // its version Text was never set
        EngineHost.Frame();
        // After the reload, one new exception must raise the report count by exactly one, not by
        // two.
        Assert.Equal(reports + 1, Logs.Count(l => l == Report));
    }
}
