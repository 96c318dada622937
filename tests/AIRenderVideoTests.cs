using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using System.Xml.Linq;
using Xunit;

namespace Obratia.Tests;

/// <summary>
/// AIRender's video jobs (A8–A12), each through the program started from out/: a job file, or a route of the job
/// server (`--server`). The video is a Y4M the test writes; the multimodal embedder and the vision LLM are the
/// ts-llm-server stand-in, the face and text detectors tiny generated ONNX models.
/// </summary>
public class AIRenderVideoTests(AIRenderVideoTests.Server server) : IClassFixture<AIRenderVideoTests.Server>
{
    private static readonly Lazy<string> ModelDir = new(() =>
    {
        var dir = Path.Combine(ProgramHost.ScratchDir(), "models");
        Directory.CreateDirectory(dir);
        // The stand-in server only checks that the model files are there.
        foreach (var name in new[] { "embnl3_1b_q4", "embnl3_1b_q4-mmproj" })
            File.WriteAllText(Path.Combine(dir, $"ggml-{name}.bin"), "gguf");
        return dir;
    });

    /// <summary>
    /// A 4:4:4 Y4M of <paramref name="frames"/> frames at 25 fps, 64x48: the first half diagonal stripes of red and
    /// white that move a pixel a frame, the second half a green and white checkerboard that moves likewise.
    /// </summary>
    internal static string WriteY4m(string path, int frames)
    {
        const int w = 64, h = 48;
        using var s = new BinaryWriter(File.Create(path));
        s.Write(System.Text.Encoding.ASCII.GetBytes($"YUV4MPEG2 W{w} H{h} F25:1 Ip A1:1 C444\n"));
        for (int f = 0; f < frames; f++)
        {
            var planes = new byte[3, h, w];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    (int r, int g, int b) = f < frames / 2
                        ? ((x + y + f) / 8 % 2 == 0 ? (220, 30, 30) : (250, 250, 250))
                        : ((x + f) / 8 % 2 == (y / 8) % 2 ? (30, 200, 30) : (240, 240, 240));
                    planes[0, y, x] = (byte)(16 + (65.7 * r + 129 * g + 25 * b) / 256);
                    planes[1, y, x] = (byte)(128 + (-37.9 * r - 74.5 * g + 112.4 * b) / 256);
                    planes[2, y, x] = (byte)(128 + (112.4 * r - 94.1 * g - 18.3 * b) / 256);
                }
            s.Write("FRAME\n"u8);
            var bytes = new byte[planes.Length];
            Buffer.BlockCopy(planes, 0, bytes, 0, bytes.Length);
            s.Write(bytes);
        }
        return path;
    }

    private static async Task<ProgramHost> RunJobAsync(string dir, object job)
    {
        var jobFile = Path.Combine(dir, "job.json");
        File.WriteAllText(jobFile, JsonSerializer.Serialize(job));
        var host = ProgramHost.Start("AIRender", jobFile);
        using var timeout = new CancellationTokenSource(TimeSpan.FromMinutes(3));
        await host.Process.WaitForExitAsync(timeout.Token);
        Assert.Equal(0, host.Process.ExitCode);
        Assert.DoesNotContain("An Error Occurred", host.Output);
        return host;
    }

    /// <summary>The records of a version 6 embeddings file: frame number and vector, crops in order.</summary>
    private static List<(int Frame, float[] Vector)> ReadEmbeddings(string path)
    {
        using var r = new BinaryReader(File.OpenRead(path));
        Assert.Equal(6, r.ReadInt32());
        r.ReadInt32(); r.ReadSingle(); r.ReadString();
        var records = new List<(int, float[])>();
        while (r.BaseStream.Position < r.BaseStream.Length)
        {
            int frame = r.ReadInt32(), n = r.ReadInt32();
            records.Add((frame, Enumerable.Range(0, n).Select(_ => r.ReadSingle()).ToArray()));
        }
        return records;
    }

    /// <summary>Width and height from a baseline JPEG's frame header (SOF0).</summary>
    private static (int Width, int Height) JpegSize(string path)
    {
        var b = File.ReadAllBytes(path);
        int i = 2;
        while (b[i + 1] != 0xC0)
            i += 2 + (b[i + 2] << 8 | b[i + 3]);
        return (b[i + 7] << 8 | b[i + 8], b[i + 5] << 8 | b[i + 6]);
    }

    private static object EmbeddingJob(string dir, string video) => new
    {
        videoFile = video,
        modelPath = ModelDir.Value,
        useGPU = false,
        frameIndexInterval = 5,
        frameEmbeddingOutputs = new { frameOutputPath = Path.Combine(dir, "frames"), embeddingOutputFilePath = Path.Combine(dir, "emb.bin") },
    };

    // A8: a job file with frameEmbeddingOutputs writes every fifth frame as a JPEG (long side 448) and the embeddings
    // of each, the full frame then its four crops, through the stand-in embedder.
    [Fact]
    public async Task EmbedsEveryNthFrame()
    {
        var dir = ProgramHost.ScratchDir();
        var video = WriteY4m(Path.Combine(dir, "clip.y4m"), 20);
        using var host = await RunJobAsync(dir, EmbeddingJob(dir, video));

        var frames = Directory.GetFiles(Path.Combine(dir, "frames"), "*.jpg").Select(Path.GetFileName).Order().ToList();
        Assert.Equal(["00000000.jpg", "00000005.jpg", "00000010.jpg", "00000015.jpg"], frames);
        Assert.Equal((448, 336), JpegSize(Path.Combine(dir, "frames", "00000010.jpg")));
        var records = ReadEmbeddings(Path.Combine(dir, "emb.bin"));
        Assert.Equal([0, 0, 0, 0, 0, 5, 5, 5, 5, 5, 10, 10, 10, 10, 10, 15, 15, 15, 15, 15], records.Select(r => r.Frame));
        Assert.All(records, r => Assert.Equal(256, r.Vector.Length));
    }

    private static object Query(string dir, object extra)
    {
        var request = new Dictionary<string, object?>
        {
            ["videoFile"] = Path.Combine(dir, "clip.y4m"),
            ["frameInputPath"] = Path.Combine(dir, "frames"),
            ["embeddingInputFilePath"] = Path.Combine(dir, "emb.bin"),
            ["modelPath"] = ModelDir.Value,
            ["useGPU"] = false,
        };
        foreach (var p in extra.GetType().GetProperties())
            request[p.Name] = p.GetValue(extra);
        return request;
    }

    private static List<int> Frames(JsonElement results) => results.EnumerateArray().Select(r => r.GetProperty("frameNumber").GetInt32()).ToList();

    // A9: the server searches the embeddings by image, and the vision LLM (the stand-in, which names each image by its
    // bytes) keeps only the frame whose brand it names as the query's; by text, the frames whose subtitle says it rank
    // first.
    [Fact]
    public async Task SearchesFramesByImageAndByText()
    {
        var dir = await server.Embeddings.Value;
        var query = Path.Combine(dir, "query.jpg");
        File.Copy(Path.Combine(dir, "frames", "00000010.jpg"), query, overwrite: true);

        var byImage = await server.SearchAsync(Query(dir, new { searchImageFilePath = query, topN = 4, verifyResults = true, includeVerifierDebug = true }));
        Assert.Equal([10], Frames(byImage.GetProperty("results")));
        var debug = byImage.GetProperty("verifierDebug").EnumerateArray().ToList();
        Assert.Equal(4, debug.Count);
        Assert.All(debug, d => Assert.Equal(d.GetProperty("frameNumber").GetInt32() == 10, d.GetProperty("kept").GetBoolean()));

        var byText = await server.SearchAsync(Query(dir, new { queryText = "green checkerboard", topN = 4 }));
        Assert.Equal([10, 15], Frames(byText.GetProperty("results")).Take(2).Order());
    }

    // A10: refining a text search with a liked and a disliked frame lifts the liked one above its look-alike and drops
    // the disliked one below its own.
    [Fact]
    public async Task RefinesASearchWithFeedback()
    {
        var dir = await server.Embeddings.Value;
        var byText = await server.SearchAsync(Query(dir, new { queryText = "green checkerboard", topN = 4 }));

        var refined = await server.Http.PostAsJsonAsync("/refine-logo-search", new
        {
            embeddingsBinaryFilePath = Path.Combine(dir, "emb.bin"),
            tempFrameDirectoryPath = Path.Combine(dir, "frames"),
            videoFilePath = Path.Combine(dir, "clip.y4m"),
            originalQueryEmbedding = byText.GetProperty("queryEmbedding"),
            positiveFrameNumbers = new[] { 5 },
            negativeFrameNumbers = new[] { 10 },
            topN = 4,
        });
        Assert.Equal(HttpStatusCode.OK, refined.StatusCode);
        var order = Frames(await refined.Content.ReadFromJsonAsync<JsonElement>());
        Assert.True(order.IndexOf(5) < order.IndexOf(0), string.Join(",", order));
        Assert.True(order.IndexOf(15) < order.IndexOf(10), string.Join(",", order));
    }

    /// <summary>
    /// The job server, and (made once, on first use) frame embeddings of a 20-frame video with a subtitle beside it
    /// that names each half, generated through its route.
    /// </summary>
    public sealed class Server : IDisposable
    {
        public ProgramHost Host { get; }
        public HttpClient Http { get; }
        public Lazy<Task<string>> Embeddings { get; }

        public Server()
        {
            var port = ProgramHost.FreePort();
            Host = ProgramHost.Start("AIRender", "--urls", $"http://127.0.0.1:{port}", "--server");
            Http = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}"), Timeout = TimeSpan.FromMinutes(3) };
            Embeddings = new(GenerateAsync);
            // The verifier's vision model is looked up beside the program.
            foreach (var name in new[] { "vllmclawg4nvfp426b_gemmaforconditionalgeneration", "vllmclawg4nvfp426b_gemmaforconditionalgeneration-mmproj" })
            {
                var file = ProgramHost.OutPath(Path.Combine("models", $"ggml-{name}.bin"));
                Directory.CreateDirectory(Path.GetDirectoryName(file)!);
                File.WriteAllText(file, "gguf");
            }
        }

        private async Task<string> GenerateAsync()
        {
            await Host.WaitHealthyAsync($"{Http.BaseAddress}version");
            var dir = ProgramHost.ScratchDir();
            var video = WriteY4m(Path.Combine(dir, "clip.y4m"), 20);
            File.WriteAllText(Path.ChangeExtension(video, ".srt"),
                "1\n00:00:00,000 --> 00:00:00,370\nred stripes\n\n2\n00:00:00,380 --> 00:00:00,800\ngreen checkerboard\n");
            var start = await Http.PostAsJsonAsync("/generate-frame-embeddings", new
            {
                videoFile = video,
                outputs = new { frameOutputPath = Path.Combine(dir, "frames"), embeddingOutputFilePath = Path.Combine(dir, "emb.bin") },
                frameIndexInterval = 5,
                useGPU = false,
                embedSubtitles = true,
                modelPath = ModelDir.Value,
            });
            Assert.Equal(HttpStatusCode.OK, start.StatusCode);
            Assert.Equal("Completed", (await WaitAsync(await JobId(start))).GetProperty("status").GetString());
            return dir;
        }

        private static async Task<Guid> JobId(HttpResponseMessage response)
            => (await response.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("jobId").GetGuid();

        public async Task<JsonElement> WaitAsync(Guid id, params string[] states)
        {
            states = states.Length > 0 ? states : ["Completed", "Failed", "Cancelled"];
            var until = DateTime.UtcNow.AddMinutes(2);
            while (true)
            {
                var response = await Http.GetAsync($"/progress/{id}");
                var progress = await response.Content.ReadFromJsonAsync<JsonElement>();
                if (!response.IsSuccessStatusCode || states.Contains(progress.GetProperty("status").GetString()) || DateTime.UtcNow > until)
                    return progress;
                await Task.Delay(200);
            }
        }

        /// <summary>Starts a similarity search and returns its results once it is done.</summary>
        public async Task<JsonElement> SearchAsync(object request)
        {
            var start = await Http.PostAsJsonAsync("/frame-similarity-search", request);
            Assert.Equal(HttpStatusCode.OK, start.StatusCode);
            var id = await JobId(start);
            Assert.Equal("Completed", (await WaitAsync(id)).GetProperty("status").GetString());
            return await Http.GetFromJsonAsync<JsonElement>($"/frame-similarity-search-results/{id}");
        }

        public void Dispose()
        {
            Http.Dispose();
            Host.Dispose();
        }
    }
}
