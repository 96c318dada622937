// Stand-in for the cloud speech services of Stanza's speech-to-text operation (011 SpeechToTextConverter,
// TimedTextSpeechOperations): the cloud speech API of the TtsCredentials settings (sign-in for a key pair, the
// account's projects, transcription jobs of a WAV file) and Speechmatics' batch API (v2 jobs with a json-v2
// transcript). It is neither service: a plain server on 127.0.0.1 that transcribes with Whisper (the Whisper.net
// package) and the ggml model named on the command line, and spreads each segment's time over its words.
//
//   speech-cloud-stub --urls http://127.0.0.1:P --model ggml-tiny.bin [--user NAME=PASSWORD ...] [--project ID=NAME ...]
//                     [--token SPEECHMATICS_TOKEN]

using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Whisper.net;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();

var users = new Dictionary<string, string>();
var projects = new List<(string Id, string Name)>();
for (var i = 0; i < args.Length - 1; i++)
{
    var pair = args[i + 1].Split('=', 2);
    if (args[i] == "--user" && pair.Length == 2) users[pair[0]] = pair[1];
    if (args[i] == "--project" && pair.Length == 2) projects.Add((pair[0], pair[1]));
}

var token = app.Configuration["token"] ?? "";
var model = app.Configuration["model"] ?? throw new ArgumentException("--model names the ggml model to transcribe with");
using var whisper = WhisperFactory.FromPath(model);
var secret = RandomNumberGenerator.GetBytes(32);
var jobs = new ConcurrentDictionary<string, Job>();
var decode = new SemaphoreSlim(1);

// A user's key pair: the access key names the user, the secret key is the server's signature of it.
string Secret(string accessKey) => Convert.ToHexString(HMACSHA256.HashData(secret, Encoding.UTF8.GetBytes(accessKey)));
bool SignedIn(HttpRequest r) =>
    r.Headers["X-Access-Key"].ToString() is { Length: > 0 } access && users.ContainsKey(access) &&
    CryptographicOperations.FixedTimeEquals(Encoding.UTF8.GetBytes(Secret(access)), Encoding.UTF8.GetBytes(r.Headers["X-Secret-Key"].ToString()));

// The words Whisper hears in a WAV file, each with a share of its segment's time by its length.
async Task<List<Word>> Transcribe(byte[] wav, string language)
{
    var samples = Mono16k(wav);
    var words = new List<Word>();
    await decode.WaitAsync();
    try
    {
        var processorBuilder = whisper.CreateBuilder().WithProbabilities();
        processorBuilder = string.IsNullOrEmpty(language) ? processorBuilder.WithLanguageDetection() : processorBuilder.WithLanguage(language);
        await using var processor = processorBuilder.Build();
        await foreach (var segment in processor.ProcessAsync(samples))
        {
            var tokens = segment.Text.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var chars = Math.Max(1, tokens.Sum(t => t.Length));
            var start = segment.Start.TotalSeconds;
            var perChar = (segment.End.TotalSeconds - start) / chars;
            foreach (var t in tokens)
            {
                words.Add(new Word(t, start, start + perChar * t.Length, segment.Probability));
                start += perChar * t.Length;
            }
        }
    }
    finally
    {
        decode.Release();
    }

    return words;
}

// 16-bit PCM WAV to 16 kHz mono floats, as Whisper takes them.
static float[] Mono16k(byte[] wav)
{
    if (wav.Length < 44 || Encoding.ASCII.GetString(wav, 0, 4) != "RIFF") throw new InvalidDataException("not a WAV file");
    int pos = 12, channels = 1, rate = 16000, bits = 16, dataStart = -1, dataLength = 0;
    while (pos + 8 <= wav.Length)
    {
        var id = Encoding.ASCII.GetString(wav, pos, 4);
        var size = BitConverter.ToInt32(wav, pos + 4);
        if (id == "fmt ")
        {
            channels = BitConverter.ToInt16(wav, pos + 10);
            rate = BitConverter.ToInt32(wav, pos + 12);
            bits = BitConverter.ToInt16(wav, pos + 22);
        }
        else if (id == "data")
        {
            dataStart = pos + 8;
            dataLength = Math.Min(size, wav.Length - dataStart);
            break;
        }
        pos += 8 + size + (size & 1);
    }

    if (dataStart < 0 || bits != 16) throw new InvalidDataException("only 16-bit PCM WAV is transcribed");
    var frames = dataLength / (2 * channels);
    var mono = new float[frames];
    for (var f = 0; f < frames; f++)
    {
        float sum = 0;
        for (var c = 0; c < channels; c++) sum += BitConverter.ToInt16(wav, dataStart + 2 * (f * channels + c)) / 32768f;
        mono[f] = sum / channels;
    }

    var outFrames = (int)((long)frames * 16000 / rate);
    var output = new float[outFrames];
    for (var i = 0; i < outFrames; i++)
    {
        var x = (double)i * rate / 16000;
        var i0 = (int)x;
        var i1 = Math.Min(i0 + 1, frames - 1);
        output[i] = (float)(mono[i0] + (mono[i1] - mono[i0]) * (x - i0));
    }

    return output;
}

