using Newtonsoft.Json.Linq;
using Serilog;
using Serilog.Events;

namespace Obratia.Stanza.SttRunner;

/// <summary>
/// The start the STT, ATS and TTT runners share: the log on stderr (stdout may be the protocol
/// stream), the job from Stanza (or the debug config named by the first argument), a cancel line
/// cancelling it, and the final status: completed, cancelled, or failed with its exception.
/// </summary>
public static class StanzaRunner
{
    public static async Task<int> RunAsync(string[] args, string name,
        Func<JObject, StreamWriter, System.Timers.Timer, CancellationToken, Task> run)
    {
        Log.Logger = new LoggerConfiguration()
            .WriteTo.Console(standardErrorFromLevel: LogEventLevel.Verbose)
            .CreateLogger();

        object? debugConfig = args.Length > 0 && File.Exists(args[0]) ? JToken.Parse(File.ReadAllText(args[0])) : null;
        var (config, reader, writer, timer) = await StanzaRpc.InitStanzaRpc(args, debugConfig);

        using var cts = new CancellationTokenSource();
        _ = StanzaRpc.CancelTask(reader, cts);

        object status;
        try
        {
            await run((JObject)config, writer, timer, cts.Token);
            status = new { status = "completed" };
        }
        catch (Exception) when (cts.IsCancellationRequested)
        {
            status = new { status = "cancelled" };
        }
        catch (Exception e)
        {
            Log.Error(e, name + " runner failed: {message}", e.Message);
            status = new { status = "failed", exception = e };
        }

        await StanzaRpc.EndAsync(writer, status);
        await Log.CloseAndFlushAsync();
        return 0;
    }
}
