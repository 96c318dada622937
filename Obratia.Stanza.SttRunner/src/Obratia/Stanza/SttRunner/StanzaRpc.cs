using Microsoft.CSharp.RuntimeBinder;

using System.Net.Sockets;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Obratia.Stanza.SttRunner;

/// <summary>
/// Implements the Stanza JSON-RPC transport, allowing STT
/// class libraries to be built that may be used by all
/// Obratia platforms.
/// </summary>
public class StanzaRpc
{
    /// <summary>
    /// Initializes the Stanza RPC protocol. This must be called on
    /// execution.
    /// </summary>
    /// <param name="args">The normal CLI arguments to Sttrunner.</param>
    /// <param name="debugConfig">The debug config provided by Stanza.</param>
    /// <returns>Config, StreamReader, StreamWriter, Timer</returns>
    public static async Task<(object, StreamReader, StreamWriter, System.Timers.Timer)> InitStanzaRpc(string[] args, object debugConfig)
    {
        // A missing, non-numeric or zero first argument leaves port at 0, which selects stdin and
        // stdout instead of a socket.
        int.TryParse(args.Length == 0 ? null : args[0], out int port);
        var tcp = port != 0;
        var input = Console.OpenStandardInput();
        var output = Console.OpenStandardOutput();
        var reader = new StreamReader(input);
        var writer = new StreamWriter(output);

        if (tcp)
        {
            var client = new TcpClient();
            // Connects only to the loopback address, because Stanza is expected on the same
            // machine.
            client.Connect(System.Net.IPAddress.Loopback, port);
            var stream = client.GetStream();
            reader = new(stream);
            writer = new(stream);
            // The socket is kept only in TCP mode, so EndAsync half-closes and waits only when a
            // socket exists.
            _socket = client.Client;
        }

        object config;
        if (tcp)
        {
            // The first line on the socket is the config, and it is null if Stanza closed the
            // connection before sending one.
            config = (await ReadJsonAsync(reader))!;
        }
        else
        {
            // The round trip turns the debug object into the same JSON token form that the TCP
            // path produces, so callers handle a single shape.
            config = JsonConvert.DeserializeObject(JsonConvert.SerializeObject(debugConfig))!;
        }
        if (config == null)
        {
            await WriteJsonAsync(writer, new { status = "failed", exception = new Exception("no config") });
            // Exit code 2 signals that no config was received.
            Environment.Exit(2);
        }
        // 30 × 60 × 1000 = 1,800,000 ms, which is a 30-minute idle limit.
        var timer = new System.Timers.Timer(30 * 60 * 1000);
        timer.Elapsed += async (object? _, System.Timers.ElapsedEventArgs _) =>
        {
            Console.Error.WriteLine("timeout");
            try
            {
                await WriteJsonAsync(writer, new { status = "timeout" });
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.StackTrace);
            }
            finally
            {
                // Exits with code 100 even when the timeout message could not be written.
                Environment.Exit(100);
            }
        };
        timer.Start();
        _timer = timer;
        return (config, reader, writer, timer);
    }

    /// <summary>
    /// Handles the writing of objects to the specified <see cref="StreamWriter" />.
    /// </summary>
    /// <param name="writer">The <see cref="StreamWriter" /> to send the JSON
    /// to.</param>
    /// <param name="obj">The object to be serialized.</param>
    public static Task WriteJsonAsync(StreamWriter writer, object obj) => WriteAsync(writer, obj, last: false);

    /// <summary>
    /// Publishes the final result exactly once and, over a TCP transport,
    /// half-closes the socket and waits for Stanza to close its end. Closing the
    /// process while the peer still holds the (very large) read buffer can abort
    /// the connection and lose data; waiting for the peer's FIN (bounded by
    /// <see cref="CloseTimeout"/>) avoids that.
    /// </summary>
    public static async Task EndAsync(StreamWriter writer, object? status)
    {
        // Stopping the timer keeps a timeout message from following the final result.
        _timer?.Stop();
        await WriteAsync(writer, status, last: true);
        if (_socket is null) return;
        try
        {
            // Half-close our side: Stanza sees EOF on its read and its writer
            // frees the socket; the read loop above then observes its FIN.
            _socket.Shutdown(SocketShutdown.Send);
            // This completes only when ReadJsonAsync sees end of stream, so a reader such as
            // CancelTask must still be reading at this point.
            await _stanzaClosed.Task.WaitAsync(CloseTimeout);
        }
        // A Stanza that does not close in time must not leave the process hung.
        catch (TimeoutException) { Console.Error.WriteLine($"Stanza did not close the connection within {CloseTimeout}; exiting anyway"); }
        catch (Exception) { }
    }

    /// <summary>Writes one message. <paramref name="last"/> marks the final
    /// result, after which nothing more may be sent: STT providers report
    /// failure by calling back after completion, and that must not corrupt the
    /// stream.</summary>
    private static async Task WriteAsync(StreamWriter writer, object obj, bool last)
    {
        await _writeLock.WaitAsync();
        try
        {
            // Once the final result has been sent, later messages are dropped silently and the
            // call still returns normally.
            if (_ended) return;
            await writer.WriteLineAsync(JsonConvert.SerializeObject(obj));
            await writer.FlushAsync();
            // With |=, the ended state stays set once any write marks itself as last.
            _ended |= last;
        }
        catch (Exception)
        {
            // Any failure to write or flush ends the process with code 1.
            Environment.Exit(1);
        }
        finally
        {
            _writeLock.Release();
        }
    }

    /// <summary>
    /// Writes a JSON object to the specified <see cref="StreamWriter" />.
    /// Accepts <paramref name="obj"/> as any JSON serializable object.
    /// </summary>
    /// <param name="writer">The <see cref="StreamWriter" /> to send the JSON
    /// to.</param>
    /// <param name="obj">The object to be serialized.</param>
    public static void WriteJson(StreamWriter writer, object obj)
    {
        // Running on the thread pool keeps the wait off the caller's synchronization context. The
        // caller blocks until the line has been flushed.
        Task.Run(async () => await WriteJsonAsync(writer, obj)).Wait();
    }

    /// <summary>
    /// Reads a JSON object from the specified <see cref="StreamReader" /> asynchronously.
    /// </summary>
    /// <param name="reader">The <see cref="StreamReader"/> to read.</param>
    public static async Task<object?> ReadJsonAsync(StreamReader reader)
    {
        string? s;
        try
        {
            s = await reader.ReadLineAsync();
        }
        catch (Exception)
        {
            // A read error is treated the same as end of stream.
            s = null;
        }
        if (s == null)
        {
            // Stanza closed its end of the connection, so our final write has
            // been delivered and the process may exit (see EndAsync).
            _stanzaClosed.TrySetResult();
            return null;
        }
        try
        {
            // Newtonsoft returns a JToken here, which is what the dynamic property access in
            // CancelTask relies on.
            return JsonConvert.DeserializeObject(s)!;
        }
        catch (JsonException)
        {
            // A malformed line becomes an empty object, so CancelTask ignores it and keeps
            // reading.
            return new JObject();
        }
    }

    /// <summary>
    /// Reads a JSON object from the specified <see cref="StreamReader" />, and cancels
    /// if it has the specified structure.
    /// </summary>
    /// <param name="reader">The <see cref="StreamReader"/> to read.</param>
    /// <param name="source">The cancellation token source.</param>
    public static async Task CancelTask(StreamReader reader, CancellationTokenSource source)
    {
        while (true)
        {
            var obj = await ReadJsonAsync(reader);
            if (obj == null) break;
            // Only a "cancel" value equal to true triggers cancellation. A missing property reads
            // as null and is skipped.
            if ((obj as dynamic)?.cancel != null && (obj as dynamic)?.cancel == true) source.Cancel();
        }
    }

    /// <summary>
    /// This bounds how long EndAsync waits for Stanza to close its end after the half-close.
    /// </summary>
    private static readonly TimeSpan CloseTimeout = TimeSpan.FromMinutes(5);

    /// <summary>Completed when Stanza closes its end of the connection.</summary>
    private static readonly TaskCompletionSource _stanzaClosed =
        new(TaskCreationOptions.RunContinuationsAsynchronously);

    /// <summary>Serializes writes: the STT provider and the main flow can
    /// otherwise interleave messages on the shared socket.</summary>
    private static readonly SemaphoreSlim _writeLock = new(1, 1);

    private static Socket? _socket;
    private static System.Timers.Timer? _timer;
    /// <summary>
    /// Read and written only while holding _writeLock.
    /// </summary>
    private static bool _ended;
}
