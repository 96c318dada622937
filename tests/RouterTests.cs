using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Runtime.InteropServices;
using System.Text.Json;
using Xunit;

namespace Obratia.Tests;

/// <summary>
/// ts-llm-router as started from out/: it leases instances (each its real child program: the
/// ts-llm-server stand-in, ts-stt-server, ts-onnx-server) and proxies the jobs' requests to them.
/// </summary>
public class RouterTests(RouterTests.Router router) : IClassFixture<RouterTests.Router>
{
    // R1: an LLM lease starts runtimes/<rid>/native/ts-llm-server on the CPU; a second job on the model shares it.
    [Fact]
    public async Task AcquireLlmStartsItsServerAndSharesIt()
    {
        // The class fixture shares one router across these tests, so each test uses its own job
        // ids. An empty gpuDevices list means the instance runs on the CPU.
        var a = await router.Acquire("r1-a", new { model = "trg3_fast", kind = "Llm" });
        var b = await router.Acquire("r1-b", new { model = "trg3_fast", kind = "Llm" });

        Assert.Equal(a.GetProperty("instanceId").GetString(), b.GetProperty("instanceId").GetString());
        Assert.Equal(0, a.GetProperty("gpuDevices").GetArrayLength());
        using var direct = new HttpClient();
        // The instance URL is joined with "health" directly, so it is expected to end with a
        // slash.
        Assert.True((await direct.GetAsync(a.GetProperty("instanceUrl").GetString() + "health")).IsSuccessStatusCode);
        // Both leases are released so the shared router does not carry them into other tests.
        await router.Release("r1-a");
        await router.Release("r1-b");
    }

    // R2: an STT lease starts ts-stt-server in shared mode on the model file; /configure and /process
    // reach it under the job's header.
    [Fact]
    public async Task LeasesAnSttInstanceAndTranscribesThroughIt()
    {
        // The model file must exist in the router's folder before acquiring, because the lease
        // starts the server on it.
        TestModels.WriteWhisperGgml(Path.Combine(router.ModelDir, "ggml-tiny.bin"));
        await router.Acquire("r2", new { model = "Tiny", kind = "Whisper", useDtwTiming = true });

        var configure = new { Configuration = new { model = "Tiny", language = "en", useDtwTiming = true }, GpuDevice = 0, FullModelPath = "" };
        Assert.Equal(HttpStatusCode.OK, (await router.Post("r2", "configure", configure)).StatusCode);
        // 32000 samples is two seconds of a 220 Hz tone at 16 kHz.
        var samples = Enumerable.Range(0, 32000).Select(i => (float)(0.3 * Math.Sin(i * 2 * Math.PI * 220 / 16000))).ToArray();
        // Samples travel as base64 of their raw float32 bytes.
        using var process = await router.Post("r2", "process", new { floats = Convert.ToBase64String(MemoryMarshal.AsBytes(samples.AsSpan())) });
        // The reply holds one JSON result per line.
        var lines = (await process.Content.ReadAsStringAsync()).Split('\n', StringSplitOptions.RemoveEmptyEntries);
        Assert.NotEmpty(lines);
        foreach (var line in lines)
        {
            var result = JsonDocument.Parse(line).RootElement;
            Assert.Equal(JsonValueKind.Null, result.GetProperty("Error").ValueKind);
            var data = result.GetProperty("Data");
            // With DTW timing requested, every token text has a matching timestamp.
            Assert.Equal(data.GetProperty("TokenTexts").GetArrayLength(), data.GetProperty("DtwTimestamps").GetArrayLength());
        }
        await router.Release("r2");
    }

    // R3: an embedder lease starts ts-onnx-server on the catalog's file; /onnx/info and /onnx/embed reach it.
    [Fact]
    public async Task LeasesAnEmbedderAndEmbedsThroughIt()
    {
        var weights = TestModels.WriteWaveformEmbedderOnnx(Path.Combine(router.ModelDir, "dia_emb_rdn2.onnx"));
        await router.Acquire("r3", new { model = "redimnet2", kind = "Onnx", onnx = new { threads = 1 } });

        // A GET, which the Post helpers cannot send, so the job header is added here by hand.
        using var info = await router.Http.SendAsync(new HttpRequestMessage(HttpMethod.Get, "onnx/info") { Headers = { { "X-Zoidberg-Job", "r3" } } });
        Assert.Equal(weights.Length, JsonDocument.Parse(await info.Content.ReadAsStringAsync()).RootElement.GetProperty("dim").GetInt32());
        // The 0.1 offset keeps the mean nonzero, so mean·w can be checked as in O1.
        var clip = Enumerable.Range(0, 16000).Select(i => (float)(0.1 + 0.4 * Math.Sin(i * 0.1))).ToArray();
        using var embed = await router.Post("r3", "onnx/embed", new ByteArrayContent(MemoryMarshal.AsBytes(clip.AsSpan()).ToArray()));
        var embedding = MemoryMarshal.Cast<byte, float>(await embed.Content.ReadAsByteArrayAsync()).ToArray();
        Assert.Equal(weights.Select(w => clip.Average() * w), embedding, (a, b) => Math.Abs(a - b) < 1e-5f);
        await router.Release("r3");
    }

