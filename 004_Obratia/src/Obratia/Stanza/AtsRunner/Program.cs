using Common;
using Newtonsoft.Json.Linq;
using Obratia.Stanza.SttRunner;
using ObratiaCloud.AIRender.Service;
using Serilog;
using Serilog.Events;

namespace Obratia.Stanza.AtsRunner
{
    /// <summary>
    /// The ATS runner: Stanza starts it with a loopback port and sends the job as the first line: the
    /// media file, track and channels, the language and the reference script (the caption words).
    /// The recognizer aligns the script to the audio; the media's duration and each recognizer result
    /// go back to Stanza, which times the captions from them. Without a port the job is the debug
    /// config: the JSON file named by the first argument, on stdin/stdout.
    /// </summary>
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            // stdout may be the protocol stream, so the log goes to stderr.
            Log.Logger = new LoggerConfiguration()
                .WriteTo.Console(standardErrorFromLevel: LogEventLevel.Verbose)
                .CreateLogger();

            object? debugConfig = args.Length > 0 && File.Exists(args[0]) ? JToken.Parse(File.ReadAllText(args[0])) : null;
            var (config, reader, writer, timer) = await StanzaRpc.InitStanzaRpc(args, debugConfig);
            var job = (JObject)config;

            using var cts = new CancellationTokenSource();
            _ = StanzaRpc.CancelTask(reader, cts);

            object status;
            try
            {
                await Align(job, writer, timer, cts.Token);
                status = new { status = "completed" };
            }
            catch (Exception) when (cts.IsCancellationRequested)
            {
                status = new { status = "cancelled" };
            }
            catch (Exception e)
            {
                Log.Error(e, "ATS runner failed: {message}", e.Message);
                status = new { status = "failed", exception = e };
            }

            await StanzaRpc.EndAsync(writer, status);
            await Log.CloseAndFlushAsync();
            return 0;
        }

        static async Task Align(JObject job, StreamWriter writer, System.Timers.Timer timer, CancellationToken token)
        {
            var configuration = new Configuration
            {
                videoFile = job.Value<string>("videoFilePath") ?? "",
                track = job.Value<int?>("track"),
                selectedChannels = job["selectedChannels"]?.ToObject<int[]>(),
            };
            var language = job.Value<string>("language");

            using var recognizer = new Recognizer();
            recognizer.Init(DibModules.SampleRate, job.Value<string>("referenceScript") ?? "", string.IsNullOrEmpty(language) ? "en" : language);

            // The media front end delivers the track as 16 kHz mono float samples.
            var audio = new TrimmableStream();
            var dibModules = new DibModules(configuration, audio, new TrimmableStream(), false);
            dibModules.ConfigureIndexer();
            await StanzaRpc.WriteJsonAsync(writer, new { duration = dibModules.Duration });
            var indexing = dibModules.Index(token);

            long read = 0;
            while (dibModules.dibStillIndexing || audio.Position > read)
            {
                token.ThrowIfCancellationRequested();
                long available = (audio.Position - read) / sizeof(float);
                if (available == 0)
                {
                    await Task.Delay(100, token);
                    continue;
                }

                // The recognizer takes samples on the 16-bit scale.
                var samples = audio.GetBufferAsFloats((int)(read / sizeof(float)), available).Select(s => s * 32768f).ToArray();
                read += available * sizeof(float);
                audio.Trim(read);

                var result = recognizer.ProcessAudio(samples);
                if (result != null)
                {
                    timer.Stop();
                    timer.Start();
                    await StanzaRpc.WriteJsonAsync(writer, new { result });
                }
            }
            await indexing;

            await StanzaRpc.WriteJsonAsync(writer, new { result = recognizer.GetFinalResult() });
        }
    }
}
