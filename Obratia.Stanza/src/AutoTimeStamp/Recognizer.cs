/*
 * Runs a helper executable as a child process and talks to it over a loopback TCP socket using
 * newline-delimited JSON. Start opens a listener on a free port, launches the helper with that
 * port, waits for it to connect and sends one request object. It then hands control to
 * HandleMessages, which relays results and durations to the caller's callbacks until a final
 * status arrives. The process, listener, socket and writer live in fields shared by Start,
 * HandleMessages, GetFinalResult and the finalizer.
 */
using Newtonsoft.Json;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace Obratia.Stanza.AutoTimeStamp
{
    internal class Recognizer
    {
        /// <summary>
        /// Assigned by Start; read by HandleMessages and GetFinalResult, and released by the
        /// finalizer.
        /// </summary>
        Process process;
        TcpListener listener;
        Socket socket;
        StreamWriter writer;

        /// <summary>
        /// Reads one JSON object per line until the socket disconnects, a read fails, cancellation
        /// is seen or a completed or cancelled status arrives. Cancellation is checked only between
        /// messages, so a read that is waiting is not interrupted by the token.
        /// </summary>
        async Task HandleMessages(NetworkStream stream, Action<string> ProcessResult, Action<float> UpdateDuration, CancellationToken token)
        {
            StreamReader reader = new StreamReader(stream);
            bool cleanExit = false;
            while (socket.Connected)
            {
                if (token.IsCancellationRequested)
                {
                    socket.Close();
                    break;
                }
                dynamic msg;
                try
                {
                    msg = await ReadJson(reader);
                }
                catch (Exception)
                {
                    break;
                }

                // A message can carry several fields at once, such as a result and a duration, and
                // each present field is handled in turn.
                if (msg?.result != null)
                    ProcessResult((string)msg.result);
                if (msg?.status != null)
                {
                    if (msg?.status == "completed" || msg?.status == "cancelled")
                    {
                        cleanExit = true;
                        break;
                    }
                    else
                    if (msg?.status == "timeout")
                        throw new Exception("process timeout");
                    else if (msg?.status == "failed")
                    {
                        // The message's exception field is converted into an Exception and thrown
                        // to the caller of Start.
                        throw msg.exception.ToObject<Exception>();
                    }
                    else
                        Console.Error.WriteLine($"server unhandled status: {msg.status}");
                }
                // Errors from reading the duration or from the callback are swallowed so that they
                // do not stop the message loop.
                if (msg?.duration != null)
                    try {
                        UpdateDuration((float)msg.duration.Value);
                    }catch (Exception) { }
            }

            // After the loop, the helper's state decides the outcome: exit code 0 is logged, any
            // other exit code throws, and a helper still running is killed.
            if (process != null)
            {
                if (process.HasExited)
                {
                    if (process.ExitCode == 0)
                    {
                        Console.WriteLine("AtsRunner normal exit");
                    }
                    else
                    {
                        throw new Exception($"AtsRunner abnormal exit code {process.ExitCode}");
                    }
                }
                else
                {
                    try
                    {
                        process.Kill();
                        Console.WriteLine("AtsRunner process terminated");
                    }
                    catch (Exception) { }
                }
            }
            else if (!cleanExit)
            {
                throw new Exception("AtsRunner failed for unknown reason");
            }
        }

        static async Task<dynamic> ReadJson(StreamReader reader)
        {
            var line = await reader.ReadLineAsync();
            // At end of stream the line is null and an exception is thrown, so the caller stops
            // reading.
            if (line == null) throw new EndOfStreamException();
            return JsonConvert.DeserializeObject(line ?? "{}");
        }

        static async Task WriteJson(StreamWriter writer, object obj)
        {

            // Each message is written as one line, matching how ReadJson reads replies, and
            // flushed so the helper receives it at once.
            var message = JsonConvert.SerializeObject(obj);
            await writer.WriteLineAsync(message);
            await writer.FlushAsync();
        }

        static TcpListener CreateListener()
        {
            // Port 0 lets the operating system choose a free port, which Start reads back from
            // LocalEndpoint.
            var listener = new TcpListener(new IPEndPoint(IPAddress.Loopback, 0));
            listener.Start();
            return listener;
        }

        static Process CreateProcess(int port)
        {
            // The executable gets the .exe suffix only on Windows and is found in the executing
            // assembly's directory, which is also its working directory.
            var exe = RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? ".exe" : "";
            var path = Path.Join(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), $"Obratia.Stanza.AtsRunner" + exe);
            // The port is the only command-line argument, so the helper knows where to connect
            // back.
            var startInfo = new ProcessStartInfo(path, $"{port}");
            startInfo.WorkingDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = false;
            startInfo.RedirectStandardError = false;

            var process = new Process();
            process.StartInfo = startInfo;
            return process;
        }

        public Recognizer()
        {
        }

        /// <summary>
        /// Best-effort cleanup when the object is collected; any exception is ignored.
        /// </summary>
        ~Recognizer()
        {
            try
            {
                listener?.Stop();
                socket?.Close();
                process?.Close();
            }
            catch (Exception) { }
        }

        public async Task Start(Action<string> ProcessResult, Action<float> UpdateDuration,
            string videoFile, int track,
            ICollection<int> selectedChannels, string referenceScript,
            CancellationToken token, string language = "en")
        {
            listener = CreateListener();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;

            process = CreateProcess(port);
            var started = process.Start();
            // HasExited also catches a helper that started but terminated at once.
            if (!started || process.HasExited)
            {
                throw new Exception("failed to start AtsRunner");
            }

            process.PriorityClass = ProcessPriorityClass.Idle;

            // Waits for the helper to connect; the token cancels the wait.
            socket = await listener.AcceptSocketAsync(token);

            var stream = new NetworkStream(socket);
            writer = new StreamWriter(stream);
            // The request goes out as a single JSON line before any reply is read, with these
            // property names as the serialized field names.
            await WriteJson(writer,
                new
                {
                    ReferenceScript = referenceScript,
                    Language = language,
                    VideoFile = videoFile,
                    VideoTrackId = track,
                    SelectedChannels = selectedChannels,
                }
            );
            await HandleMessages(stream, ProcessResult, UpdateDuration, token);
        }

        /// <summary>
        /// Waits for the helper process to exit, and returns at once if Start never created it.
        /// </summary>
        public async Task GetFinalResult(CancellationToken token)
        {
            if (process != null)
                await process?.WaitForExitAsync(token);
        }
    }
}