    // R4: each route goes to the job's own instance with the child's key; /completion gets the job's slot.
    [Fact]
    public async Task ProxiesInferenceToTheJobsInstance()
    {
        // r4-a and r4-b share the trg3_fast instance. r4-e leases a different model.
        await router.Acquire("r4-a", new { model = "trg3_fast", kind = "Llm" });
        await router.Acquire("r4-b", new { model = "trg3_fast", kind = "Llm" });
        await router.Acquire("r4-e", new { model = "embnl3_1b_q4", kind = "Llm" });
        var messages = new[] { new { role = "user", content = "Count the red apples" } };

        var chat = await router.Json("r4-a", "v1/chat/completions", new { messages });
        Assert.Equal("Count the red apples", chat.GetProperty("choices")[0].GetProperty("message").GetProperty("content").GetString());

        using var stream = await router.Post("r4-a", "v1/chat/completions", new { messages, stream = true });
        // Server-sent events: the payload follows the 6-character "data: " prefix, and the last
        // event is [DONE].
        var events = (await stream.Content.ReadAsStringAsync()).Split('\n').Where(l => l.StartsWith("data: ")).Select(l => l[6..]).ToList();
        Assert.Equal("[DONE]", events[^1]);
        // Deltas without content, such as a role-only first chunk, add nothing to the text.
        var streamed = string.Concat(events.SkipLast(1).Select(e => JsonDocument.Parse(e).RootElement.GetProperty("choices")[0]
            .GetProperty("delta").TryGetProperty("content", out var c) ? c.GetString() : ""));
        Assert.Equal("Count the red apples", streamed);

        var slotA = (await router.Json("r4-a", "completion", new { prompt = "x, y" })).GetProperty("id_slot").GetInt32();
        var slotB = (await router.Json("r4-b", "completion", new { prompt = "x, y" })).GetProperty("id_slot").GetInt32();
        // Two jobs on the same instance must get different slots.
        Assert.NotEqual(slotA, slotB);

        var template = (await router.Json("r4-a", "apply-template", new { messages })).GetProperty("prompt").GetString();
        Assert.Contains("Count the red apples", template);
        var tokens = (await router.Json("r4-a", "v1/messages/count_tokens", new { messages })).GetProperty("input_tokens").GetInt32();
        Assert.True(tokens > 4);

        var embedding = (await router.Json("r4-e", "v1/embeddings", new { input = "red apples", model = "embnl3_1b_q4" }))
            .GetProperty("data")[0].GetProperty("embedding").EnumerateArray().Select(v => v.GetDouble()).ToArray();
        // The embedding has unit length, checked to 3 decimals.
        Assert.Equal(1.0, Math.Sqrt(embedding.Sum(v => v * v)), 3);
        foreach (var job in new[] { "r4-a", "r4-b", "r4-e" })
            await router.Release(job);
    }

