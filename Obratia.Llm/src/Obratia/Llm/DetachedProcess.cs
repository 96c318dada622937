using System.Diagnostics;

namespace Obratia.Llm;

/// <summary>
/// Starts a helper process (the watchdog, the router) that must outlive the process starting it:
/// on Linux it runs in a session of its own (setsid), so a Ctrl+C or hang-up aimed at the starter
/// does not reach it. Its standard streams are not shared with the starter: they are opened as pipes
/// and closed at once, so the helper writes its own log file.
/// </summary>
public static class DetachedProcess
{
    private const string Setsid = "/usr/bin/setsid";

    public static Process Start(string path, IEnumerable<string> args, string? workDir)
    {
        // setsid execs the program in place (the new child is no group leader), so the returned
        // process id is the helper's own.
        bool newSession = OperatingSystem.IsLinux() && File.Exists(Setsid);
        var psi = new ProcessStartInfo(newSession ? Setsid : path)
        {
            WorkingDirectory = workDir ?? string.Empty,
            UseShellExecute = false,
            CreateNoWindow = true,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        if (newSession)
            psi.ArgumentList.Add(path);
        foreach (var arg in args)
            psi.ArgumentList.Add(arg);

        var process = Process.Start(psi) ?? throw new Exception($"failed to start {Path.GetFileName(path)}");
        process.StandardInput.Close();
        process.StandardOutput.Close();
        process.StandardError.Close();
        return process;
    }
}
