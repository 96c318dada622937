using System.Globalization;

namespace Obratia.Llm;

/// <summary>
/// Command-line configuration for the model server when started in ONNX mode.
/// </summary>
public sealed record OnnxServerOptions
{
    /// <summary>
    /// Default cap on concurrent ONNX sessions.
    /// </summary>
    public const int DefaultMaxConcurrency = 8;

    /// <summary>
    /// Localhost port callers reach the server on.
    /// </summary>
    public int Port { get; init; }

    /// <summary>
    /// Bearer key callers present; empty means the server runs without authentication.
    /// </summary>
    public string ApiKey { get; init; } = string.Empty;

    /// <summary>
    /// Process id of the application the server outlives; -1 means no owner was named.
    /// </summary>
    public int OwnerPid { get; init; } = -1;

    /// <summary>
    /// Parsed case-insensitively; an absent or unknown value falls back to SpeakerEmbedder.
    /// </summary>
    public OnnxModelKind Kind { get; init; }

    /// <summary>
    /// Model identifier.
    /// </summary>
    public string Model { get; init; } = string.Empty;

    /// <summary>
    /// Path to an ONNX file on disk.
    /// </summary>
    public string ModelPath { get; init; } = string.Empty;

    /// <summary>
    /// Parse accepts only "true" or "false" (any case); anything else turns the GPU off.
    /// </summary>
    public bool UseGpu { get; init; }

    public int DeviceId { get; init; }

    /// <summary>
    /// Parse raises values below 1 to 1, so a zero or negative cap never reaches the server.
    /// </summary>
    public int MaxConcurrency { get; init; } = DefaultMaxConcurrency;

    /// <summary>
    /// Session tuning for the speaker embedder.
    /// </summary>
    public OnnxEmbedderParams Embedder { get; init; } = new();

    /// <summary>
    /// The argument list a client uses to start the server.
    /// </summary>
    /// <returns>Command-line arguments accepted by <see cref="Parse"/>.</returns>
    public IReadOnlyList<string> ToArgs()
    {
        // Invariant culture keeps numbers like 1.5 from being written as "1,5" under a
        // comma-decimal locale, which Parse would then reject.
        var inv = CultureInfo.InvariantCulture;
        var args = new List<string>
        {
            "--urls", $"http://127.0.0.1:{Port}",
            "--owner", OwnerPid.ToString(inv),
            "--kind", Kind.ToString(),
            "--model", Model,
            "--model-path", ModelPath,
            "--use-gpu", UseGpu ? "true" : "false",
            "--device", DeviceId.ToString(inv),
            "--max-concurrency", MaxConcurrency.ToString(inv),
            "--threads", Embedder.Threads.ToString(inv),
            "--graph-seconds", Embedder.GraphSeconds.ToString(inv)
        };
        // Omitted when empty so the key never appears as an empty argument and Parse reads it back
        // as empty.
        if (!string.IsNullOrEmpty(ApiKey))
        {
            args.Add("--api-key");
            args.Add(ApiKey);
        }
        // Null optional flags are left out so Parse returns null and the embedder applies its own
        // default.
        if (Embedder.BucketSeconds is not null)
        {
            args.Add("--bucket-seconds");
            args.Add(Embedder.BucketSeconds);
        }
        if (Embedder.BucketFill is not null)
        {
            args.Add("--bucket-fill");
            args.Add(Embedder.BucketFill);
        }
        if (Embedder.WeSpeakerFrontend is not null)
        {
            args.Add("--wespeaker-frontend");
            args.Add(Embedder.WeSpeakerFrontend);
        }

        return args;
    }

    /// <summary>
    /// Parse the command-line arguments produced by <see cref="ToArgs"/>.
    /// </summary>
    /// <param name="args">Arguments passed to the program entry point.</param>
    /// <returns>The parsed configuration; absent values fall back to defaults.</returns>
    /// <exception cref="ArgumentException">The required model path is missing.</exception>
    public static OnnxServerOptions Parse(string[] args)
    {
        var inv = CultureInfo.InvariantCulture;
        // Only the first of several semicolon-separated URLs sets the port; with no usable URL the
        // port stays 0.
        string? urls = OnnxFlag("--urls", args);
        var port = 0;
        if (urls != null && Uri.TryCreate(urls.Split(';')[0], UriKind.Absolute, out var uri))
            port = uri.Port;

        return new OnnxServerOptions
        {
            Port = port,
            ApiKey = OnnxFlag("--api-key", args) ?? string.Empty,
            OwnerPid = OnnxFlag("--owner", -1, args),
            Kind = Enum.TryParse<OnnxModelKind>(OnnxFlag("--kind", args), true, out var k) ? k : OnnxModelKind.SpeakerEmbedder,
            Model = OnnxFlag("--model", args) ?? string.Empty,
            ModelPath = OnnxFlag("--model-path", args)
                        ?? throw new ArgumentException("missing required option --model-path"),
            UseGpu = bool.TryParse(OnnxFlag("--use-gpu", args), out var gpu) && gpu,
            DeviceId = OnnxFlag("--device", 0, args),
            MaxConcurrency = Math.Max(1, OnnxFlag("--max-concurrency", DefaultMaxConcurrency, args)),
            Embedder = new OnnxEmbedderParams
            {
                Threads = Math.Max(1, OnnxFlag("--threads", 4, args)),
                GraphSeconds = double.TryParse(OnnxFlag("--graph-seconds", args), NumberStyles.Float, inv, out var graph) ? graph : 0d,
                BucketSeconds = OnnxFlag("--bucket-seconds", args),
                BucketFill = OnnxFlag("--bucket-fill", args),
                WeSpeakerFrontend = OnnxFlag("--wespeaker-frontend", args)
            }
        };
    }

    private static string? OnnxFlag(string name, string[] args)
    {
        // Stops one before the end because a flag needs a following value; a trailing flag with no
        // value counts as absent, and the first occurrence wins over duplicates.
        for (var i = 0; i < args.Length - 1; i++)
            if (args[i] == name) return args[i + 1];
        return null;
    }

    /// <summary>
    /// Unparsable or missing integers give the fallback, e.g. "--owner abc" yields -1.
    /// </summary>
    private static int OnnxFlag(string name, int fallback, string[] args) =>
        int.TryParse(OnnxFlag(name, args), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value)
            ? value
            : fallback;
}
