/*
 * Launches and supervises local child server processes. The static helpers pick a free loopback
 * port, set CUDA variables on the start info and poll the child's health route.
 * ChildProcessInstance owns one child: AttachProcess must come first, because StartWatchdog does
 * nothing and IsAlive stays false until a process is attached. Both output streams feed a bounded
 * log. Kill or Dispose stops the watchdog and the child tree and raises Exited at most once.
 */
using Serilog;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Obratia;

namespace Obratia.Llm.Router;

public static class ChildLauncherSupport
{
	/// <summary>
	/// Binding to port 0 makes the OS pick an unused loopback port, and the listener is stopped so
	/// the caller can hand that number to a child.
	/// </summary>
	public static int PickFreePort()
	{
		using TcpListener listener = new(new IPEndPoint(IPAddress.Loopback, 0));
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	public static void ApplyGpuEnv(ProcessStartInfo psi, bool useGpu, int[] gpuDevices)
	{
		if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
		{
			return;
		}

		string visibleDevices = useGpu ? string.Join(',', gpuDevices) : "''";
		psi.EnvironmentVariables["CUDA_DEVICE_ORDER"] = "PCI_BUS_ID";
		psi.EnvironmentVariables["CUDA_VISIBLE_DEVICES"] = visibleDevices;

		if (useGpu && RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
		{
			// Trimming a trailing ';' avoids an empty entry: PATH "C:\a;" plus CUDA folder
			// "C:\cuda" becomes "C:\a;C:\cuda", and folders shared by several DLLs are appended
			// once.
			string path = System.Environment.GetEnvironmentVariable("PATH")?.TrimEnd(';') ?? string.Empty;
			IReadOnlyDictionary<string, string> cudaDlls = CudaLoader.FindCudaDlls(CudaLoader.Cuda12Libs, Log.Logger);
			foreach (string dir in cudaDlls.Values.ToHashSet())
			{
				if (!path.Contains(dir))
				{
					if (!string.IsNullOrEmpty(path))
					{
						path += ";";
					}
					path += dir;
				}
			}
			psi.EnvironmentVariables["PATH"] = path;
		}
	}

	public static async Task<bool> WaitForHealthAsync(ChildProcessInstance instance, string healthRoute,
		Guid apiKey, TimeSpan initialDelay, TimeSpan timeout, CancellationToken token)
	{
		using HttpClient healthClient = new() { Timeout = TimeSpan.FromSeconds(10) };
		healthClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", apiKey.ToString());
		healthClient.DefaultRequestHeaders.ConnectionClose = true;
		// Returns true on the first 2xx reply and false once the timeout passes, the token is seen
		// set or the child has exited; cancellation during a delay throws
		// OperationCanceledException instead.
		if (initialDelay > TimeSpan.Zero)
		{
			await Task.Delay(initialDelay, token);
		}
		long startTs = Stopwatch.GetTimestamp();
		while (Stopwatch.GetElapsedTime(startTs) < timeout && !token.IsCancellationRequested)
		{
			if (!instance.IsAlive)
			{
				break;
			}
			// Request errors, such as refused connections while the child is still starting, are
			// swallowed, and the loop retries after 500 ms.
			try
			{
				HttpResponseMessage response = await healthClient.GetAsync(instance.Url + healthRoute, token);
				if (response.IsSuccessStatusCode)
				{
					return true;
				}
			}
			catch
			{
			}
			await Task.Delay(500, token);
		}
		return false;
	}
}

public sealed class ChildProcessInstance : ILaunchedInstance, IDisposable
{
	/// <summary>
	/// The first _launchCap output lines are kept permanently, and later lines go to _tailLog,
	/// which keeps only the newest _tailCap.
	/// </summary>
	private readonly int _launchCap;
	private readonly int _tailCap;
	private readonly List<string> _launchLog;
	private readonly Queue<string> _tailLog;
	private Process _process;
	private Process _watchdog;
	private volatile bool _exited;
	private int _exitedFired;

	public int Port { get; }

	public Guid ApiKey { get; }

	public string Url => $"http://127.0.0.1:{Port}/";

	public bool IsAlive => !_exited && _process?.HasExited == false;

	public event System.Action Exited;

	private void FireExited()
	{
		// Only the first caller, either the process Exited handler or Kill, gets past the
		// exchange, so subscribers are notified once; their exceptions are swallowed.
		if (Interlocked.Exchange(ref _exitedFired, 1) != 0)
		{
			return;
		}
		try
		{
			Exited?.Invoke();
		}
		catch
		{
		}
	}

	private readonly object _logLock = new();

	public ChildProcessInstance(int port, Guid apiKey, int launchCap, int tailCap)
	{
		Port = port;
		ApiKey = apiKey;
		_launchCap = launchCap;
		_tailCap = tailCap;
		_launchLog = new List<string>(launchCap + 1);
		_tailLog = new Queue<string>(tailCap + 1);
	}

	public void AttachProcess(ProcessStartInfo psi, string runnerPath, string args)
	{
		// Handlers are attached before Start so that no early output or exit is missed.
		_process = new Process { StartInfo = psi, EnableRaisingEvents = true };
		_process.OutputDataReceived += ((_, e) => Capture(e.Data));
		_process.ErrorDataReceived += ((_, e) => Capture(e.Data));
		_process.Exited += ((_, _) =>
		{
			_exited = true;
			FireExited();
		});
		Log.Debug("router run: {runner} {args}", runnerPath, args);
		// A child that fails to start or exits at once is marked exited and reported by an
		// exception.
		if (!_process.Start() || _process.HasExited)
		{
			_exited = true;
			throw new Exception($"failed to start {Path.GetFileName(runnerPath)} on port {Port}");
		}
		_process.BeginOutputReadLine();
		_process.BeginErrorReadLine();
	}

	public void StartWatchdog(string workingDir, string extension)
	{
		if (_process == null)
		{
			return;
		}
		try
		{
			string watchdogPath = Path.Join(workingDir, "ts-aiwatchdog" + extension);
			string watchdogLog = BuildWatchdogLogPath(workingDir);
			// The watchdog receives a log file plus the router's own pid and the child's pid; if
			// it fails to launch, the failure is only logged.
			string[] watchdogArgs =
			[
				"--log-file", watchdogLog,
				System.Environment.ProcessId.ToString(),
				_process.Id.ToString()
			];
			_watchdog = DetachedProcess.Start(watchdogPath, watchdogArgs, workingDir);
			Log.Information("router: started child watchdog pid={pid} for child pid={child} (port {port}); log {log}",
				_watchdog.Id, _process.Id, Port, watchdogLog);
		}
		catch (Exception ex)
		{
			Log.Warning("router: failed to start child watchdog: {message}", ex.Message);
		}
	}

	private string BuildWatchdogLogPath(string workingDir)
	{
		// Falls back to the temp directory when workingDir is null and ignores a failed directory
		// creation; for example, port 5123 gives ts-aiwatchdog-5123-<local timestamp>.log.
		string root = System.IO.Path.Combine(workingDir ?? Path.GetTempPath(), "logs");
		try
		{
			Directory.CreateDirectory(root);
		}
		catch
		{
		}
		return Path.Combine(root, $"ts-aiwatchdog-{Port}-{DateTime.Now:yyyyMMdd-HHmmss}.log");
	}

	private void Capture(string line)
	{
		if (string.IsNullOrEmpty(line))
		{
			return;
		}
		lock (_logLock)
		{
			if (_launchLog.Count < _launchCap)
			{
				_launchLog.Add(line);
				return;
			}
			_tailLog.Enqueue(line);
			while (_tailLog.Count > _tailCap)
			{
				_tailLog.Dequeue();
			}
		}
	}

	public IReadOnlyList<string> LogTail(int max)
	{
		lock (_logLock)
		{
			List<string> combined = new(_launchLog);
			combined.AddRange(_tailLog);
			return max >= combined.Count ? combined : combined.GetRange(combined.Count - max, max);
		}
	}

	public void Kill()
	{
		try
		{
			// The watchdog is killed before the child tree, and failures in either step are
			// ignored.
			_watchdog?.Kill();
		}
		catch
		{
		}
		try
		{
			if (_process is { HasExited: false })
			{
				_process.Kill(entireProcessTree: true);
			}
		}
		catch
		{
		}
		_exited = true;
		FireExited();
	}

	public void Dispose()
	{
		Kill();
		try
		{
			_watchdog?.Dispose();
		}
		catch
		{
		}
		try
		{
			_process?.Dispose();
		}
		catch
		{
		}
	}
}
