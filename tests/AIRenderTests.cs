using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using System.Xml.Linq;
using Xunit;

namespace Obratia.Tests;

/// <summary>
/// AIRender's audio and text jobs (A1–A7) and job control (A13), each through the program started from out/: a job
/// file, or a route of the job server (`--server`). The models are generated: a tiny ggml Whisper whose noise reads as
/// words, a VAD, a segmentation and a speaker embedding model; the LLM is the ts-llm-server stand-in. Each job starts
/// its own Whisper server, so the class runs on its own, after the others, not beside them.
/// </summary>
[Collection(nameof(AIRenderTests))]
public class AIRenderTests
{
    private static readonly Lazy<string> ModelDir = new(() =>
    {
        var dir = Path.Combine(ProgramHost.ScratchDir(), "models");
        Directory.CreateDirectory(dir);
        TestModels.WriteWhisperGgml(Path.Combine(dir, "ggml-tiny.bin"), words: 50256);
        TestModels.WriteSegmentationOnnx(Path.Combine(dir, "dia_seg.onnx"));
        TestModels.WriteWeSpeakerOnnx(Path.Combine(dir, "dia_emb.onnx"));
        // The stand-in server only checks that the LLM file is there.
        File.WriteAllText(Path.Combine(dir, "ggml-trg3_fast.bin"), "gguf");
        // The VAD model and the timing refinement's model folder are looked up beside the program.
        var vad = ProgramHost.OutPath(Path.Combine("models", "silero_vad.onnx"));
        Directory.CreateDirectory(Path.GetDirectoryName(vad)!);
        TestModels.WriteSileroVadOnnx(vad);
        Directory.CreateDirectory(ProgramHost.OutPath(Path.Combine("AutoTimeStamp", "Models", "en")));
        return dir;
    });

    /// <summary>
    /// A 22.05 kHz stereo 16-bit WAV of <paramref name="seconds"/>: on the left channel a tone of the given
    /// frequency in each (start, end) span, silence elsewhere; the right channel is silent.
    /// </summary>
    internal static string WriteWav(string path, double seconds, params (double Start, double End, double Hz)[] tones)
    {
        const int rate = 22050, channels = 2;
        int frames = (int)(seconds * rate);
        using var w = new BinaryWriter(File.Create(path));
        w.Write("RIFF"u8); w.Write(36 + frames * channels * 2); w.Write("WAVEfmt "u8);
        w.Write(16); w.Write((short)1); w.Write((short)channels); w.Write(rate); w.Write(rate * channels * 2);
        w.Write((short)(channels * 2)); w.Write((short)16);
        w.Write("data"u8); w.Write(frames * channels * 2);
        for (int i = 0; i < frames; i++)
        {
            double t = i / (double)rate;
            var tone = tones.FirstOrDefault(s => t >= s.Start && t < s.End);
            w.Write((short)(tone.Hz > 0 ? 12000 * Math.Sin(2 * Math.PI * tone.Hz * t) : 0));
            w.Write((short)0);
        }
        return path;
    }

    private static string SpeechWav(string dir) => WriteWav(Path.Combine(dir, "clip.wav"), 6, (1.0, 4.0, 220));

    private static object Job(string dir, object? extra = null)
    {
        var job = new Dictionary<string, object?>
        {
            ["videoFile"] = Path.Combine(dir, "clip.wav"),
            ["model"] = "Tiny",
            ["language"] = "en",
            ["modelPath"] = ModelDir.Value,
            ["useGPU"] = false,
            ["chunkDurationSeconds"] = 4.0,
            ["outputs"] = new { jsonOutputFilePath = Path.Combine(dir, "out.json") },
        };
        foreach (var p in extra?.GetType().GetProperties() ?? [])
            job[p.Name] = p.GetValue(extra);
        return job;
    }

    internal static async Task<ProgramHost> RunJobAsync(string dir, object job, params string[] extra)
    {
        var jobFile = Path.Combine(dir, "job.json");
        File.WriteAllText(jobFile, JsonSerializer.Serialize(job));
        var host = ProgramHost.Start("AIRender", [jobFile, .. extra]);
        using var timeout = new CancellationTokenSource(TimeSpan.FromMinutes(3));
        await host.Process.WaitForExitAsync(timeout.Token);
        Assert.Equal(0, host.Process.ExitCode);
        return host;
    }

    private static List<JsonElement> Rows(string path)
        => JsonDocument.Parse(File.ReadAllText(path)).RootElement.EnumerateArray().ToList();

    private static async Task<(ProgramHost Host, HttpClient Client)> StartServerAsync()
    {
        var port = ProgramHost.FreePort();
        var host = ProgramHost.Start("AIRender", "--server", "--urls", $"http://127.0.0.1:{port}");
        await host.WaitHealthyAsync($"http://127.0.0.1:{port}/version");
        return (host, new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}") });
    }

