using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using Xunit;

namespace Obratia.Tests;

/// <summary>
/// Stanza's runners (U1–U4), each started from out/ with a loopback port and spoken to as Stanza's SpeechRunner
/// does: the job as the first line, then JSON lines up to the final status; a `{"cancel":true}` line cancels. Stanza
/// names no model folder, so the generated models go to out/models, where the runners look.
/// </summary>
public class RunnerTests
{
    internal static readonly Lazy<bool> Models = new(() =>
    {
        var dir = ProgramHost.OutPath("models");
        Directory.CreateDirectory(dir);
        Write("ggml-tiny.bin", path => TestModels.WriteWhisperGgml(path, words: 50256));
        Write("silero_vad.onnx", TestModels.WriteSileroVadOnnx);
        Write("dia_seg.onnx", TestModels.WriteSegmentationOnnx);
        Write("dia_emb.onnx", path => TestModels.WriteWeSpeakerOnnx(path));
        // The stand-in LLM server only checks that the file is there.
        Write("ggml-trg3_fast.bin", path => File.WriteAllText(path, "gguf"));
        Directory.CreateDirectory(ProgramHost.OutPath(Path.Combine("AutoTimeStamp", "Models", "en")));
        return true;

        // Written aside and moved in, since other tests' programs may be reading the folder.
        void Write(string name, Action<string> write)
        {
            var path = Path.Combine(dir, name);
            if (File.Exists(path)) return;
            var aside = path + Guid.NewGuid().ToString("N");
            write(aside);
            File.Move(aside, path, overwrite: true);
        }
    });

    /// <summary>The first line as SpeechRunner.Start writes it, with Stanza's defaults, then the given values.</summary>
    private static Dictionary<string, object?> Job(object values)
    {
        var job = new Dictionary<string, object?>
        {
            ["referenceScript"] = "", ["language"] = "en", ["videoFilePath"] = null, ["track"] = 0,
            ["selectedChannels"] = Array.Empty<int>(), ["model"] = "Tiny", ["translate"] = false, ["prompt"] = "",
            ["refineTiming"] = false, ["useGpu"] = false, ["markInTime"] = null, ["markOutTime"] = null,
            ["sharedRouterPort"] = ProgramHost.FreePort(), ["allowModelSharing"] = true,
            ["allowDuplicateModelInstances"] = true, ["diarize"] = false, ["speakerProfiles"] = null,
        };
        foreach (var p in values.GetType().GetProperties())
            job[p.Name] = p.GetValue(values);
        return job;
    }

    private sealed record Run(List<JsonElement> Lines, string Output)
    {
        public string? Status => Lines.LastOrDefault().ValueKind == JsonValueKind.Object && Lines[^1].TryGetProperty("status", out var s) ? s.GetString() : null;
        public List<JsonElement> With(string field) => Lines.Where(l => l.TryGetProperty(field, out _)).ToList();
        public List<JsonElement> Results => With("result").Select(l => JsonDocument.Parse(l.GetProperty("result").GetString()!).RootElement).ToList();
    }

