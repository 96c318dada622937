// Stand-in for llama-server, the llama.cpp HTTP server that the suite ships as
// runtimes/<rid>/native/ts-llm-server and that can't be had here. It takes the command line that
// LlamaServerArgsBuilder writes and answers the routes the suite calls: /health, /v1/chat/completions
// (JSON and SSE stream), /completion, /v1/embeddings, /v1/messages/count_tokens and /apply-template.
// It loads no weights: its "model" answers with the words of the last user turn (cut at max_tokens /
// n_predict), token counts come from a word-and-punctuation split of the templated prompt, and an
// embedding is the input's tokens hashed into a fixed number of dimensions and normalised. An image
// in a chat turn reads as one word, its name, made from a hash of its bytes; a reply constrained by a
// JSON schema (response_format) is an object of that schema whose string fields take the reply's
// words in turn, whose enum fields take the first of their values among those words and whose
// boolean fields are true only where those words hold "true"; where the turn's last line is a JSON
// object (the data a caller puts after its instruction), the string fields take that object's string
// values in turn instead, each word spelled backwards with its capitals and punctuation kept in place
// (the stand-in's "translation").
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

const int EmbeddingDims = 256;
const int DefaultMaxTokens = 256;

var options = ParseArgs(args);
string Opt(string name, string fallback) => options.TryGetValue(name, out var v) ? v : fallback;
string modelPath = Opt("-m", "");
string apiKey = Opt("--api-key", "");
int slots = int.Parse(Opt("-np", "1"));
bool embeddings = options.ContainsKey("--embeddings");
string mediaMarker = Environment.GetEnvironmentVariable("LLAMA_MEDIA_MARKER") ?? "<__media__>";

if (!File.Exists(modelPath))
{
    Console.Error.WriteLine($"error: failed to open model file '{modelPath}'");
    return 1;
}
string modelName = Path.GetFileNameWithoutExtension(modelPath);
Console.Error.WriteLine($"load_model: loading model '{modelPath}' ({new FileInfo(modelPath).Length} bytes)");
Console.Error.WriteLine($"load_model: n_ctx = {Opt("-c", "4096")}, n_parallel = {slots}, n_gpu_layers = {Opt("-ngl", "0")}, " +
    $"mmproj = {Opt("--mmproj", "none")}, embeddings = {embeddings}");

var builder = WebApplication.CreateBuilder();
builder.Logging.ClearProviders();
builder.WebHost.UseUrls($"http://{Opt("--host", "127.0.0.1")}:{Opt("--port", "8080")}");
var app = builder.Build();

app.Use(async (ctx, next) =>
{
    Console.Error.WriteLine($"request: {ctx.Request.Method} {ctx.Request.Path}");
    if (apiKey.Length > 0 && !ctx.Request.Path.StartsWithSegments("/health") &&
        ctx.Request.Headers.Authorization.ToString() != "Bearer " + apiKey)
    {
        await Error(ctx, 401, "Invalid API Key", "authentication_error");
        return;
    }
    try
    {
        await next();
    }
    catch (Exception e) when (!ctx.Response.HasStarted)
    {
        Console.Error.WriteLine($"error: {e}");
        await Error(ctx, 500, e.Message, "server_error");
    }
});

app.MapGet("/health", () => Results.Json(new { status = "ok" }));

