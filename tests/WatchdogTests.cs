using System.Diagnostics;
using Xunit;

namespace Obratia.Tests;

/// <summary>ts-aiwatchdog job W1 through the program started from out/.</summary>
public class WatchdogTests
{
    internal static Process Sleeper() => Process.Start(new ProcessStartInfo("sleep", "300") { UseShellExecute = false })!;

    // W1: when the host dies the guest is killed and the watchdog exits 255.
    [Fact]
    public void KillsTheGuestWhenTheHostDies()
    {
        using var hostProcess = Sleeper();
        using var guest = Sleeper();
        var log = Path.Combine(ProgramHost.ScratchDir(), "watchdog.log");
        using var watchdog = ProgramHost.Start("ts-aiwatchdog", "--log-file", log, hostProcess.Id.ToString(), guest.Id.ToString());
        try
        {
            Thread.Sleep(1500);
            Assert.False(watchdog.Process.HasExited, File.Exists(log) ? File.ReadAllText(log) : watchdog.Output);
            hostProcess.Kill();
            Assert.True(watchdog.Process.WaitForExit(15000));
            Assert.Equal(255, watchdog.Process.ExitCode);
            Assert.True(guest.WaitForExit(5000));
            Assert.Contains($"killing guest process {guest.Id}", File.ReadAllText(log));
        }
        finally
        {
            if (!guest.HasExited) guest.Kill();
        }
    }
}

/// <summary>
/// W2 apart, so that its wait runs beside the other classes: the program's idle threshold (120 s, polled
/// every 30 s) is fixed, so the test lasts about two minutes.
/// </summary>
public class WatchdogRouterModeTests
{
    // W2: with no backend processes for the threshold the router is killed and the watchdog exits 0.
    [Fact]
    public void KillsAnIdleRouter()
    {
        using var router = WatchdogTests.Sleeper();
        try
        {
            using var watchdog = ProgramHost.Start("ts-aiwatchdog", "--router-mode", router.Id.ToString(), "--backend-name", "no-such-backend-" + Guid.NewGuid().ToString("N")[..8]);
            Assert.True(router.WaitForExit(150_000), watchdog.Output);
            Assert.True(watchdog.Process.WaitForExit(10_000));
            Assert.Equal(0, watchdog.Process.ExitCode);
            Assert.Contains($"killing router pid {router.Id}", watchdog.Output);
        }
        finally
        {
            if (!router.HasExited) router.Kill();
        }
    }
}
