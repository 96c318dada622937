/*
 * Runs one speech job in a separate runner executable and relays its progress and results to
 * caller callbacks. Launch opens a loopback listener on a port the OS picks, starts the runner
 * with that port as its only argument and waits for it to connect back. Start or EnrolSpeakers
 * then writes one JSON request line, and HandleMessages reads newline-delimited JSON messages
 * until a final status, the end of the stream or a dropped connection. Cancellation is passed to
 * the runner as a cancel message, and the loop keeps reading afterwards. Separately, a static port
 * resolved on first use tells every runner on the machine where to find a shared model router.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Obratia.Stanza.JobRunners
{
    /// <summary>
    /// Holds one runner process and its socket at a time; each Launch call overwrites these fields,
    /// so two jobs running at once on one instance would share them.
    /// </summary>
    internal class SpeechRunner
    {
        /// <summary>
        /// Runner child process; set by Launch and checked after the message loop for its exit
        /// code, or killed if it has not exited.
        /// </summary>
        Process process;
        /// <summary>
        /// Loopback listener the runner connects to, bound to a port the OS chooses.
        /// </summary>
        TcpListener listener;
        /// <summary>
        /// Accepted connection from the runner; its Connected flag keeps the message loop going.
        /// </summary>
        Socket socket;
        /// <summary>
        /// Writer for the request line, wrapping socketStream.
        /// </summary>
        StreamWriter writer;
        /// <summary>
        /// Builds the runner's executable file name and appears in log and error text.
        /// </summary>
        private string name;
        private readonly ILogger _logger;
        /// <summary>
        /// Created with ownsSocket false, so disposing it leaves the socket open for
        /// CloseConnection and the finalizer to close.
        /// </summary>
        private NetworkStream socketStream;

        // Client for quick reachability checks against a loopback router port.
        // A short timeout keeps a port held by some other process from
        // stalling job start.
        private static readonly System.Net.Http.HttpClient _routerHealthProbe = new System.Net.Http.HttpClient
        {
            Timeout = TimeSpan.FromMilliseconds(300),
        };

        // Every runner process shares one model router. Resolve its port once
        // per process: a stable, deterministic start inside a reserved band,
        // then the first port in the band that is bindable or already holds
        // one of our routers.
        private static readonly Lazy<int> _sharedModelRouterPort = new(ResolveSharedRouterPort);

        /// <summary>
        /// The loopback port of the model router shared by all runners on
        /// this machine.
        /// </summary>
        public static int SharedModelRouterPort => _sharedModelRouterPort.Value;

        /// <summary>
        /// Start ports fall in 45000 to 48999, and scanning 64 ports from there reaches at most
        /// 49062.
        /// </summary>
        private const int RouterPortBandStart = 45000;
        private const int RouterPortBandSize = 4000;
        private const int RouterPortScanLimit = 64;

        /// <summary>
        /// Example: a hash whose remainder mod 4000 is 1234 gives a start of 46234, so ports 46234
        /// to 46297 are tried in order, and for each port a successful bind wins before any health
        /// check is made.
        /// </summary>
        private static int ResolveSharedRouterPort()
        {
            // The remainder is taken on the unsigned hash, so it is always 0 to 3999 and the cast
            // to int cannot go negative.
            int startPort = RouterPortBandStart + (int)(StableMachineHash() % RouterPortBandSize);

            for (int offset = 0; offset < RouterPortScanLimit; offset++)
            {
                int port = startPort + offset;
                // The probe listener is stopped before IsBindable returns, so true means the port
                // was free when checked, not that it stays reserved.
                if (IsBindable(port))
                {
                    Console.WriteLine($"[{Environment.ProcessId}] shared router using free port: {port}");
                    return port;
                }

                // The port cannot be bound; if one of our routers holds it,
                // join it rather than looking further on.
                if (IsOurRouter(port))
                {
                    Console.WriteLine($"[{Environment.ProcessId}] shared router reusing existing router on port: {port}");
                    return port;
                }
            }

            // The scanned ports were all occupied by other processes; prefer a
            // failure to connect over an unbounded scan.
            return startPort;
        }

        /// <summary>
        /// A hash of the machine name, stable across processes and days.
        /// Uses SHA-256 because string.GetHashCode is randomised per process.
        /// </summary>
        private static uint StableMachineHash()
        {
            string machineId = Environment.MachineName;
            // An empty name falls back to a fixed string so the hash still has input.
            if (string.IsNullOrEmpty(machineId))
            {
                machineId = "stanza-host";
            }

            Console.WriteLine($"[{Environment.ProcessId}] machine id: {machineId}");
            var digest = System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(machineId));
            // Only the first four bytes of the SHA-256 digest are used, read in the platform's
            // byte order.
            return BitConverter.ToUInt32(digest, 0);
        }

        /// <summary>
        /// Reports whether a loopback listener can start on the port right now; a SocketException,
        /// such as a port already in use, counts as not bindable.
        /// </summary>
        private static bool IsBindable(int port)
        {
            TcpListener probe = null;
            try
            {
                probe = new TcpListener(IPAddress.Loopback, port);
                probe.Start();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
            finally
            {
                // Stop runs on both paths, so a successful probe releases the port and the router
                // can take it.
                probe?.Stop();
            }
        }

        /// <summary>
        /// True when the loopback port is held by a server that answers like one
        /// of our routers.
        /// </summary>
        private static bool IsOurRouter(int port)
        {
            try
            {
                // Blocks on the async call, bounded by the client's 300 ms timeout; a timeout or
                // refused connection goes to the catch and yields false.
                var response = _routerHealthProbe.GetAsync($"http://127.0.0.1:{port}/health").GetAwaiter().GetResult();
                using (response)
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        return false;
                    }

                    string body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    // Accepts any successful response whose body contains both substrings
                    // anywhere, such as a JSON object with a status field of ok.
                    return body.Contains("status") && body.Contains("ok");
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Releases the listener, socket and process handle if the object is collected while they
        /// are still open. Any exception is swallowed, because an exception thrown from a finalizer
        /// ends the process. Closing the Process object frees its handle but does not stop the
        /// runner.
        /// </summary>
        ~SpeechRunner()
        {
            try
            {

            listener?.Stop();
            listener?.Dispose();
            socket?.Close();
            socket?.Dispose();
            process?.Close();
            process?.Dispose();
            }
            catch (Exception e)
            {
           
            }


        }    

        /// <summary>
        /// Rebuilds the exception sent with a failed status. It first tries Json.NET's ToObject on
        /// the payload. If that throws, it builds a plain Exception from the Message field and
        /// rebuilds InnerException the same way, so the nested chain survives with messages only.
        /// Null input returns null, which also ends the recursion.
        /// </summary>
        private Exception SafeDeserializeException (dynamic exception)
        {
            if (exception == null)
            {
                return null;
            }
            try
            {
                return (Exception)exception.ToObject<Exception>();
            }
            catch (Exception)
            {
                Exception innerException = SafeDeserializeException(exception.InnerException);
                string message = exception.Message?.ToString() ?? "";
                return new Exception(message, innerException);
			}
        }
        /// <summary>
        /// Message loop for one job. The fields of each message are checked one by one, so a single
        /// message can carry a reset, a result, progress and a status together, and its status is
        /// acted on before its duration, progress and device. Returns normally only when a
        /// completed or cancelled status arrived or the caller's token was cancelled, and the
        /// runner did not exit with a nonzero code; otherwise it throws.
        /// </summary>
        private async Task HandleMessages(NetworkStream stream, Action<string> ProcessResult, Action<int> UpdateProgress, Action<float> UpdateDuration, Action<int> UpdateDownloadProgress, Action ResetResults, CancellationToken token)
        {
            dynamic message = default;
            // Created without leaveOpen, so disposing it in the finally block also disposes the
            // network stream, though not the socket.
            var reader = new StreamReader(stream);
            // Keeps the read error that broke the loop so it can be attached as the cause of the
            // final failure.
            Exception connectionError = null;

            try
            {
                bool cleanExit = false;
                bool cancelSent = false;
                // The loop also ends when the socket reports it is disconnected, which counts as
                // an unclean exit.
                while (socket.Connected)
                {

                    try
                    {
                        // Once the cancel message is sent, reads stop observing the token;
                        // otherwise the cancelled token would throw on every read and the runner's
                        // final status could never arrive.
                        message = await ReadJson(reader, cancelSent ? default : token);
                    }
                    catch (OperationCanceledException)
                    {
                        // A separate writer with leaveOpen, so disposing it at the end of this
                        // block does not close the shared stream.
                        using var writer = new StreamWriter(stream, leaveOpen: true);
                        await WriteJson(writer, new { cancel = true });
                        cancelSent = true;
                        continue;
                    }
                    catch (Exception e)
                    {
                        // The connection died mid-job (runner crash or reset).
                        // Break out so the handling below reports a descriptive
                        // Runner failure with this error as its cause.
                        connectionError = e;
                        break;
                    }

                    // Null means the runner closed its end of the stream, which leaves cleanExit
                    // false.
                    if (message == null)
                    {
                        break;
                    }

                    // A reset is handled before a result in the same message, so the caller clears
                    // earlier results before receiving the new one.
                    if (message?.reset != null && ResetResults != null)
                    {
                        ResetResults();
                    }

                    if (message?.result != null)
                    {
                        ProcessResult((string)message.result);
                    }

                    // Identities are passed on as re-serialised JSON text; without a callback from
                    // Start they are dropped.
                    if (message?.speakerIdentities != null && _onSpeakerIdentities != null)
                    {
                        _onSpeakerIdentities(JsonConvert.SerializeObject(message.speakerIdentities));
                    }

                    if (message?.speakerProfiles != null)
                    {
                        // Profiles are only stored here; EnrolSpeakers returns the last value
                        // seen.
                        _speakerProfiles = JsonConvert.SerializeObject(message.speakerProfiles);
                    }

                    if (message?.status != null)
                    {
                        // Both completed and cancelled end the loop as a clean exit, and the
                        // connection is shut down after the loop.
                        if (message?.status == "completed" || message?.status == "cancelled")
                        {
                            cleanExit = true;
                            break;
                        }
                        else if (message?.status == "timeout")
                        {
                            // Timeout and failed shut the connection down before throwing, so the
                            // runner's socket is closed by the time the caller sees the error.
                            CloseConnection();
                            throw new Exception("process timeout");
                        }
                        else if (message?.status == "failed")
                        {
                            CloseConnection();
                            Exception exception = SafeDeserializeException(message.exception);
                            // When the rebuilt exception has an inner exception, that one is
                            // thrown instead, so callers see the runner's underlying error rather
                            // than its wrapper.
                            if (exception.InnerException != null )
                            {
                                throw exception.InnerException;
                            }
                            else
                            {
                                throw exception;
                            }
                        }
                        else
                        {
                            // Any other status is logged and the loop goes on.
                            Console.Error.WriteLine(string.Format("server unhandled status: {0}", message.status));
                        }
                    }
                    if (message?.duration != null && UpdateDuration != null)
                    {
                        // Conversion and callback errors are swallowed, so a bad value or a
                        // throwing callback does not end the job; the same holds for progress and
                        // download progress below.
                        try
                        {
                            UpdateDuration((float)message.duration.Value);
                        }
                        catch (Exception)
                        {
                            ;
                        }
                    }
                    if (message?.progress != null && UpdateProgress != null)
                    {
                        try
                        {
                            UpdateProgress((int)message.progress.Value);
                        }
                        catch (Exception)
                        {
                            ;
                        }
                    }
                    if (message?.downloadProgress != null && UpdateDownloadProgress != null)
                    {
                        try
                        {
                            UpdateDownloadProgress((int)message.downloadProgress.Value);
                        }
                        catch (Exception)
                        {
                            ;
                        }
                    }
                    if (message?.device != null && _logger != null)
                    {
                        _logger.LogInformation((string)message.device);
                    }
                    message = default;
                }
                // Only a clean exit closes the connection here, because the paths that throw have
                // already closed it.
                if (cleanExit)
                {
                    CloseConnection();
                }
                if (process != null)
                {
                    // Gives the runner about one second (10 polls of 100 ms) to exit after the job
                    // ends before killing it.
                    var retry = 0;
                    while (retry < 10)
                    {
                        if(process.HasExited)
                        {
                            break;
                        }
                        await Task.Delay(100);
                        retry++;
                    }
                    if (process.HasExited)
                    {
                        if (process.ExitCode == 0)
                        {
                            Console.WriteLine($"{name} Runner normal exit");
                        }
                        else
                        {
                            // A nonzero exit code throws even after a clean exit, and this error
                            // takes priority over the connection-ended error below.
                            throw new Exception($"{name} Runner abnormal exit code {process.ExitCode}");
                        }
                    }
                    else
                    {
                        try
                        {
                            // Errors from Kill are ignored, so a runner that cannot be killed does
                            // not turn a finished job into a failure.
                            process.Kill();
                            Console.WriteLine($"{name} Runner process killed");
                        }
                        catch (Exception)
                        {
                            ;
                        }
                    }
                }
                else if (!cleanExit)
                {
                    // With no process there is no exit code to check, so an unclean end is
                    // reported here instead.
                    throw new Exception($"{name} Runner failed for unknown reason");
                }
                // A connection that dropped mid-job ends the run as a failure
                // (unless the caller asked for the cancellation to begin with).
                if (!cleanExit && !token.IsCancellationRequested)
                {
                    // Reached after an unclean end where the runner exited with code 0 or was
                    // killed; a cancelled caller token suppresses this error.
                    _logger?.LogError(connectionError, "{name} Runner connection ended before the job finished; results after this point were not received", name);
                    throw new Exception($"{name} Runner connection ended before the job finished", connectionError);
                }

            }
            finally
            {
                reader?.Dispose();
            }
        }

        /// <summary>
        /// Shutdown can throw if the socket is no longer connected; that is ignored so Close still
        /// runs.
        /// </summary>
        private void CloseConnection()
        {
            try
            {
                socket?.Shutdown(SocketShutdown.Both);
            }
            catch (Exception)
            {

            }
            socket?.Close();
        }

        /// <summary>
        /// One JSON document per line, returned as a Json.NET object that callers read through
        /// dynamic member access; a null line, meaning end of stream, maps to null.
        /// </summary>
        private static async Task<dynamic> ReadJson(StreamReader reader, CancellationToken token )
        {
            return await reader.ReadLineAsync(token) switch
            {
                null => null,
                var result => JsonConvert.DeserializeObject(result),
            };
        }

        /// <summary>
        /// The flush is what sends the line; until then StreamWriter keeps it in its buffer.
        /// </summary>
        private static async Task WriteJson(StreamWriter writer, object obj)
        {
            var result = JsonConvert.SerializeObject(obj);
            await writer.WriteLineAsync(result);
            await writer.FlushAsync();
        }

        private static TcpListener CreateListener()
        {
            // Port 0 asks the OS for any free loopback port; Launch reads the chosen port back
            // from LocalEndpoint.
            var listener = new TcpListener(new IPEndPoint(IPAddress.Loopback, 0));
            listener.Start();
            return listener;
        }

        private static Process CreateProcess(int port, string name)
        {
            string executableSuffix = RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? ".exe" : "";
            // For a name of "Speech" this is "Obratia.Stanza.SpeechRunner.exe" on Windows and
            // "Obratia.Stanza.SpeechRunner" elsewhere, next to this assembly.
            var runnerPath = Path.Join(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Obratia.Stanza." + name + "Runner" + executableSuffix);
            // The port is the runner's only command-line argument.
            var processStartInfo = new ProcessStartInfo(runnerPath, $"{port}");
            processStartInfo.WorkingDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            processStartInfo.UseShellExecute = false;
            // Output is not redirected, so the runner writes straight to this process's console
            // and no pipes need draining here.
            processStartInfo.RedirectStandardOutput = false;
            processStartInfo.RedirectStandardError = false;
            var process = new Process();
            process.StartInfo = processStartInfo;
            return process;
        }

        /// <summary>
        /// The name selects the runner executable through CreateProcess; the logger may be null,
        /// and each use of it checks for that.
        /// </summary>
        public SpeechRunner(string name, ILogger logger = null)
        {
            this.name = name;
            _logger = logger;
        }
        public async Task Start(Action<string> ProcessResult, Action<int> UpdateProgress, Action<float> UpdateDuration, Action<int> UpdateDownloadProgress, string videoFile, int track, ICollection<int> selectedChannels, string referenceScript, CancellationToken token, string language, string model = "Base", bool translate = false, string prompt = "", bool refineTiming = false, bool useGpu = true, double? markInTime = null, double? markOutTime = null, int? sharedRouterPort = null, bool allowModelSharing = true, bool allowDuplicateModelInstances = true, bool diarize = false, Action ResetResults = null, object speakerProfiles = null, Action<string> SpeakerIdentities = null)
        {
            // Null falls back to the machine-wide shared port; the first use resolves it by
            // scanning the band.
            sharedRouterPort ??= SharedModelRouterPort;
            _onSpeakerIdentities = SpeakerIdentities;
            await Launch(token);
            // The request is written after Launch has accepted the connection and before the loop
            // starts reading; a null language is sent as an empty string.
            await WriteJson(writer, new { referenceScript = referenceScript, language = language ?? "", videoFilePath = videoFile, track = track, selectedChannels = selectedChannels, model = model, translate = translate, prompt = prompt, refineTiming = refineTiming, useGpu = useGpu, markInTime = markInTime, markOutTime = markOutTime, sharedRouterPort = sharedRouterPort, allowModelSharing = allowModelSharing, allowDuplicateModelInstances = allowDuplicateModelInstances, diarize = diarize, speakerProfiles = speakerProfiles });
            await HandleMessages(socketStream, ProcessResult, UpdateProgress, UpdateDuration, UpdateDownloadProgress, ResetResults, token);
            // Turns a cancelled run that ended quietly in HandleMessages into an
            // OperationCanceledException for the caller.
            token.ThrowIfCancellationRequested();
        }

        /// <summary>
        /// Set only by Start; EnrolSpeakers leaves any earlier value in place.
        /// </summary>
        private Action<string> _onSpeakerIdentities;

        /// <summary>
        /// Filled by HandleMessages from speakerProfiles messages.
        /// </summary>
        string _speakerProfiles;

        /// <summary>Runs the runner's enrol-only mode and returns the profiles as JSON.</summary>
        public async Task<string> EnrolSpeakers(object request, Action<int> UpdateProgress, CancellationToken token)
        {
            // Cleared so that a run which sends no profiles returns null instead of an earlier
            // run's value.
            _speakerProfiles = null;
            await Launch(token);
            // The request object is copied into a JObject so a mode field can sit alongside its
            // own fields.
            var message = JObject.FromObject(request);
            message["mode"] = "enrolSpeakers";
            await WriteJson(writer, message);
            // Results are discarded, and no duration, download progress or reset callbacks are
            // passed; only progress is reported.
            await HandleMessages(socketStream, _ => { }, UpdateProgress, null, null, null, token);
            token.ThrowIfCancellationRequested();
            return _speakerProfiles;
        }

        private async Task Launch(CancellationToken token)
        {

            // Open an available port
            listener = CreateListener();

            // Reads back the port the OS assigned.
            var port = ((IPEndPoint)(listener.LocalEndpoint)).Port;

            // Create the runner process with the port information
            process = CreateProcess(port, name);

            bool success = process.Start();
            // Also catches a runner that exits at once, before it could connect.
            if (!success || process.HasExited)
            {
                throw new Exception("failed to start " + name + "Runner");
            }

            // Idle priority lets other processes on the machine run ahead of the runner.
            process.PriorityClass = System.Diagnostics.ProcessPriorityClass.Idle;
            // Wait for the runner to find the port and connect
            var socket = await listener.AcceptSocketAsync(token);
            this.socket = socket;
            socketStream = new NetworkStream(socket, false);
            writer = new StreamWriter(socketStream);
        }

        /// <summary>
        /// Waits for the runner to exit; returns at once when no process was launched and throws
        /// OperationCanceledException if the token is cancelled.
        /// </summary>
        public async Task GetFinalResult(CancellationToken token)
        {
            if(process != null)
                await process?.WaitForExitAsync(token);
        }
    }
}