app.MapPost("/v1/chat/completions", async ctx =>
{
    var body = await ReadBody(ctx);
    var messages = body?["messages"]?.AsArray() ?? [];
    var prompt = Render(messages, null);
    var lastUser = messages.LastOrDefault(m => m?["role"]?.GetValue<string>() == "user");
    var (pieces, finish) = Reply(ContentText(lastUser?["content"]), body?["max_tokens"] ?? body?["n_predict"],
        body?["response_format"]?["json_schema"]?["schema"]);
    var id = $"chatcmpl-{Guid.NewGuid():N}";
    var created = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    var promptTokens = Tokens(prompt).Count;
    var usage = new JsonObject
    {
        ["prompt_tokens"] = promptTokens,
        ["completion_tokens"] = pieces.Count,
        ["total_tokens"] = promptTokens + pieces.Count,
    };
    var sw = Stopwatch.StartNew();

    if (body?["stream"]?.GetValue<bool>() == true)
    {
        await StartEvents(ctx);
        JsonObject Chunk(JsonObject delta, string? finishReason) => new()
        {
            ["id"] = id, ["object"] = "chat.completion.chunk", ["created"] = created, ["model"] = modelName,
            ["choices"] = new JsonArray(new JsonObject { ["index"] = 0, ["delta"] = delta, ["finish_reason"] = finishReason }),
        };
        await Event(ctx, Chunk(new JsonObject { ["role"] = "assistant", ["content"] = "" }, null));
        foreach (var piece in pieces)
            await Event(ctx, Chunk(new JsonObject { ["content"] = piece }, null));
        var last = Chunk(new JsonObject(), finish);
        last["timings"] = Timings(promptTokens, pieces.Count, sw);
        if (body?["stream_options"]?["include_usage"]?.GetValue<bool>() == true)
            last["usage"] = usage;
        await Event(ctx, last);
        await ctx.Response.WriteAsync("data: [DONE]\n\n");
        return;
    }

    await ctx.Response.WriteAsJsonAsync(new JsonObject
    {
        ["id"] = id, ["object"] = "chat.completion", ["created"] = created, ["model"] = modelName,
        ["choices"] = new JsonArray(new JsonObject
        {
            ["index"] = 0,
            ["message"] = new JsonObject { ["role"] = "assistant", ["content"] = string.Concat(pieces) },
            ["finish_reason"] = finish,
        }),
        ["usage"] = usage,
        ["timings"] = Timings(promptTokens, pieces.Count, sw),
    });
});

app.MapPost("/completion", async ctx =>
{
    var body = await ReadBody(ctx);
    var prompt = body?["prompt"] is JsonValue p ? p.GetValue<string>() : body?["prompt"]?.ToJsonString() ?? "";
    var slot = body?["id_slot"]?.GetValue<int>() ?? 0;
    if (slot < 0 || slot >= slots)
    {
        await Error(ctx, 400, $"invalid slot id {slot} (server has {slots} slots)", "invalid_request_error");
        return;
    }
    var (pieces, finish) = Reply(prompt.Replace(mediaMarker, " "), body?["n_predict"]);
    var promptTokens = Tokens(prompt).Count;
    var sw = Stopwatch.StartNew();
    JsonObject Final(string content) => new()
    {
        ["content"] = content, ["id_slot"] = slot, ["stop"] = true, ["model"] = modelName,
        ["tokens_predicted"] = pieces.Count, ["tokens_evaluated"] = promptTokens,
        ["stop_type"] = finish == "stop" ? "eos" : "limit", ["timings"] = Timings(promptTokens, pieces.Count, sw),
    };

    if (body?["stream"]?.GetValue<bool>() == true)
    {
        await StartEvents(ctx);
        foreach (var piece in pieces)
            await Event(ctx, new JsonObject { ["content"] = piece, ["id_slot"] = slot, ["stop"] = false });
        await Event(ctx, Final(""));
        return;
    }
    await ctx.Response.WriteAsJsonAsync(Final(string.Concat(pieces)));
});

