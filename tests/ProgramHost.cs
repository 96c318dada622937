using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Obratia.Tests;

/// <summary>
/// Starts one of the suite's programs from out/ (its apphost, as README says) in a scratch folder,
/// keeps its output, and kills it when disposed.
/// </summary>
public sealed class ProgramHost : IDisposable
{
    private readonly StringBuilder _output = new();
    public Process Process { get; }
    public string WorkDir { get; }

    private ProgramHost(Process process, string workDir)
    {
        Process = process;
        WorkDir = workDir;
    }

    /// <summary>The repository root: the folder above the test assembly that holds Obratia.slnx.</summary>
    public static string RepoRoot { get; } = FindRoot();

    public static string OutPath(string name) => Path.Combine(RepoRoot, "out", name);

    /// <summary>A new empty folder for one test's files.</summary>
    public static string ScratchDir()
    {
        // Twelve hex characters of a new Guid, so concurrent tests get separate folders.
        var dir = Path.Combine(Path.GetTempPath(), "obratia-tests", Guid.NewGuid().ToString("N")[..12]);
        Directory.CreateDirectory(dir);
        return dir;
    }

    public static int FreePort()
    {
        // Port 0 makes the OS choose a free port. The listener is stopped so the program can bind
        // it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public static ProgramHost Start(string program, params string[] args)
    {
        var workDir = ScratchDir();
        var psi = new ProcessStartInfo(OutPath(program))
        {
            WorkingDirectory = workDir,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
        };
        // ArgumentList passes each argument as its own item, with no quoting needed.
        foreach (var a in args)
            psi.ArgumentList.Add(a);
        var process = new Process { StartInfo = psi };
        var host = new ProgramHost(process, workDir);
        // Handlers are attached before Start so no early lines are missed. Reading both streams
        // keeps the child from blocking on a full pipe.
        process.OutputDataReceived += (_, e) => host.Append(e.Data);
        process.ErrorDataReceived += (_, e) => host.Append(e.Data);
        process.Start();
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        return host;
    }

    public string Output
    {
        // Handlers append from other threads, so reads take the same lock.
        get { lock (_output) return _output.ToString(); }
    }

    private void Append(string? line)
    {
        // A null line marks the end of that stream.
        if (line != null)
            lock (_output) _output.AppendLine(line);
    }

    /// <summary>Polls GET url until it answers 200; fails with the program's output otherwise.</summary>
    public async Task WaitHealthyAsync(string url, int seconds = 60)
    {
        // HttpClient reports its 5 s timeout as TaskCanceledException, which is caught below like
        // a refused connection.
        using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
        var until = DateTime.UtcNow.AddSeconds(seconds);
        // Stops early if the program has exited, so a crash fails fast with its output instead of
        // waiting 60 s.
        while (DateTime.UtcNow < until && !Process.HasExited)
        {
            try
            {
                if ((await client.GetAsync(url)).IsSuccessStatusCode)
                    return;
            }
            catch (HttpRequestException) { }
            catch (TaskCanceledException) { }
            await Task.Delay(200);
        }
        throw new Exception($"{url} did not become healthy; output:\n{Output}");
    }

    public void Dispose()
    {
        try
        {
            // The whole tree is killed because the router starts child servers of its own.
            // HasExited throws InvalidOperationException if the process never started.
            if (!Process.HasExited)
                Process.Kill(entireProcessTree: true);
            Process.WaitForExit(5000);
        }
        catch (InvalidOperationException) { }
        Process.Dispose();
        // Files still held open leave the folder in place rather than failing the test.
        try { Directory.Delete(WorkDir, recursive: true); } catch (IOException) { }
    }

    private static string FindRoot()
    {
        // Walks up from the test assembly's folder to the first one holding Obratia.slnx.
        for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
            if (File.Exists(Path.Combine(dir.FullName, "Obratia.slnx")))
                return dir.FullName;
        throw new DirectoryNotFoundException("Obratia.slnx not found above " + AppContext.BaseDirectory);
    }
}