Job StartJob(byte[] wav, string language)
{
    var job = new Job(Guid.NewGuid().ToString("N"));
    jobs[job.Id] = job;
    _ = Task.Run(async () =>
    {
        try { job.Words = await Transcribe(wav, language); }
        catch (Exception e) { job.Error = e.Message; }
        finally { job.Done = true; }
    });
    return job;
}

// ---- the cloud speech API

app.MapGet("/health", () => "ok");

app.MapPost("/v1/login", async (HttpRequest request) =>
{
    var body = await JsonDocument.ParseAsync(request.Body);
    var name = body.RootElement.GetProperty("username").GetString() ?? "";
    var password = body.RootElement.GetProperty("password").GetString() ?? "";
    return users.TryGetValue(name, out var expected) && expected == password
        ? Results.Ok(new { access_key = name, secret_key = Secret(name) })
        : Results.Unauthorized();
});

app.MapGet("/v1/projects", (HttpRequest request) =>
    SignedIn(request) ? Results.Ok(projects.Select(p => new { id = p.Id, name = p.Name })) : Results.Unauthorized());

app.MapPost("/v1/jobs", async (HttpRequest request, string? project, string? language) =>
{
    if (!SignedIn(request)) return Results.Unauthorized();
    if (projects.Count > 0 && !string.IsNullOrEmpty(project) && !projects.Any(p => p.Id == project))
        return Results.NotFound($"No project {project}");
    using var body = new MemoryStream();
    await request.Body.CopyToAsync(body);
    var job = StartJob(body.ToArray(), language ?? "");
    return Results.Ok(new { job_id = job.Id, state = "Opened" });
});

app.MapGet("/v1/jobs/{id}", (string id, HttpRequest request) =>
    !SignedIn(request) ? Results.Unauthorized()
    : !jobs.TryGetValue(id, out var job) ? Results.NotFound()
    : Results.Ok(new { job_id = id, state = !job.Done ? "Opened" : job.Error == null ? "Closed" : "Failed", error = job.Error }));

app.MapGet("/v1/jobs/{id}/results", (string id, HttpRequest request) =>
{
    if (!SignedIn(request)) return Results.Unauthorized();
    if (!jobs.TryGetValue(id, out var job) || !job.Done || job.Words == null) return Results.NotFound();
    var results = job.Words.Count == 0 ? [] : new[]
    {
        new
        {
            start_time = job.Words[0].Start, end_time = job.Words[^1].End,
            transcript = string.Join(' ', job.Words.Select(w => w.Text)),
            confidence = job.Words.Average(w => w.Confidence),
            fragments = job.Words.Select(w => new
            {
                start_time = w.Start, end_time = w.End,
                variants = new[] { new { confidence = w.Confidence, fragment = w.Text } },
            }),
        },
    };
    return Results.Ok(new { results });
});

// ---- Speechmatics' batch API (v2)

bool Bearer(HttpRequest r) => !string.IsNullOrEmpty(token) && r.Headers.Authorization.ToString() == "Bearer " + token;

app.MapPost("/v2/jobs", async (HttpRequest request) =>
{
    if (!Bearer(request)) return Results.Unauthorized();
    var form = await request.ReadFormAsync();
    var file = form.Files["data_file"];
    if (file == null) return Results.BadRequest("no data_file");
    var config = JsonDocument.Parse(form["config"].ToString()).RootElement.GetProperty("transcription_config");
    using var data = new MemoryStream();
    await file.CopyToAsync(data);
    var job = StartJob(data.ToArray(), config.TryGetProperty("language", out var l) ? l.GetString() ?? "" : "");
    job.Diarize = config.TryGetProperty("diarization", out var d) && d.GetString() == "speaker";
    return Results.Created($"/v2/jobs/{job.Id}", new { id = job.Id });
});

app.MapGet("/v2/jobs/{id}", (string id, HttpRequest request) =>
    !Bearer(request) ? Results.Unauthorized()
    : !jobs.TryGetValue(id, out var job) ? Results.NotFound()
    : Results.Ok(new { job = new { id, status = !job.Done ? "running" : job.Error == null ? "done" : "rejected", errors = job.Error } }));

app.MapGet("/v2/jobs/{id}/transcript", (string id, HttpRequest request) =>
{
    if (!Bearer(request)) return Results.Unauthorized();
    if (!jobs.TryGetValue(id, out var job) || !job.Done || job.Words == null) return Results.NotFound();
    return Results.Ok(new
    {
        format = "2.9",
        results = job.Words.Select(w => new
        {
            type = char.IsLetterOrDigit(w.Text[0]) ? "word" : "punctuation",
            start_time = w.Start, end_time = w.End,
            // without speaker separation every word is the one speaker's
            alternatives = new[] { new { content = w.Text, confidence = w.Confidence, speaker = job.Diarize ? "S1" : "UU" } },
        }),
    });
});

app.Run();

record Word(string Text, double Start, double End, float Confidence);

class Job(string id)
{
    public string Id { get; } = id;
    public volatile bool Done;
    public string? Error;
    public bool Diarize;
    public List<Word>? Words;
}
