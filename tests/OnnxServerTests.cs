/*
 * Starts the ts-onnx-server program on a free local port with a model file written by TestModels,
 * then drives its HTTP endpoints: embedding raw float32 clips, refusing bad requests, describing
 * the model and releasing a job. StartAsync returns only after /health answers, with a client that
 * sends the bearer key given on the command line and a fixed job header, so every request in a
 * test counts against job-1. Each test disposes its host and client through using declarations
 * when it ends.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Text.Json;
using Xunit;

namespace Obratia.Tests;

/// <summary>ts-onnx-server jobs O1 and O2 through the program started from out/, on generated tiny embedders.</summary>
public class OnnxServerTests
{
    /// <summary>
    /// Samples are copied as raw bytes, four per float in host byte order, and sent as
    /// octet-stream.
    /// </summary>
    private static ByteArrayContent Floats(float[] samples)
    {
        var bytes = new byte[samples.Length * 4];
        Buffer.BlockCopy(samples, 0, bytes, 0, bytes.Length);
        return new ByteArrayContent(bytes) { Headers = { ContentType = new MediaTypeHeaderValue("application/octet-stream") } };
    }

    /// <summary>
    /// n samples of a sine at the given frequency on a 16 kHz timeline, amplitude 0.4 around 0.1;
    /// with 16000 samples at 300 Hz that is 300 whole periods, so the mean is about 0.1 and the
    /// mean(x)·w embedding is not zero.
    /// </summary>
    private static float[] Clip(int n, double frequency)
        => Enumerable.Range(0, n).Select(i => (float)(0.1 + 0.4 * Math.Sin(i * 2 * Math.PI * frequency / 16000))).ToArray();

    private static async Task<(ProgramHost Host, HttpClient Client, string Url)> StartAsync(string model, string modelPath)
    {
        var port = ProgramHost.FreePort();
        var host = ProgramHost.Start("ts-onnx-server", "--urls", $"http://127.0.0.1:{port}",
            "--model", model, "--model-path", modelPath, "--api-key", "k1", "--threads", "1");
        var url = $"http://127.0.0.1:{port}";
        // No request is sent until the health endpoint answers.
        await host.WaitHealthyAsync(url + "/health");
        var client = new HttpClient();
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", "k1");
        // The job header ties the embeddings to job-1, the name the release log line is checked
        // for.
        client.DefaultRequestHeaders.Add("X-Zoidberg-Job", "job-1");
        return (host, client, url);
    }

    // O1: a clip of float32 samples comes back as the model's embedding (here mean(x)·w, so it can be checked).
    [Fact]
    public async Task EmbedsAClipWithTheWaveformModel()
    {
        var path = Path.Combine(ProgramHost.ScratchDir(), "dia_emb_rdn2.onnx");
        var weights = TestModels.WriteWaveformEmbedderOnnx(path);
        var (host, client, url) = await StartAsync("redimnet2", path);
        using var _ = host;
        using var __ = client;

        var clip = Clip(16000, 300);
        var response = await client.PostAsync(url + "/onnx/embed", Floats(clip));
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        var bytes = await response.Content.ReadAsByteArrayAsync();
        // The response body is raw float32, so its length divided by 4 is the number of values.
        var embedding = new float[bytes.Length / 4];
        Buffer.BlockCopy(bytes, 0, embedding, 0, bytes.Length);
        var mean = clip.Average();
        Assert.Equal(weights.Length, embedding.Length);
        for (int i = 0; i < weights.Length; i++)
            Assert.Equal(mean * weights[i], embedding[i], 1e-5f);
    }

    // O1's refusals: a body that is not whole float32 samples is a 400, a clip under 400 samples a 204,
    // and no bearer key a 401.
    [Fact]
    public async Task RefusesBadBodiesShortClipsAndMissingKey()
    {
        var path = Path.Combine(ProgramHost.ScratchDir(), "dia_emb_rdn2.onnx");
        TestModels.WriteWaveformEmbedderOnnx(path);
        var (host, client, url) = await StartAsync("redimnet2", path);
        using var _ = host;
        using var __ = client;

        // 10 bytes is not a multiple of 4, so the body is not whole samples.
        Assert.Equal(HttpStatusCode.BadRequest, (await client.PostAsync(url + "/onnx/embed", new ByteArrayContent(new byte[10]))).StatusCode);
        // 399 samples is one short of the 400-sample minimum.
        Assert.Equal(HttpStatusCode.NoContent, (await client.PostAsync(url + "/onnx/embed", Floats(Clip(399, 300)))).StatusCode);
        // A fresh client carries no Authorization header.
        using var anonymous = new HttpClient();
        Assert.Equal(HttpStatusCode.Unauthorized, (await anonymous.PostAsync(url + "/onnx/embed", Floats(Clip(16000, 300)))).StatusCode);
    }

    // O1 through the WeSpeaker front end: Kaldi fbank features of the clip go into the model, one embedding per clip.
    [Fact]
    public async Task EmbedsThroughTheFbankFrontEnd()
    {
        var path = Path.Combine(ProgramHost.ScratchDir(), "dia_emb.onnx");
        TestModels.WriteWeSpeakerOnnx(path, dim: 16);
        var (host, client, url) = await StartAsync("wespeaker", path);
        using var _ = host;
        using var __ = client;

        async Task<float[]> Embed(float[] clip)
        {
            var response = await client.PostAsync(url + "/onnx/embed", Floats(clip));
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            var bytes = await response.Content.ReadAsByteArrayAsync();
            var e = new float[bytes.Length / 4];
            Buffer.BlockCopy(bytes, 0, e, 0, bytes.Length);
            return e;
        }
        // Clips at 200 Hz and 3000 Hz have different fbank features, so their embeddings are
        // expected to differ.
        var low = await Embed(Clip(16000, 200));
        var high = await Embed(Clip(16000, 3000));
        Assert.Equal(16, low.Length);
        Assert.All(low.Concat(high), v => Assert.True(float.IsFinite(v)));
        Assert.NotEqual(low, high);
    }

    // O2: health, the model's description, and the per-job release that logs what the job cost.
    [Fact]
    public async Task DescribesTheModelAndReleasesJobs()
    {
        var path = Path.Combine(ProgramHost.ScratchDir(), "dia_emb_rdn2.onnx");
        // Dimension 8 is what /onnx/info must report below.
        TestModels.WriteWaveformEmbedderOnnx(path, dim: 8);
        var (host, client, url) = await StartAsync("redimnet2", path);
        using var _ = host;
        using var __ = client;

        var info = JsonDocument.Parse(await client.GetStringAsync(url + "/onnx/info")).RootElement;
        Assert.Equal("redimnet2", info.GetProperty("model").GetString());
        Assert.Equal("waveform", info.GetProperty("name").GetString());
        Assert.Equal(8, info.GetProperty("dim").GetInt32());
        Assert.Equal(16000, info.GetProperty("sampleRate").GetInt32());
        Assert.Equal("cpu", info.GetProperty("provider").GetString());

        // Exactly one embedding is made, so the release must log "1 embeddings".
        await client.PostAsync(url + "/onnx/embed", Floats(Clip(8000, 300)));
        Assert.Equal(HttpStatusCode.OK, (await client.PostAsync(url + "/onnx/release", null)).StatusCode);
        // The log line can appear after the release response, so the output is polled up to 50
        // times at 100 ms, about 5 seconds.
        for (int i = 0; i < 50 && !host.Output.Contains("released onnx job job-1: 1 embeddings"); i++)
            await Task.Delay(100);
        Assert.Contains("released onnx job job-1: 1 embeddings", host.Output);
    }
}