    // R5: a heartbeat keeps the lease, the logs route gives the child's output, release ends the lease.
    [Fact]
    public async Task HeartbeatLogsAndRelease()
    {
        var lease = await router.Acquire("r5", new { model = "trg3_fast", kind = "Llm" });
        Assert.Equal(HttpStatusCode.OK, (await router.Control("heartbeat", new { jobId = "r5" })).StatusCode);

        var logs = await router.Http.GetStringAsync($"instances/{lease.GetProperty("instanceId").GetString()}/logs");
        Assert.Contains("load_model", logs);

        await router.Release("r5");
        // After release the job is unknown both to control routes and to forwarded routes.
        Assert.Equal(HttpStatusCode.NotFound, (await router.Control("heartbeat", new { jobId = "r5" })).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await router.Post("r5", "completion", new { prompt = "x" })).StatusCode);
    }

    // Error paths: no bearer key gives 401 (forwarded routes too), an unknown model 503 naming it,
    // a forwarded request without the job header 400.
    [Fact]
    public async Task RefusesBadRequests()
    {
        using var anonymous = new HttpClient { BaseAddress = router.Http.BaseAddress };
        Assert.Equal(HttpStatusCode.Unauthorized,
            (await anonymous.PostAsJsonAsync("acquire", new { model = "trg3_fast", kind = "Llm", jobId = "e" })).StatusCode);
        Assert.Equal(HttpStatusCode.Unauthorized, (await anonymous.PostAsJsonAsync("completion", new { prompt = "x" })).StatusCode);
        // /health must answer without a key, since WaitHealthyAsync polls it with a client that
        // sends none.
        Assert.True((await anonymous.GetAsync("health")).IsSuccessStatusCode);

        using var unknown = await router.Control("acquire", new { model = "no_such_model", kind = "Llm", jobId = "e" });
        Assert.Equal(HttpStatusCode.ServiceUnavailable, unknown.StatusCode);
        Assert.Contains("no_such_model", await unknown.Content.ReadAsStringAsync());

        // Has the key but no job header, so the router cannot pick an instance.
        Assert.Equal(HttpStatusCode.BadRequest, (await router.Http.PostAsJsonAsync("completion", new { prompt = "x" })).StatusCode);
    }

    // R6: with short timers the unrenewed lease expires, the idle instance is stopped and the router exits by itself.
    [Fact]
    public async Task ExitsWhenIdle()
    {
        // A router of its own, because it is expected to exit. With no heartbeat sent, the 1 s
        // lease lapses, a 0 s grace stops the instance, and a 1 s idle timer ends the router.
        using var idle = new Router("--lease-ttl-seconds", "1", "--warm-grace-seconds", "0", "--idle-exit-seconds", "1");
        var lease = await idle.Acquire("r6", new { model = "trg3_fast", kind = "Llm" });

        using var wait = new CancellationTokenSource(TimeSpan.FromSeconds(40));
        await idle.Host.Process.WaitForExitAsync(wait.Token);
        Assert.Equal(0, idle.Host.Process.ExitCode);
        using var direct = new HttpClient();
        // The child server has been stopped too, so its URL refuses connections.
        await Assert.ThrowsAsync<HttpRequestException>(() => direct.GetAsync(lease.GetProperty("instanceUrl").GetString() + "health"));
    }

    /// <summary>ts-llm-router from out/ on a free port, with a model folder holding stand-in model files.</summary>
    public sealed class Router : IDisposable
    {
        private const string Key = "router-test-key";
        public string ModelDir { get; } = ProgramHost.ScratchDir();
        public ProgramHost Host { get; }
        public HttpClient Http { get; }

        /// <summary>
        /// No timer arguments, so the router runs on its own defaults.
        /// </summary>
        public Router() : this([]) { }

        internal Router(params string[] timers)
        {
            foreach (var name in new[] { "trg3_fast", "embnl3_1b_q4" })
                File.WriteAllText(Path.Combine(ModelDir, $"ggml-{name}.bin"), $"stand-in weights of {name}");
            var port = ProgramHost.FreePort();
            // Any timer arguments go after the fixed ones.
            Host = ProgramHost.Start("ts-llm-router", ["--port", $"{port}", "--api-key", Key, "--base-path", ModelDir,
                "--onnx-model-dir", ModelDir, .. timers]);
            Http = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}/") };
            Http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Key);
            // Blocks on health because a constructor cannot await.
            Host.WaitHealthyAsync(Http.BaseAddress + "health").GetAwaiter().GetResult();
        }

        public async Task<JsonElement> Acquire(string jobId, object request)
        {
            // The job id is merged into whatever request object the test gives.
            var body = JsonSerializer.SerializeToNode(request)!.AsObject();
            body["jobId"] = jobId;
            using var response = await Control("acquire", body);
            var text = await response.Content.ReadAsStringAsync();
            // A failed acquire reports the router's output as well.
            Assert.True(response.IsSuccessStatusCode, $"acquire {jobId}: {(int)response.StatusCode} {text}\n{Host.Output}");
            // Clone gives an element that does not depend on the parsed document.
            return JsonDocument.Parse(text).RootElement.Clone();
        }

        public Task Release(string jobId) => Control("release", new { jobId });

        public Task<HttpResponseMessage> Control(string route, object body) => Http.PostAsJsonAsync(route, body);

        /// <summary>A data-plane request for the job (its X-Zoidberg-Job header).</summary>
        public Task<HttpResponseMessage> Post(string jobId, string route, HttpContent content)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, route) { Content = content };
            request.Headers.Add("X-Zoidberg-Job", jobId);
            return Http.SendAsync(request);
        }

        public Task<HttpResponseMessage> Post(string jobId, string route, object body) => Post(jobId, route, JsonContent.Create(body));

        public async Task<JsonElement> Json(string jobId, string route, object body)
        {
            using var response = await Post(jobId, route, body);
            var text = await response.Content.ReadAsStringAsync();
            Assert.True(response.IsSuccessStatusCode, $"{route}: {(int)response.StatusCode} {text}");
            return JsonDocument.Parse(text).RootElement.Clone();
        }

        public void Dispose()
        {
            // The host is disposed first, so the router and its children are gone before the model
            // folder is deleted.
            Host.Dispose();
            Http.Dispose();
            Directory.Delete(ModelDir, recursive: true);
        }
    }
}