app.MapPost("/v1/embeddings", async ctx =>
{
    if (!embeddings)
    {
        await Error(ctx, 501, "This server does not support embeddings. Start it with `--embeddings`", "not_supported_error");
        return;
    }
    var body = await ReadBody(ctx);
    var inputs = body?["input"] is JsonArray many ? many.ToList() : [body?["input"]];
    var data = new JsonArray();
    var promptTokens = 0;
    foreach (var input in inputs)
    {
        // A plain string, or a multimodal object: its prompt plus base64 media, each medium counted as one token.
        var text = input is JsonValue s ? s.GetValue<string>() : input?["prompt_string"]?.GetValue<string>() ?? "";
        var media = ((input as JsonObject)?["multimodal_data"]?.AsArray() ?? []).Select(m => m!.GetValue<string>()).ToList();
        var tokens = Tokens(text.Replace(mediaMarker, " ")).Select(t => t.Trim().ToLowerInvariant())
            .Concat(media.Select(m => Convert.ToHexString(SHA256.HashData(Convert.FromBase64String(m))))).ToList();
        if (tokens.Count == 0)
        {
            await Error(ctx, 400, "input is empty", "invalid_request_error");
            return;
        }
        promptTokens += tokens.Count;
        data.Add(new JsonObject { ["object"] = "embedding", ["index"] = data.Count, ["embedding"] = Embed(tokens) });
    }
    await ctx.Response.WriteAsJsonAsync(new JsonObject
    {
        ["object"] = "list", ["model"] = modelName, ["data"] = data,
        ["usage"] = new JsonObject { ["prompt_tokens"] = promptTokens, ["total_tokens"] = promptTokens },
    });
});

app.MapPost("/v1/messages/count_tokens", async ctx =>
{
    var body = await ReadBody(ctx);
    var prompt = Render(body?["messages"]?.AsArray() ?? [], body?["system"]);
    await ctx.Response.WriteAsJsonAsync(new { input_tokens = Tokens(prompt).Count });
});

app.MapPost("/apply-template", async ctx =>
{
    var body = await ReadBody(ctx);
    await ctx.Response.WriteAsJsonAsync(new { prompt = Render(body?["messages"]?.AsArray() ?? [], body?["system"]) });
});

Console.Error.WriteLine($"main: server is listening on http://{Opt("--host", "127.0.0.1")}:{Opt("--port", "8080")}");
app.Run();
return 0;

// Words and single punctuation marks, each with the whitespace before it, so the pieces join back into the text.
static List<string> Tokens(string text) => Regex.Matches(text, @"\s*(?:\w+|[^\w\s])").Select(m => m.Value).ToList();

// The words of the given text (or, given a JSON schema, the object of it they fill), at most maxTokens of them
// (-1 or absent: no limit).
static (List<string> pieces, string finish) Reply(string text, JsonNode? maxTokens, JsonNode? schema = null)
{
    if (schema is not null)
    {
        var all = Regex.Matches(text, @"\w+").Select(m => m.Value).ToList();
        // A JSON object as the turn's last line is the caller's data, which the string fields answer, its words backwards.
        var line = text.Trim().Split('\n')[^1];
        var data = line.StartsWith('{') && line.EndsWith('}') ? JsonNode.Parse(line) as JsonObject : null;
        var words = new Queue<string>(data?.Select(p => Regex.Replace(p.Value?.ToString() ?? "", @"\w+",
            m => Backwards(m.Value))) ?? all);
        text = Fill(schema, words, all)?.ToJsonString() ?? "null";
    }
    var pieces = Tokens(text.Trim());
    var max = maxTokens?.GetValue<int>() ?? DefaultMaxTokens;
    if (max >= 0 && pieces.Count > max)
        return (pieces.Take(max).ToList(), "length");
    return (pieces, "stop");
}

// A word spelled backwards, its capitals kept where they were ("Hello" gives "Olleh").
static string Backwards(string word) => string.Concat(word.Reverse().Select((c, i) =>
    char.IsUpper(word[i]) ? char.ToUpperInvariant(c) : char.ToLowerInvariant(c)));

// A value of the schema: a string takes the next word, an enum the first of its values among all the words (else its
// first value), a boolean is true only where the words hold "true", an object fills its properties in order, an array
// holds one item, a number the count of words left.
static JsonNode? Fill(JsonNode schema, Queue<string> words, List<string> all)
{
    if (schema["enum"] is JsonArray values && values.Count > 0)
        return (values.FirstOrDefault(v => all.Contains(v?.ToString() ?? "", StringComparer.OrdinalIgnoreCase)) ?? values[0])!.DeepClone();
    return schema["type"]?.ToString() switch
    {
        "object" => new JsonObject((schema["properties"] as JsonObject ?? []).Select(p =>
            KeyValuePair.Create(p.Key, Fill(p.Value!, words, all)))),
        "array" => new JsonArray(schema["items"] is JsonNode items ? Fill(items, words, all) : null),
        "integer" or "number" => words.Count,
        "boolean" => all.Contains("true", StringComparer.OrdinalIgnoreCase),
        _ => words.TryDequeue(out var word) ? word : "",
    };
}

