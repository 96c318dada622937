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

    /// <summary>A 4:4:4 Y4M at 25 fps whose pixels (R, G, B) the function gives for each frame, x and y.</summary>
    private static string WriteY4m(string path, int width, int height, int frames, Func<int, int, int, (int R, int G, int B)> pixel)
    {
        using var s = new BinaryWriter(File.Create(path));
        s.Write(System.Text.Encoding.ASCII.GetBytes($"YUV4MPEG2 W{width} H{height} F25:1 Ip A1:1 C444\n"));
        var planes = new byte[3 * width * height];
        for (int f = 0; f < frames; f++)
        {
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    var (r, g, b) = pixel(f, x, y);
                    int i = y * width + x, n = width * height;
                    planes[i] = (byte)(16 + (65.7 * r + 129 * g + 25 * b) / 256);
                    planes[n + i] = (byte)(128 + (-37.9 * r - 74.5 * g + 112.4 * b) / 256);
                    planes[2 * n + i] = (byte)(128 + (112.4 * r - 94.1 * g - 18.3 * b) / 256);
                }
            s.Write("FRAME\n"u8);
            s.Write(planes);
        }
        return path;
    }

    /// <summary>
    /// 20 frames of 64x48 in two scenes: diagonal stripes of red and white that move a pixel a frame, then from frame 10
    /// a green and white checkerboard that moves down a pixel a frame.
    /// </summary>
    private static string TwoScenes(string dir) => WriteY4m(Path.Combine(dir, "clip.y4m"), 64, 48, 20, (f, x, y) => f < 10
        ? ((x + y + f) / 8 % 2 == 0 ? (220, 30, 30) : (250, 250, 250))
        : (x / 8 % 2 == (y + f) / 8 % 2 ? (30, 200, 30) : (240, 240, 240)));

    private static async Task<ProgramHost> RunJobAsync(string dir, object job)
    {
        var host = await AIRenderTests.RunJobAsync(dir, job);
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
        embedSubtitles = true,
        frameEmbeddingOutputs = new { frameOutputPath = Path.Combine(dir, "frames"), embeddingOutputFilePath = Path.Combine(dir, "emb.bin") },
    };

    // A8: a job file with frameEmbeddingOutputs writes every fifth frame as a JPEG (long side 448) and the embeddings
    // of each, the full frame then its four crops, through the stand-in embedder; and those of the cues of the WebVTT
    // subtitle beside the video, whose times leave out the hours.
    [Fact]
    public async Task EmbedsEveryNthFrame()
    {
        var dir = ProgramHost.ScratchDir();
        var video = TwoScenes(dir);
        File.WriteAllText(Path.ChangeExtension(video, ".vtt"),
            "WEBVTT\n\n00:00.000 --> 00:00.370\nred stripes\n\n00:00.380 --> 00:00.800\ngreen checkerboard\n");
        using var host = await RunJobAsync(dir, EmbeddingJob(dir, video));

        var frames = Directory.GetFiles(Path.Combine(dir, "frames"), "*.jpg").Select(Path.GetFileName).Order().ToList();
        Assert.Equal(["00000000.jpg", "00000005.jpg", "00000010.jpg", "00000015.jpg"], frames);
        Assert.Equal((448, 336), JpegSize(Path.Combine(dir, "frames", "00000010.jpg")));
        var records = ReadEmbeddings(Path.Combine(dir, "emb.bin"));
        Assert.Equal([0, 0, 0, 0, 0, 5, 5, 5, 5, 5, 10, 10, 10, 10, 10, 15, 15, 15, 15, 15], records.Select(r => r.Frame));
        Assert.All(records, r => Assert.Equal(256, r.Vector.Length));
        Assert.Equal(2, BitConverter.ToInt32(File.ReadAllBytes(Path.Combine(dir, "emb.txt-bin")), 4));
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
        // A verification that fails (the request names a folder without the frames) still stops the verifier's model server.
        var failed = await server.Http.PostAsJsonAsync("/frame-similarity-search", Query(dir, new { searchImageFilePath = query, topN = 4, verifyResults = true, frameInputPath = ProgramHost.ScratchDir() }));
        Assert.Equal(HttpStatusCode.BadRequest, (await server.Http.GetAsync($"/frame-similarity-search-results/{await Server.JobId(failed)}")).StatusCode);
        await Task.Delay(1000);
        Assert.DoesNotContain(Directory.GetDirectories("/proc"), p =>
        {
            try { return File.ReadAllText(Path.Combine(p, "cmdline")).Contains(ProgramHost.OutPath(Path.Combine("models", "ggml-vllmclawg4nvfp426b"))); }
            catch (IOException) { return false; }
        });

        var byText = await server.SearchAsync(Query(dir, new { queryText = "green checkerboard", topN = 4 }));
        Assert.Equal([10, 15], Frames(byText.GetProperty("results")).Take(2).Order());

        // From a job file, which names the embeddings it reads, the search runs (the embeddings are left as they are)
        // and its results are logged.
        var written = File.GetLastWriteTimeUtc(Path.Combine(dir, "emb.bin"));
        using var job = await RunJobAsync(ProgramHost.ScratchDir(), new
        {
            videoFile = Path.Combine(dir, "clip.y4m"),
            modelPath = ModelDir.Value,
            useGPU = false,
            frameEmbeddingOutputs = new { frameOutputPath = Path.Combine(dir, "frames"), embeddingOutputFilePath = Path.Combine(dir, "emb.bin") },
            frameSimilaritySearchRequest = new { queryText = "green checkerboard", topN = 4 },
        });
        var logged = Assert.Single(job.Output.Split('\n'), l => l.Contains("frame similarity results: "));
        Assert.Equal([10, 15], Frames(JsonDocument.Parse(logged.Split("frame similarity results: ")[1]).RootElement.GetProperty("results")).Take(2).Order());
        Assert.Equal(written, File.GetLastWriteTimeUtc(Path.Combine(dir, "emb.bin")));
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

    // A11: a video analysis job naming a remote OpenAI-compatible server (the stand-in, behind an API key) cuts the video
    // at its scene change and writes for each interval a summary of its frames (which the stand-in names), OCR and
    // keywords to the json, csv and xml outputs, and a final summary. Given the audio transcript as a csv, it joins its
    // caption lines into sentences, a space between the words of two lines.
    [Fact]
    public async Task AnalysesTheVideoThroughARemoteServer()
    {
        var dir = ProgramHost.ScratchDir();
        var video = TwoScenes(dir);
        var audioCsv = Path.Combine(dir, "audio.csv");
        File.WriteAllText(audioCsv, "Text,Start,End,Confidence,StartTimeCode,ProfanityDetected,EndTimeCode,Speaker\n" +
            "red,0,0.2,1,00:00:00:00,False,00:00:00:05,\nstripes.,0.2,0.4,1,00:00:00:05,False,00:00:00:10,\n" +
            "green,0.4,0.6,1,00:00:00:10,False,00:00:00:15,\ncheckerboard.,0.6,0.8,1,00:00:00:15,False,00:00:00:20,\n");
        var port = ProgramHost.FreePort();
        using var llm = ProgramHost.Start(Path.Combine("runtimes", System.Runtime.InteropServices.RuntimeInformation.RuntimeIdentifier,
            "native", "ts-llm-server"), "-m", Path.Combine(ModelDir.Value, "ggml-embnl3_1b_q4.bin"), "--port", $"{port}", "--api-key", "key");
        await llm.WaitHealthyAsync($"http://127.0.0.1:{port}/health");
        using var host = await RunJobAsync(dir, new
        {
            videoFile = video,
            videoSummaryModel = "Phi_4_multimodal_instruct_Q4_K_S",
            modelPath = $"http://127.0.0.1:{port}",
            apiKey = "key",
            performOcr = true,
            generateKeywords = true,
            frameSampleInterval = 0.2,
            minOutputInterval = 0.2,
            readTimeout = 1,
            audioSummaryCsvInputFilePath = audioCsv,
            analysisOutputs = new
            {
                jsonOutputFilePath = Path.Combine(dir, "out.json"),
                combinedSummaryCsvOutputFilePath = Path.Combine(dir, "out.csv"),
                xmlOutputFilePath = Path.Combine(dir, "out.xml"),
                finalSummaryOutputFilePath = Path.Combine(dir, "final.txt"),
            },
        });

        var results = JsonDocument.Parse(File.ReadAllText(Path.Combine(dir, "out.json"))).RootElement.GetProperty("Results").EnumerateArray().ToList();
        Assert.Equal([(0.0, 0.4, "00:00:00:00"), (0.4, 0.8, "00:00:00:10")],
            results.Select(r => (r.GetProperty("Start").GetDouble(), r.GetProperty("End").GetDouble(), r.GetProperty("StartTimeCode").GetString())));
        // Each interval's summary sees its two sampled frames (0 and 5, 10 and 15).
        var images = results.Select(r => System.Text.RegularExpressions.Regex.Matches(r.GetProperty("Summary").GetString()!, @"\bimg[0-9a-f]{12}\b")
            .Select(m => m.Value).Distinct().Count()).ToList();
        Assert.Equal([2, 2], images);
        Assert.Equal(["red stripes.", "green checkerboard."], results.Select(r => r.GetProperty("Text").GetString()));
        Assert.All(results, r => Assert.False(string.IsNullOrWhiteSpace(r.GetProperty("OCR").GetString())));
        Assert.All(results, r => Assert.NotEmpty(r.GetProperty("Keywords").EnumerateArray()));
        var csv = File.ReadAllText(Path.Combine(dir, "out.csv"));
        Assert.Contains(",0.000,0.400,0.000,00:00:00:00,False,00:00:00:10,", csv);
        Assert.Contains(",0.400,0.800,0.000,00:00:00:10,False,00:00:00:20,", csv);
        Assert.Equal(2, XDocument.Load(Path.Combine(dir, "out.xml")).Descendants("Summary").Count());
        var final = File.ReadAllText(Path.Combine(dir, "final.txt"));
        Assert.Contains("# Short", final);
        // The short final summary keeps to its own budget (the stand-in's reply is its prompt cut at max_tokens), so it
        // is shorter than the long one.
        Assert.True(final.IndexOf("# Medium") < final.Length - final.IndexOf("# Long"), final);
    }

    // A12: the server's reframe to 9:16 follows the face (the generated detector's orange patch, right) in the first
    // scene and the text (black, left) in the second: in the FCP7 XML the motion centre, which shifts the picture against
    // the crop, lies further left before the cut than after it, and its 25 fps rates are not NTSC; the CML names the
    // cropped frames, and each frame is written cropped (the MP4 preview needs an H.264 encoder the media engine
    // stand-in lacks, so it is skipped); bare output file names are written to the server's working folder.
    [Fact]
    public async Task ReframesOntoTheFaceThenTheText()
    {
        foreach (var (name, write) in new (string, Action<string>)[] { ("yunet-face.onnx", TestModels.WriteFaceDetectorOnnx), ("text_det.onnx", TestModels.WriteTextDetectorOnnx) })
        {
            var file = ProgramHost.OutPath(Path.Combine("models", name));
            Directory.CreateDirectory(Path.GetDirectoryName(file)!);
            write(file);
        }
        var dir = ProgramHost.ScratchDir();
        var video = WriteY4m(Path.Combine(dir, "talk.y4m"), 128, 72, 50, (f, x, y) => f < 25
            ? (x >= 88 && x < 120 && y >= 12 && y < 60 ? (230, 150, 60) : (128, 128, 128))
            : (x >= 8 && x < 40 && y >= 24 && y < 48 ? (0, 0, 0) : (255, 255, 255)));
        await server.Host.WaitHealthyAsync($"{server.Http.BaseAddress}version");

        var start = await server.Http.PostAsJsonAsync("/reframe", new
        {
            videoFilePath = video,
            useGPU = false,
            debugMode = true,
            outputs = new
            {
                cmlOutputFilePath = Path.Combine(dir, "out", "talk.cml"),
                fcp7XmlOutputFilePath = Path.Combine(dir, "out", "talk.xml"),
                debugOutputPath = Path.Combine(dir, "debug"),
            },
        });
        Assert.Equal(HttpStatusCode.OK, start.StatusCode);
        Assert.Equal("Completed", (await server.WaitAsync(await Server.JobId(start))).GetProperty("status").GetString());

        var centre = XDocument.Load(Path.Combine(dir, "out", "talk.xml")).Descendants("parameter")
            .First(p => (string?)p.Element("parameterid") == "center").Elements("keyframe")
            .Select(k => (Frame: (int)k.Element("when")!, Horiz: (double)k.Element("value")!.Element("horiz")!)).ToList();
        Assert.Contains(centre, k => k.Frame < 25);
        Assert.Contains(centre, k => k.Frame >= 25);
        Assert.True(centre.Where(k => k.Frame < 25).Max(k => k.Horiz) < centre.Where(k => k.Frame >= 25).Min(k => k.Horiz),
            string.Join(" ", centre));
        Assert.All(XDocument.Load(Path.Combine(dir, "out", "talk.xml")).Descendants("ntsc"), n => Assert.Equal("FALSE", n.Value));
        Assert.Contains("talk_*.jpg", XDocument.Load(Path.Combine(dir, "out", "talk.cml")).Descendants().First(e => e.Name.LocalName == "Image").Attribute("location")!.Value);
        var frames = Directory.GetFiles(Path.Combine(dir, "out"), "talk_*.jpg");
        Assert.Equal(50, frames.Length);
        Assert.All(frames, f => Assert.Equal((40, 72), JpegSize(f)));

        // Output paths given as bare file names land in the server's working folder.
        start = await server.Http.PostAsJsonAsync("/reframe", new { videoFilePath = video, useGPU = false, outputs = new { cmlOutputFilePath = "bare.cml", fcp7XmlOutputFilePath = "bare.xml" } });
        Assert.Equal("Completed", (await server.WaitAsync(await Server.JobId(start))).GetProperty("status").GetString());
        Assert.True(File.Exists(Path.Combine(server.Host.WorkDir, "bare.cml")) && File.Exists(Path.Combine(server.Host.WorkDir, "bare.xml")));
    }

    // The video routes refuse a search with neither image nor text, a reframe with no CML or FCP7 output, and a
    // refinement without the original query.
    [Fact]
    public async Task VideoRoutesRefuseIncompleteRequests()
    {
        var dir = ProgramHost.ScratchDir();
        await server.Host.WaitHealthyAsync($"{server.Http.BaseAddress}version");
        var refusals = new (string Route, object Body, string Error)[]
        {
            ("/frame-similarity-search", Query(dir, new { topN = 4 }), "Either ImagePath or QueryText must be provided"),
            ("/reframe", new { videoFilePath = Path.Combine(dir, "clip.y4m"), outputs = new { debugOutputPath = dir } }, "At least one output file path"),
            ("/refine-logo-search", new { embeddingsBinaryFilePath = "emb.bin", videoFilePath = "clip.y4m", topN = 4 }, "OriginalQueryEmbedding is required"),
        };
        foreach (var (route, body, error) in refusals)
        {
            var response = await server.Http.PostAsJsonAsync(route, body);
            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            Assert.Contains(error, await response.Content.ReadAsStringAsync());
        }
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
            Host = ProgramHost.Start("AIRender", "--server", "--urls", $"http://127.0.0.1:{port}");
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
            var video = TwoScenes(dir);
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

        public static async Task<Guid> JobId(HttpResponseMessage response)
            => (await response.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("jobId").GetGuid();

        public Task<JsonElement> WaitAsync(Guid id) => AIRenderTests.WaitForAsync(Http, id, "Completed", "Failed", "Cancelled");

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
