/*
 * Process watchdog. Main removes the optional --log-file and --backend-name flags from argv, then
 * picks a mode: router mode watches one router pid, and legacy mode watches a host and guest pid
 * pair. Each mode polls in a sleep loop bounded by Options.MaxRunTime. Each ends the process
 * through Environment.Exit, with a distinct code for each outcome, or returns when the time limit
 * runs out.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Obratia;

internal class Program
{
    private static void Main(string[] args)
    {
        // Global `--log-file <path>` flag: when present, redirect stdout +
        // stderr to the file (appended, auto-flushed) and strip the flag
        // and its value from argv.
        for (int i = 0; i < args.Length - 1; i++)
        {
            // The loop stops one short of the end, so a trailing --log-file with no value is never
            // matched and stays in argv.
            if (args[i] == "--log-file")
            {
                string path = args[i + 1];
                try
                {
                    string dir = System.IO.Path.GetDirectoryName(path);
                    if (!string.IsNullOrEmpty(dir))
                        System.IO.Directory.CreateDirectory(dir);
                    // Append keeps the output of earlier runs, and FileShare.Read lets other
                    // processes read the log while this writer holds it open.
                    var stream = new System.IO.FileStream(
                        path, System.IO.FileMode.Append, System.IO.FileAccess.Write,
                        System.IO.FileShare.Read);
                    var sw = new System.IO.StreamWriter(stream) { AutoFlush = true };
                    // Stdout and stderr share one auto-flushed writer, so ConsoleLog.Out and Error
                    // lines interleave in the file in call order and reach it as soon as they are
                    // written.
                    Console.SetOut(sw);
                    Console.SetError(sw);
                    // The start line records the full argv, before the flag and its value are
                    // removed.
                    ConsoleLog.Out($"--- cysarex-aiwatchdog log start {DateTime.Now:O} pid={Environment.ProcessId} args=[{string.Join(' ', args)}] ---");
                }
                catch (Exception ex)
                {
                    // When opening fails, the console is not redirected, so this goes to the
                    // original stderr; the flag is still stripped below.
                    ConsoleLog.Error($"failed to open --log-file {path}: {ex.Message}");
                }
                var trimmedLog = new System.Collections.Generic.List<string>(args);
                // This removes the flag and its value together; the break means only the first
                // occurrence is honoured.
                trimmedLog.RemoveRange(i, 2);
                args = trimmedLog.ToArray();
                break;
            }
        }

        // No command-line flag overrides these three timings: a one-day lifetime, a 120s
        // no-backend threshold and a 30s poll.
        var options = new Options
        {
            MaxRunTime = TimeSpan.FromDays(1),
            RouterModeNoBackendsThreshold = TimeSpan.FromSeconds(120),
            RouterModePollInterval = TimeSpan.FromSeconds(30),
        };
        options.BackendProcessName = "AIRender";
        // This scans the argv left after --log-file was removed, so both flags may appear anywhere
        // before the mode arguments.
        for (int i = 0; i < args.Length - 1; ++i)
        {
            if (args[i] == "--backend-name")
            {
                options.BackendProcessName = args[i + 1];
                // Strip the flag+value so the remaining argv is the
                // pre-flag form the existing parser expects.
                var trimmed = new System.Collections.Generic.List<string>(args);
                trimmed.RemoveRange(i, 2);
                args = trimmed.ToArray();
                break;
            }
        }

        ConsoleLog.Out($"cysarex-aiwatchdog version {VersionInfo.Version} ({VersionInfo.Platform})");

        // Mode dispatch: --router-mode <routerPid> kills the router once no
        // backend processes have remained for the configured threshold.
        // Any other invocation is the legacy host/guest pair mode.
        if (args.Length >= 2 && args[0] == "--router-mode")
        {
            // For example, "--log-file w.log --router-mode 4242" reaches here as ["--router-mode",
            // "4242"]; args[1] is the router pid.
            RouterModeWatchdog(args, ref options);
            return;
        }
        // Every other argv, including an empty one, goes to legacy mode, which validates its own
        // arguments.
        LegacyGuestHostWatchdog(args, ref options);
    }

    // -+- LegacyGuestHostWatchdog -+-
    // Takes <hostProcessId> <guestProcessId> argv and watches them;
    // kills the guest when the host exits.
    private static void LegacyGuestHostWatchdog(string[] args, ref Options options)
    {
            // Exit codes: 1 for a bad host id, 2 for a bad guest id, 3 when the guest is not
            // found, 4 when the host is not found (after the guest is killed), 0 when the guest
            // exits and 255 when the host exits.
            if (args.Length < 1 || !int.TryParse(args[0], out int hostId) || hostId <= 0)
            {
                ConsoleLog.Error("watchdog failed to get host id");
                Environment.Exit(1);
                return;
            }
            if (args.Length < 2 || !int.TryParse(args[1], out int guestId) || guestId <= 0)
            {
                ConsoleLog.Error("watchdog failed to get guest id");
                Environment.Exit(2);
                return;
            }
            Process hostProcess = null;
            Process guestProcess = null;
            try
            {
                // The guest is resolved before the host, so a missing host can still lead to the
                // guest being killed below.
                guestProcess = Process.GetProcessById(guestId);
                if (guestProcess == null)
                {
                    throw new Exception("guestProcess == null");
                }
            }
            catch (Exception e)
            {
                ConsoleLog.Error($"watchdog exception getting guest process {guestId}: {e.Message}");
                Environment.Exit(3);
            }
            try
            {
                hostProcess = Process.GetProcessById(hostId);
                if (hostProcess == null)
                {
                    throw new Exception("hostProcess == null");
                }
            }
            catch (Exception e)
            {
                ConsoleLog.Error($"watchdog exception getting host process {hostId}: {e.Message}");
                KillGuest(guestProcess, guestId);
                Environment.Exit(4);
            }
            // Stopwatch timestamps are monotonic, so changes to the wall clock do not shorten or
            // stretch MaxRunTime.
            var start_time = Stopwatch.GetTimestamp();
            while (Stopwatch.GetElapsedTime(start_time) < options.MaxRunTime)
            {
                // The guest is checked first, so if both processes have exited by the same poll
                // the watchdog exits with 0 and kills nothing.
                if (guestProcess.HasExited)
                {
                    ConsoleLog.Out($"guest process {guestId} has exited; stopping watchdog");
                    Environment.Exit(0);
                }
                if (hostProcess.HasExited)
                {
                    ConsoleLog.Out($"watchdog: host process {hostId} exited unexpectedly");
                    KillGuest(guestProcess, guestId);
                    ConsoleLog.Out("stopping watchdog");
                    Environment.Exit(255);
                }
                // After MaxRunTime the loop ends, this method returns, and Main returns normally.
                System.Threading.Thread.Sleep(1000);
            }
            // reached max run time; this watchdog task will exit, leaving the backend processes running
    }

    // -+- RouterModeWatchdog -+-
    // Argv: --router-mode <routerPid>
    // Counts backend processes every options.RouterModePollInterval;
    // when the count stays at zero for options.RouterModeNoBackendsThreshold,
    // kills the router process.
    private static void RouterModeWatchdog(string[] args, ref Options options)
    {
        // Main only enters this mode with at least two arguments, so args[1] exists.
        if (!int.TryParse(args[1], out int routerPid) || routerPid <= 0)
        {
            ConsoleLog.Error($"watchdog --router-mode: invalid router pid '{args[1]}'");
            Environment.Exit(1);
        }

        Process routerProcess;
        try
        {
            routerProcess = Process.GetProcessById(routerPid);
        }
        catch (Exception e)
        {
            ConsoleLog.Error($"watchdog --router-mode: router pid {routerPid} not found: {e.Message}");
            Environment.Exit(2);
            return;
        }

        ConsoleLog.Out($"watchdog --router-mode: monitoring router pid {routerPid}; backend-name={options.BackendProcessName}; threshold={options.RouterModeNoBackendsThreshold.TotalSeconds:F0}s, poll={options.RouterModePollInterval.TotalSeconds:F0}s");
        // Null means the last successful count found backends, or that no zero count has been seen
        // yet.
        DateTime? noBackendsSinceUtc = null;
        long startTime = Stopwatch.GetTimestamp();

        while (Stopwatch.GetElapsedTime(startTime) < options.MaxRunTime)
        {
            if (routerProcess.HasExited)
            {
                ConsoleLog.Out($"watchdog --router-mode: router pid {routerPid} exited; watchdog done");
                Environment.Exit(0);
            }

            int backendCount;
            try
            {
                backendCount = Process.GetProcessesByName(options.BackendProcessName).Length;
            }
            catch (Exception e)
            {
                ConsoleLog.Error("watchdog --router-mode: GetProcessesByName failed: " + e.Message);
                // The -1 sentinel neither resets nor advances the timer, so a failed enumeration
                // keeps any armed start time.
                backendCount = -1;
            }

            if (backendCount > 0)
            {
                noBackendsSinceUtc = null;
            }
            else if (backendCount == 0)
            {
                // Example with a 120s threshold and a 30s poll: zero is first seen at t=0 and arms
                // the timer; the checks at 30, 60 and 90 are short; the check near t=120 kills the
                // router. The kill therefore lands up to one poll after the threshold.
                if (!noBackendsSinceUtc.HasValue)
                {
                    noBackendsSinceUtc = DateTime.UtcNow;
                    ConsoleLog.Out($"watchdog --router-mode: zero {options.BackendProcessName} processes observed; arming {options.RouterModeNoBackendsThreshold.TotalSeconds:F0}s timer");
                }
                else if (DateTime.UtcNow - noBackendsSinceUtc.Value >= options.RouterModeNoBackendsThreshold)
                {
                    ConsoleLog.Out($"watchdog --router-mode: no {options.BackendProcessName} processes for {(DateTime.UtcNow - noBackendsSinceUtc.Value).TotalSeconds:F0}s; killing router pid {routerPid}");
                    try
                    {
                        routerProcess.Kill();
                    }
                    catch (Exception e)
                    {
                        ConsoleLog.Error("watchdog --router-mode: kill failed: " + e.Message);
                    }
                    // The watchdog exits with 0 whether or not the kill succeeded.
                    Environment.Exit(0);
                }
            }

            // The interval is truncated to whole milliseconds for Thread.Sleep; 30s becomes 30000.
            System.Threading.Thread.Sleep((int)options.RouterModePollInterval.TotalMilliseconds);
        }
    }

    /// <summary>
    /// Options is a value type passed by ref into both mode methods, which only read it.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct Options
    {
        public TimeSpan MaxRunTime;
        public string BackendProcessName;
        public TimeSpan RouterModeNoBackendsThreshold;
        public TimeSpan RouterModePollInterval;
    }

    /// <summary>
    /// The null-conditional call makes a null process a no-op, and kill failures are logged rather
    /// than thrown, so callers can go on to exit.
    /// </summary>
    internal static void KillGuest(Process guestProcess, int guestId)
    {
        try
        {
            ConsoleLog.Out($"watchdog killing guest process {guestId}");
            guestProcess?.Kill();
        }
        catch (Exception e)
        {
            ConsoleLog.Error("watchdog exception killing guest process: " + e.Message);
        }
    }
}