    // A1: a transcription job file writes the same rows to the txt, json, csv and xml outputs, the video argument
    // replacing the job's file, each row's timecodes those of its times; under a comma-decimal locale too.
    [Fact]
    public async Task TranscribesIntoEveryOutput()
    {
        var dir = ProgramHost.ScratchDir();
        var wav = SpeechWav(dir);
        // The program takes the locale as it starts, before the run's first await.
        var locale = Environment.GetEnvironmentVariable("LC_ALL");
        Environment.SetEnvironmentVariable("LC_ALL", "de_DE.UTF-8");
        var run = RunJobAsync(dir, Job(dir, new
        {
            videoFile = "not-this-one.wav",
            outputs = new
            {
                txtOutputFilePath = Path.Combine(dir, "out.txt"),
                jsonOutputFilePath = Path.Combine(dir, "out.json"),
                finalCsvOutputFilePath = Path.Combine(dir, "out.csv"),
                xmlOutputFilePath = Path.Combine(dir, "out.xml"),
            },
        }), wav);
        Environment.SetEnvironmentVariable("LC_ALL", locale);
        using var host = await run;

        var rows = Rows(Path.Combine(dir, "out.json"));
        Assert.NotEmpty(rows);
        foreach (var row in rows)
        {
            var start = row.GetProperty("Start").GetDouble();
            Assert.Equal(TimeSpan.FromSeconds(Math.Round(start * 30) / 30).ToString(@"hh\:mm\:ss") + $":{(int)Math.Round(start * 30) % 30:00}",
                row.GetProperty("StartTimeCode").GetString());
        }
        var texts = rows.Select(r => r.GetProperty("Text").GetString()!.Trim()).ToList();
        Assert.Equal(texts, File.ReadAllLines(Path.Combine(dir, "out.txt")).Select(l => l.Split('\t')[0].Trim()));
        Assert.Equal(texts, XDocument.Load(Path.Combine(dir, "out.xml")).Root!.Elements("SttResult").Select(e => e.Element("Text")!.Value.Trim()));
        Assert.Equal(rows.Count + 1, File.ReadAllLines(Path.Combine(dir, "out.csv")).Length);
        // Each row keeps the header's eight columns: no decimal comma splits a number.
        Assert.All(File.ReadAllLines(Path.Combine(dir, "out.csv")).Skip(1), l => Assert.Equal(8, l.Split(',').Length));
    }

    // A2: translate reaches the STT server and turns timing refinement off (refinement in French would fail for lack
    // of its model).
    [Fact]
    public async Task TranslatesWithRefinementOff()
    {
        var dir = ProgramHost.ScratchDir();
        SpeechWav(dir);
        using var host = await RunJobAsync(dir, Job(dir, new { language = "fr", translate = true, refineTiming = true }));

        Assert.DoesNotContain("An Error Occurred", host.Output);
        Assert.Contains("\"translate\": true", host.Output);
        Assert.NotEmpty(Rows(Path.Combine(dir, "out.json")));
    }

    // A3: timing refinement moves each row onto the speech it holds (the tone from 1 s to 4 s).
    [Fact]
    public async Task RefinesTimingOntoTheSpeech()
    {
        var dir = ProgramHost.ScratchDir();
        SpeechWav(dir);
        using var host = await RunJobAsync(dir, Job(dir, new { refineTiming = true, useDtwTiming = false }));

        Assert.DoesNotContain("An Error Occurred", host.Output);
        var row = Assert.Single(Rows(Path.Combine(dir, "out.json")));
        Assert.Equal(1.0, row.GetProperty("Start").GetDouble(), 0.05);
        Assert.Equal(4.0, row.GetProperty("End").GetDouble(), 0.05);
    }

    private static string TwoVoicesWav(string dir) => WriteWav(Path.Combine(dir, "clip.wav"), 8, (0.5, 3.5, 220), (4.5, 7.5, 1500));

    private static object Diarizer() => new { diarizerModelPath = ModelDir.Value, diarizerThreads = 1 };

    // A4: diarization labels the rows with the speakers it finds.
    [Fact]
    public async Task DiarizesTheRows()
    {
        var dir = ProgramHost.ScratchDir();
        TwoVoicesWav(dir);
        using var host = await RunJobAsync(dir, Job(dir, new { diarize = true, diarizerConfiguration = Diarizer() }));

        Assert.DoesNotContain("An Error Occurred", host.Output);
        var rows = Rows(Path.Combine(dir, "out.json"));
        Assert.NotEmpty(rows);
        Assert.All(rows, r => Assert.False(string.IsNullOrEmpty(r.GetProperty("Speaker").GetString()), host.Output));
    }