// The text parts of a message's content (a string, or an array of typed parts); an image part gives the image's name.
string ContentText(JsonNode? content) => content switch
{
    null => "",
    JsonValue v => v.GetValue<string>(),
    JsonArray parts => string.Join(" ", parts.Select(part => part?["type"]?.GetValue<string>() switch
    {
        "text" => part["text"]?.GetValue<string>() ?? "",
        "image_url" => ImageName(part["image_url"]?["url"]?.GetValue<string>() ?? ""),
        _ => mediaMarker,
    })),
    _ => content.ToJsonString(),
};

// An image's name: "img" and the start of the SHA-256 of its bytes (of a data URL's content, else of the URL).
static string ImageName(string url)
{
    var comma = url.IndexOf(',');
    var bytes = url.StartsWith("data:") && comma > 0 ? Convert.FromBase64String(url[(comma + 1)..]) : Encoding.UTF8.GetBytes(url);
    return "img" + Convert.ToHexString(SHA256.HashData(bytes))[..12].ToLowerInvariant();
}

// ChatML: each turn between <|im_start|>role and <|im_end|>, then the assistant's opening.
string Render(JsonArray messages, JsonNode? system)
{
    var sb = new StringBuilder();
    if (system is not null)
        sb.Append($"<|im_start|>system\n{ContentText(system)}<|im_end|>\n");
    foreach (var m in messages)
        sb.Append($"<|im_start|>{m?["role"]?.GetValue<string>()}\n{ContentText(m?["content"])}<|im_end|>\n");
    return sb.Append("<|im_start|>assistant\n").ToString();
}

// Feature hashing: each token adds ±1 to one dimension picked by its hash; the sum is L2-normalised.
static JsonArray Embed(List<string> tokens)
{
    var v = new double[EmbeddingDims];
    foreach (var t in tokens)
    {
        var h = BitConverter.ToUInt32(SHA256.HashData(Encoding.UTF8.GetBytes(t)));
        v[h % EmbeddingDims] += (h & 0x8000_0000) == 0 ? 1 : -1;
    }
    var norm = Math.Sqrt(v.Sum(x => x * x));
    return new JsonArray(v.Select(x => (JsonNode)(float)(norm > 0 ? x / norm : 0)).ToArray());
}

static JsonObject Timings(int promptN, int predictedN, Stopwatch sw) => new()
{
    ["prompt_n"] = promptN, ["prompt_ms"] = 0.0, ["predicted_n"] = predictedN, ["predicted_ms"] = sw.Elapsed.TotalMilliseconds,
};

static async Task<JsonNode?> ReadBody(HttpContext ctx) => await JsonNode.ParseAsync(ctx.Request.Body);

static async Task StartEvents(HttpContext ctx)
{
    ctx.Response.ContentType = "text/event-stream";
    ctx.Response.Headers.CacheControl = "no-cache";
    await ctx.Response.Body.FlushAsync();
}

static async Task Event(HttpContext ctx, JsonObject data)
{
    await ctx.Response.WriteAsync($"data: {data.ToJsonString()}\n\n");
    await ctx.Response.Body.FlushAsync();
}

static async Task Error(HttpContext ctx, int status, string message, string type)
{
    ctx.Response.StatusCode = status;
    await ctx.Response.WriteAsJsonAsync(new { error = new { code = status, message, type } });
}

static Dictionary<string, string> ParseArgs(string[] args)
{
    // "--flag value" pairs; a flag followed by another flag (or by nothing) is a switch.
    var map = new Dictionary<string, string>();
    for (int i = 0; i < args.Length; i++)
    {
        if (!args[i].StartsWith('-'))
            continue;
        var hasValue = i + 1 < args.Length && !args[i + 1].StartsWith('-');
        map[args[i]] = hasValue ? args[++i] : "";
    }
    return map;
}