    /// <summary>Starts the runner on a listener's port, sends the job and reads its lines through the final status;
    /// after <paramref name="cancelAfter"/> lines it sends a cancel.</summary>
    private static async Task<Run> RunAsync(string runner, object job, int cancelAfter = -1)
    {
        _ = Models.Value;
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        using var host = ProgramHost.Start($"Obratia.Stanza.{runner}Runner", ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
        using var timeout = new CancellationTokenSource(TimeSpan.FromMinutes(3));
        using var socket = await listener.AcceptSocketAsync(timeout.Token);
        listener.Stop();
        using var stream = new NetworkStream(socket);
        using var reader = new StreamReader(stream);
        var writer = new StreamWriter(stream) { AutoFlush = true };
        await writer.WriteLineAsync(JsonSerializer.Serialize(job));

        var lines = new List<JsonElement>();
        while (await reader.ReadLineAsync(timeout.Token) is string line)
        {
            lines.Add(JsonDocument.Parse(line).RootElement);
            if (lines.Count == cancelAfter)
                await writer.WriteLineAsync("{\"cancel\":true}");
            if (lines[^1].TryGetProperty("status", out _))
                break;
        }
        socket.Shutdown(SocketShutdown.Both);
        await host.Process.WaitForExitAsync(timeout.Token);
        Assert.True(host.Process.ExitCode == 0, host.Output);
        return new Run(lines, host.Output);
    }

    // U1: each subtitle comes back translated and checked (the LLM is the ts-llm-server stand-in behind the shared
    // router) at its own times, a ♪ line as it is, with progress up to 100.
    [Fact]
    public async Task TranslatesSubtitles()
    {
        var subtitles = new[]
        {
            new { begin = 1f, end = 2f, confidence = 0f, text = "Hello there." },
            new { begin = 2f, end = 3f, confidence = 0f, text = "♪♪" },
            new { begin = 3f, end = 4.5f, confidence = 0f, text = "How are you?" },
        };
        var run = await RunAsync("Ttt", Job(new { referenceScript = JsonSerializer.Serialize(subtitles), language = "en,fr", model = "trg3_fast", translate = true }));

        Assert.True(run.Status == "completed", run.Output);
        Assert.Equal(subtitles.Select(s => (s.begin, s.end)), run.Results.Select(r => (r.GetProperty("begin").GetSingle(), r.GetProperty("end").GetSingle())));
        Assert.Equal("♪♪", run.Results[1].GetProperty("text").GetString());
        // The translation, checked (validate is Stanza's translate flag), replaces the source at full confidence.
        Assert.All(new[] { 0, 2 }, i =>
        {
            Assert.NotEqual(subtitles[i].text, run.Results[i].GetProperty("text").GetString());
            Assert.Equal(1f, run.Results[i].GetProperty("confidence").GetSingle());
        });
        Assert.Equal(100, run.With("progress")[^1].GetProperty("progress").GetInt32());
    }

    private static object EnrolJob(string wav) => new
    {
        mode = "enrolSpeakers", videoFile = wav, useGpu = false,
        segments = new[] { new { start = 0.5, end = 3.5, text = "hello there all", speaker = "a" } },
        speakers = new[] { new { key = "a", name = "Alice" } },
    };

    // U2: a diarized transcription given speaker profiles: the rows are held until the speakers are identified, then
    // released, each with its times and speaker; duration and progress come first.
    [Fact]
    public async Task TranscribesWithSpeakers()
    {
        var wav = AIRenderTests.WriteWav(Path.Combine(ProgramHost.ScratchDir(), "clip.wav"), 8, (0.5, 3.5, 220), (4.5, 7.5, 1500));
        var profiles = (await RunAsync("Stt", EnrolJob(wav))).With("speakerProfiles")[0].GetProperty("speakerProfiles").GetProperty("speakers");
        var run = await RunAsync("Stt", Job(new { videoFilePath = wav, diarize = true, speakerProfiles = profiles }));

        Assert.True(run.Status == "completed", run.Output);
        Assert.Equal(8.0, run.With("duration")[0].GetProperty("duration").GetDouble(), 2);
        // Progress is of the audio transcribed, none yet when the first chunk starts.
        Assert.Equal(0, run.With("duration")[0].GetProperty("progress").GetInt32());
        Assert.NotEmpty(run.With("progress"));
        int Index(string field) => run.Lines.FindIndex(l => l.TryGetProperty(field, out _));
        Assert.True(Index("speakerIdentities") >= 0 && Index("released") > Index("speakerIdentities") && Index("result") > Index("released"), run.Output);
        Assert.NotEmpty(run.Results);
        Assert.All(run.Results, r =>
        {
            Assert.True(r.GetProperty("End").GetDouble() >= r.GetProperty("Start").GetDouble());
            Assert.False(string.IsNullOrEmpty(r.GetProperty("Speaker").GetString()));
        });
    }

    // U3: in mode enrolSpeakers the STT runner makes the profiles of the speakers from their captioned spans.
    [Fact]
    public async Task EnrolsSpeakers()
    {
        var wav = AIRenderTests.WriteWav(Path.Combine(ProgramHost.ScratchDir(), "clip.wav"), 4, (0.5, 3.5, 220));
        var run = await RunAsync("Stt", EnrolJob(wav));

        Assert.True(run.Status == "completed", run.Output);
        var profiles = Assert.Single(run.With("speakerProfiles")).GetProperty("speakerProfiles");
        Assert.Equal("Alice", profiles.GetProperty("speakers")[0].GetProperty("name").GetString());
    }

    // U4: the ATS runner aligns the reference script to the audio: its words land on the voiced span (1 s to 4 s).
    [Fact]
    public async Task AlignsAScriptToTheAudio()
    {
        var wav = AIRenderTests.WriteWav(Path.Combine(ProgramHost.ScratchDir(), "clip.wav"), 6, (1.0, 4.0, 220));
        var run = await RunAsync("Ats", Job(new { videoFilePath = wav, referenceScript = "hello there all" }));

        Assert.True(run.Status == "completed", run.Output);
        Assert.Equal(6.0, run.With("duration")[0].GetProperty("duration").GetDouble(), 2);
        var words = run.Results.Where(r => r.TryGetProperty("result", out _)).SelectMany(r => r.GetProperty("result").EnumerateArray()).ToList();
        Assert.Equal(["hello", "there", "all"], words.Select(w => w.GetProperty("word").GetString()));
        Assert.Equal(1.0, words[0].GetProperty("start").GetDouble(), 0.05);
        Assert.Equal(4.0, words[^1].GetProperty("end").GetDouble(), 0.05);
    }

    // A cancel line ends a run as cancelled (a long transcription, cancelled after its first message).
    [Fact]
    public async Task CancelEndsTheRunAsCancelled()
    {
        var wav = AIRenderTests.WriteWav(Path.Combine(ProgramHost.ScratchDir(), "clip.wav"), 120, (1, 119, 220));
        var run = await RunAsync("Stt", Job(new { videoFilePath = wav }), cancelAfter: 1);

        Assert.True(run.Status == "cancelled", run.Output);
    }

    // Without a port a runner takes its job from the debug config file and answers on stdout; with no config at all
    // it ends with the failed status Stanza reads, and exit code 2.
    [Fact]
    public async Task DebugStartReadsItsConfigFile()
    {
        _ = Models.Value;
        var dir = ProgramHost.ScratchDir();
        var wav = AIRenderTests.WriteWav(Path.Combine(dir, "clip.wav"), 6, (1.0, 4.0, 220));
        File.WriteAllText(Path.Combine(dir, "debug.json"), JsonSerializer.Serialize(Job(new { videoFilePath = wav, referenceScript = "hello" })));
        using var timeout = new CancellationTokenSource(TimeSpan.FromMinutes(1));

        using var debug = ProgramHost.Start("Obratia.Stanza.AtsRunner", Path.Combine(dir, "debug.json"));
        await debug.Process.WaitForExitAsync(timeout.Token);
        Assert.Equal(0, debug.Process.ExitCode);
        Assert.Contains("{\"result\":", debug.Output);
        Assert.Contains("{\"status\":\"completed\"}", debug.Output);

        using var none = ProgramHost.Start("Obratia.Stanza.AtsRunner");
        await none.Process.WaitForExitAsync(timeout.Token);
        Assert.Equal(2, none.Process.ExitCode);
        Assert.Contains("{\"status\":\"failed\",\"exception\":", none.Output);
    }
}