    internal static async Task<JsonElement> WaitForAsync(HttpClient client, Guid id, params string[] states)
    {
        var until = DateTime.UtcNow.AddMinutes(2);
        while (true)
        {
            var progress = await client.GetFromJsonAsync<JsonElement>($"/progress/{id}");
            if (states.Contains(progress.GetProperty("status").GetString()) || DateTime.UtcNow > until)
                return progress;
            await Task.Delay(200);
        }
    }

    // A5: the server enrols a speaker from captioned audio, and a later transcription given the profile names the
    // voice it finds, and not another voice.
    [Fact]
    public async Task EnrolsASpeakerThatALaterJobIdentifies()
    {
        var dir = ProgramHost.ScratchDir();
        var wav = WriteWav(Path.Combine(dir, "clip.wav"), 24, (1, 9, 220), (12, 20, 1500));
        var (host, client) = await StartServerAsync();
        using (host)
        using (client)
        {
            var enrol = await client.PostAsJsonAsync("/speakers/enrol", new
            {
                videoFile = wav,
                embedders = new[] { "wespeaker" },
                diarizerConfiguration = Diarizer(),
                segments = new[] { new { start = 1.0, end = 4.0, text = "hello there all", speaker = "a" } },
                speakers = new[] { new { key = "a", name = "Alice" } },
            });
            Assert.Equal(HttpStatusCode.OK, enrol.StatusCode);
            var profiles = (await enrol.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("profiles").GetProperty("speakers");
            Assert.Equal("Alice", profiles[0].GetProperty("name").GetString());

            // Refined, the captions hold the voice (whole windows keep their audio until identified), so they can be
            // compared with the profile.
            var start = await client.PostAsJsonAsync("/start", Job(dir, new
            {
                chunkDurationSeconds = 30.0,
                refineTiming = true,
                useDtwTiming = false,
                diarize = true,
                diarizerConfiguration = new
                {
                    diarizerModelPath = ModelDir.Value, diarizerThreads = 1, diarizerSpeakerProfiles = profiles,
                    diarizerProfileMinSpeech = 1.0, diarizerProfileAccept = 0.5,
                },
            }));
            var id = (await start.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("jobId").GetGuid();
            Assert.Equal("Completed", (await WaitForAsync(client, id, "Completed", "Failed")).GetProperty("status").GetString());
            var identities = await client.GetFromJsonAsync<JsonElement>($"/speaker-identities/{id}");
            Assert.Contains(identities.EnumerateArray(), i => i.GetProperty("name").GetString() == "Alice");
            // The second voice is not: no row of it carries the label named Alice.
            var alice = identities.EnumerateArray().Where(i => i.GetProperty("name").GetString() == "Alice").Select(i => i.GetProperty("label").GetString());
            var rows = (await client.GetFromJsonAsync<JsonElement>($"/results/{id}")).EnumerateArray();
            Assert.DoesNotContain(rows, r => r.GetProperty("end").GetDouble() > 12 && alice.Contains(r.GetProperty("speaker").GetString()));
        }
    }

    // A6: rows whose text matches the profanity list (plain words or /regex/) are flagged.
    [Fact]
    public async Task MarksProfanities()
    {
        var dir = ProgramHost.ScratchDir();
        SpeechWav(dir);
        // The noise model's words are w<number>: the plain entry matches none, the regex every one.
        File.WriteAllText(Path.Combine(dir, "profanity.csv"), "nothing-said,\n/\\bw\\d+\\b/");
        using var host = await RunJobAsync(dir, Job(dir, new { profanityCSVFile = Path.Combine(dir, "profanity.csv") }));

        var rows = Rows(Path.Combine(dir, "out.json"));
        Assert.NotEmpty(rows);
        Assert.All(rows, r => Assert.True(r.GetProperty("ProfanityDetected").GetBoolean()));
    }

    // A7: with a summarization model the job writes summaries of the transcript through the LLM (the stand-in
    // server), per part and for the whole clip.
    [Fact]
    public async Task SummarizesTheTranscript()
    {
        var dir = ProgramHost.ScratchDir();
        SpeechWav(dir);
        using var host = await RunJobAsync(dir, Job(dir, new
        {
            summarizationModel = "trg3_fast",
            outputs = new
            {
                jsonOutputFilePath = Path.Combine(dir, "out.json"),
                summaryOutputFilePath = Path.Combine(dir, "summary.txt"),
                fullClipSummaryOutputFilePath = Path.Combine(dir, "full.txt"),
            },
        }));

        Assert.DoesNotContain("An Error Occurred", host.Output);
        // The stand-in answers with the prompt's words, so a summary shows the transcript reached the model.
        var text = Rows(Path.Combine(dir, "out.json"))[0].GetProperty("Text").GetString()!.Trim();
        Assert.Contains(text, File.ReadAllText(Path.Combine(dir, "summary.txt")));
        Assert.Contains(text, File.ReadAllText(Path.Combine(dir, "full.txt")));
    }

    // A13: the server runs a job to completion (progress, task list, results) and answers version and log.
    [Fact]
    public async Task ServerRunsAndReportsAJob()
    {
        var dir = ProgramHost.ScratchDir();
        SpeechWav(dir);
        var (host, client) = await StartServerAsync();
        using (host)
        using (client)
        {
            var start = await client.PostAsJsonAsync("/start", Job(dir));
            Assert.Equal(HttpStatusCode.OK, start.StatusCode);
            var id = (await start.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("jobId").GetGuid();

            var progress = await WaitForAsync(client, id, "Completed", "Failed");
            Assert.Equal("Completed", progress.GetProperty("status").GetString());
            var task = Assert.Single((await client.GetFromJsonAsync<JsonElement>("/tasks")).EnumerateArray());
            Assert.Equal("Transcription", task.GetProperty("taskType").GetString());
            Assert.NotEmpty((await client.GetFromJsonAsync<JsonElement>($"/results/{id}")).EnumerateArray());
            Assert.False(string.IsNullOrEmpty((await client.GetFromJsonAsync<JsonElement>("/version")).GetProperty("version").GetString()));
            Assert.Contains("starting engine", await client.GetStringAsync("/logs"));
        }
    }

    // A13 error paths: a job without a video file is refused, an unknown job id is an error, and a running job is
    // cancelled, as is one cancelled while it starts.
    [Fact]
    public async Task ServerRefusesBadJobsAndCancelsARunningOne()
    {
        var dir = ProgramHost.ScratchDir();
        WriteWav(Path.Combine(dir, "clip.wav"), 120, (1.0, 119.0, 220));
        var (host, client) = await StartServerAsync();
        using (host)
        using (client)
        {
            var refused = await client.PostAsJsonAsync("/start", new { model = "Tiny", videoFile = "" });
            Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
            var unknown = await client.GetAsync($"/progress/{Guid.NewGuid()}");
            Assert.Equal(HttpStatusCode.BadRequest, unknown.StatusCode);
            Assert.Contains("not found", await unknown.Content.ReadAsStringAsync());

            var start = await client.PostAsJsonAsync("/start", Job(dir));
            var id = (await start.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("jobId").GetGuid();
            await WaitForAsync(client, id, "Running");
            Assert.Equal(HttpStatusCode.OK, (await client.DeleteAsync($"/cancel/{id}")).StatusCode);
            Assert.Equal("Cancelled", (await WaitForAsync(client, id, "Cancelled", "Completed", "Failed")).GetProperty("status").GetString());

            // A job cancelled at once, while its Whisper server is still starting, ends cancelled too.
            start = await client.PostAsJsonAsync("/start", Job(dir));
            id = (await start.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("jobId").GetGuid();
            Assert.Equal(HttpStatusCode.OK, (await client.DeleteAsync($"/cancel/{id}")).StatusCode);
            Assert.Equal("Cancelled", (await WaitForAsync(client, id, "Cancelled", "Completed", "Failed")).GetProperty("status").GetString());
        }
    }

    // A job file without a video: the program logs the error and writes nothing.
    [Fact]
    public async Task JobFileWithoutVideoFails()
    {
        var dir = ProgramHost.ScratchDir();
        using var host = await RunJobAsync(dir, Job(dir, new { videoFile = Path.Combine(dir, "missing.wav") }));

        Assert.Contains("An Error Occurred", host.Output);
        Assert.Contains("missing.wav", host.Output);
    }

    // A1/A7 with model sharing: the job starts ts-llm-router on the shared port and leases its Whisper and LLM
    // instances there (the router starts ts-stt-server and the ts-llm-server stand-in).
    [Fact]
    public async Task TranscribesAndSummarizesThroughTheSharedRouter()
    {
        var dir = ProgramHost.ScratchDir();
        SpeechWav(dir);
        using var host = await RunJobAsync(dir, Job(dir, new
        {
            allowModelSharing = true,
            sharedRouterPort = ProgramHost.FreePort(),
            summarizationModel = "trg3_fast",
            outputs = new { jsonOutputFilePath = Path.Combine(dir, "out.json"), summaryOutputFilePath = Path.Combine(dir, "summary.txt") },
        }));

        Assert.DoesNotContain("An Error Occurred", host.Output);
        Assert.Contains("V2 router acquired Whisper", host.Output);
        Assert.Contains("V2 router acquired Llm", host.Output);
        var text = Rows(Path.Combine(dir, "out.json"))[0].GetProperty("Text").GetString()!.Trim();
        Assert.Contains(text, File.ReadAllText(Path.Combine(dir, "summary.txt")));
    }
}

[CollectionDefinition(nameof(AIRenderTests), DisableParallelization = true)]
public class AIRenderTestsCollection;
