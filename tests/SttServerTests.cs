/*
 * Tests the speech-to-text server end to end: each test starts the program on a free local port
 * through ProgramHost, waits for /health and then drives it with an HttpClient. Dedicated mode
 * starts with no model, so each client configures one by path before processing. Shared mode loads
 * a model at startup, then requires a bearer key and an X-Zoidberg-Job header on each job call.
 * Tests share one generated model file and post a synthetic tone, and /process answers
 * newline-delimited JSON that is parsed line by line.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using Xunit;

namespace Obratia.Tests;

/// <summary>ts-stt-server jobs S1–S3, each through the program started from out/, on a generated tiny Whisper model.</summary>
public class SttServerTests
{
    /// <summary>
    /// Lazy defers writing the model file until a test first reads Value, and its default
    /// thread-safe mode writes it once even when tests run in parallel.
    /// </summary>
    private static readonly Lazy<string> Model = new(() => TestModels.WriteWhisperGgml(Path.Combine(ProgramHost.ScratchDir(), "ggml-tiny.bin")));

    /// <summary>Two seconds of a 16 kHz tone, as base64 of float32 samples.</summary>
    private static string Audio()
    {
        // 32000 samples at 16000 Hz give two seconds of a 220 Hz sine; the 0.3 amplitude keeps
        // every sample inside [-1, 1], e.g. sample 1 is 0.3·sin(0.0864) ≈ 0.026.
        var samples = Enumerable.Range(0, 32000).Select(i => (float)(0.3 * Math.Sin(i * 2 * Math.PI * 220 / 16000))).ToArray();
        // Four bytes per float32 makes 128000 bytes, which BlockCopy fills in machine byte order;
        // as base64 that is 170668 characters.
        var bytes = new byte[samples.Length * 4];
        Buffer.BlockCopy(samples, 0, bytes, 0, bytes.Length);
        return Convert.ToBase64String(bytes);
    }

    /// <summary>
    /// RemoveEmptyEntries drops the blank piece after a trailing newline, which would otherwise
    /// fail to parse, and Clone gives each element a copy independent of its JsonDocument.
    /// </summary>
    private static async Task<List<JsonElement>> Lines(HttpResponseMessage response)
        => (await response.Content.ReadAsStringAsync())
            .Split('\n', StringSplitOptions.RemoveEmptyEntries)
            .Select(l => JsonDocument.Parse(l).RootElement.Clone())
            .ToList();

    // S1: the engine's dedicated mode: /configure loads the model, /process streams one NDJSON line per segment.
    [Fact]
    public async Task DedicatedServerTranscribesAfterConfigure()
    {
        var port = ProgramHost.FreePort();
        using var stt = ProgramHost.Start("ts-stt-server", "--urls", $"http://127.0.0.1:{port}");
        var url = $"http://127.0.0.1:{port}";
        await stt.WaitHealthyAsync(url + "/health");
        using var client = new HttpClient();

        var configure = await client.PostAsJsonAsync(url + "/configure", new
        {
            Configuration = new { videoFile = "clip.mxf", model = "Tiny", language = "en", useDtwTiming = true },
            GpuDevice = 0,
            FullModelPath = Model.Value,
        });
        Assert.Equal(HttpStatusCode.OK, configure.StatusCode);

        var lines = await Lines(await client.PostAsJsonAsync(url + "/process", new { floats = Audio() }));
        Assert.NotEmpty(lines);
        foreach (var line in lines)
        {
            Assert.Equal(JsonValueKind.Null, line.GetProperty("Error").ValueKind);
            var data = line.GetProperty("Data");
            // Dedicated mode sends Start and End as TimeSpan text, unlike shared mode's
            // StartSeconds and EndSeconds doubles.
            Assert.True(TimeSpan.Parse(data.GetProperty("End").GetString()!) >= TimeSpan.Parse(data.GetProperty("Start").GetString()!));
            Assert.NotEqual(JsonValueKind.Null, data.GetProperty("Text").ValueKind);
        }
    }

    // Dedicated mode's error paths: /process before /configure answers an Error line; a model file that is not there is a 400.
    [Fact]
    public async Task DedicatedServerReportsMissingConfigurationAndModel()
    {
        var port = ProgramHost.FreePort();
        using var stt = ProgramHost.Start("ts-stt-server", "--urls", $"http://127.0.0.1:{port}");
        var url = $"http://127.0.0.1:{port}";
        await stt.WaitHealthyAsync(url + "/health");
        using var client = new HttpClient();

        var lines = await Lines(await client.PostAsJsonAsync(url + "/process", new { floats = Audio() }));
        // Assert.Single both demands exactly one line and returns it; a missing configuration
        // comes back as an Error line, not an HTTP error status.
        Assert.Contains("configure", Assert.Single(lines).GetProperty("Error").GetString());

        var configure = await client.PostAsJsonAsync(url + "/configure", new
        {
            Configuration = new { model = "Tiny" },
            GpuDevice = 0,
            FullModelPath = Path.Combine(stt.WorkDir, "missing.bin"),
        });
        // The path lies in the program's work directory but names no file, so configure must check
        // the file and answer 400.
        Assert.Equal(HttpStatusCode.BadRequest, configure.StatusCode);
    }

    // S2: the router's shared mode: jobs named by X-Zoidberg-Job configure, process (SttResultDto lines) and release.
    [Fact]
    public async Task SharedServerServesJobsByHeader()
    {
        var port = ProgramHost.FreePort();
        // Passing the model, its path and an API key at startup switches the program to shared
        // mode.
        using var stt = ProgramHost.Start("ts-stt-server", "--urls", $"http://127.0.0.1:{port}",
            "--model-path", Model.Value, "--model", "Tiny", "--api-key", "k1");
        var url = $"http://127.0.0.1:{port}";
        await stt.WaitHealthyAsync(url + "/health");
        using var client = new HttpClient();
        var config = new { Configuration = new { model = "Tiny", language = "en" }, GpuDevice = 0, FullModelPath = Model.Value };

        // Without the bearer key nothing but /health answers.
        Assert.Equal(HttpStatusCode.Unauthorized, (await client.PostAsJsonAsync(url + "/configure", config)).StatusCode);

        // From here every request carries the key, so the next 400 comes from the missing job
        // header, not from authorization.
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", "k1");
        // A job must name itself.
        Assert.Equal(HttpStatusCode.BadRequest, (await client.PostAsJsonAsync(url + "/configure", config)).StatusCode);

        // DefaultRequestHeaders keeps job-1 on every later request, so configure, process and
        // release all address the same job.
        client.DefaultRequestHeaders.Add("X-Zoidberg-Job", "job-1");
        // A job asking for other factory options than the loaded model's is refused.
        var mismatch = await client.PostAsJsonAsync(url + "/configure", new { Configuration = new { useDtwTiming = false }, GpuDevice = 0, FullModelPath = Model.Value });
        // This body differs from config by setting useDtwTiming false and leaving out model and
        // language; it must be refused before the valid configure.
        Assert.Equal(HttpStatusCode.BadRequest, mismatch.StatusCode);

        Assert.Equal(HttpStatusCode.OK, (await client.PostAsJsonAsync(url + "/configure", config)).StatusCode);
        var lines = await Lines(await client.PostAsJsonAsync(url + "/process", new { floats = Audio() }));
        Assert.NotEmpty(lines);
        foreach (var line in lines)
        {
            var data = line.GetProperty("Data");
            Assert.True(data.GetProperty("EndSeconds").GetDouble() >= data.GetProperty("StartSeconds").GetDouble());
            var tokens = data.GetProperty("TokenTexts").GetArrayLength();
            // Each token text needs a DTW start and end timestamp, so the three arrays must match
            // in length.
            Assert.Equal(tokens, data.GetProperty("DtwTimestamps").GetArrayLength());
            Assert.Equal(tokens, data.GetProperty("DtwEndTimestamps").GetArrayLength());
        }

        // Release has no body; the job header alone says which job to drop.
        Assert.Equal(HttpStatusCode.OK, (await client.PostAsync(url + "/release", null)).StatusCode);
        // A released job is no longer configured.
        var after = await Lines(await client.PostAsJsonAsync(url + "/process", new { floats = Audio() }));
        // Lines ignores the status code, so the refusal is read from the single Error line.
        Assert.Contains("not configured", Assert.Single(after).GetProperty("Error").GetString());
    }

    // S3: health and the API documents.
    [Fact]
    public async Task ServesHealthAndApiDocs()
    {
        var port = ProgramHost.FreePort();
        using var stt = ProgramHost.Start("ts-stt-server", "--urls", $"http://127.0.0.1:{port}");
        var url = $"http://127.0.0.1:{port}";
        await stt.WaitHealthyAsync(url + "/health");
        using var client = new HttpClient();

        // Both the Swagger UI page and the OpenAPI JSON must be served, and that document must
        // list /configure and /process.
        Assert.Equal(HttpStatusCode.OK, (await client.GetAsync(url + "/swagger/index.html")).StatusCode);
        var doc = await client.GetStringAsync(url + "/openapi/v1.json");
        Assert.Contains("/configure", doc);
        Assert.Contains("/process", doc);
    }
}
