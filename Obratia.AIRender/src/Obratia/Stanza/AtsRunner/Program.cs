using Common;
using Newtonsoft.Json.Linq;
using Obratia.Stanza.SttRunner;
using ObratiaCloud.AIRender.Service;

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
        public static Task<int> Main(string[] args) => StanzaRunner.RunAsync(args, "ATS", Align);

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
