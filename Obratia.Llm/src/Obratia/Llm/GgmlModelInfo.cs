/*
 * Builds the process-wide model catalog from models.json, which sits beside the executing
 * assembly. It appends entries from an optional models.dev.json only when their names are not
 * already present. Callers look entries up by exact name, derive on-disk file names from each
 * entry's files, and read a bytes-per-weight factor for each quantization mode.
 */
using System.Reflection;
using System.Text.Json;

namespace Obratia.Llm;

public record LlmModelParams(
    double ParamsB, int Layers, int NEmbed, int MaxContext, int ProjectorSizeMiB, QuantizationMode Quantization,
    bool IsThinkingModel, SamplingParams? SamplingParams = null, SamplingParams? SamplingParamsThinking = null,
    int? kvCacheLayers = null, bool IsEmbeddingModel = false, int? EmbeddingDimension = null,
    string? PoolingType = null, bool E5PromptStyle = false);

public class GgmlModelInfo
{
    /// <summary>
    /// This is filled during type initialization, so a missing or empty models.json surfaces as an
    /// exception on first use of the class.
    /// </summary>
    public static GgmlModelInfo[] Models = LoadModels();

    public static GgmlModelInfo GetModel(string model)
        => TryGetModel(model) ?? throw new ArgumentException($"Unknown model: '{model}'");

    /// <summary>
    /// The match is ordinal and case-sensitive, and the first entry with that name wins.
    /// </summary>
    public static GgmlModelInfo? TryGetModel(string model)
        => Models.FirstOrDefault(m => m.Model == model);

    /// <summary>
    /// A null entry gives an empty array.
    /// </summary>
    public static string[] GetFileNames(GgmlModelInfo? modelInfo)
        => modelInfo?.Files.Select(GetFileName).ToArray() ?? [];

    /// <summary>
    /// For example, Name "Abc-Q4" becomes "ggml-abc-q4.bin".
    /// </summary>
    public static string GetFileName(ModelFile modelFile)
        => $"ggml-{modelFile.Name.ToLower()}.bin";

    /// <summary>
    /// Any mode not listed throws NotSupportedException.
    /// </summary>
    public static double GetBytesPerWeight(QuantizationMode mode) => mode switch {
        QuantizationMode.FP16 => 2.0,
        QuantizationMode.G4_Q4 => 0.421,
        QuantizationMode.Q3_K_L => 0.477,
        QuantizationMode.Q3_K_XL => 0.484,
        QuantizationMode.IQ4_XS => 0.534,
        QuantizationMode.G4_26B => 0.548,
        QuantizationMode.Q4_K_M => 0.585,
        QuantizationMode.Q4_K_XL => 0.6,
        QuantizationMode.Q5_K_M => 0.686,
        QuantizationMode.Q6_K => 0.787,
        QuantizationMode.G4_Q8 => 0.792,
        QuantizationMode.Q6_K_XL => 0.9,
        QuantizationMode.Q8_0 => 1.0,
        QuantizationMode.Q8_K_XL => 1.33,
        _ => throw new NotSupportedException()
    };

    private static GgmlModelInfo[] LoadModels()
    {
        var dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? string.Empty;
        // The null-forgiving operator holds because required: true throws rather than returning
        // null.
        var validated = ReadModelsFile(Path.Combine(dir, "models.json"), required: true)!;
        var dev = ReadModelsFile(Path.Combine(dir, "models.dev.json"), required: false);
        if (dev is { Length: > 0 }) {
            // HashSet.Add returns false for a name already seen, so a dev entry that repeats a
            // validated name or an earlier dev name is dropped, and the first occurrence keeps
            // precedence.
            var known = new HashSet<string>(validated.Select(m => m.Model));
            validated = validated
                .Concat(dev.Where(m => known.Add(m.Model)))
                .ToArray();
        }
        return validated;
    }

    private static GgmlModelInfo[]? ReadModelsFile(string path, bool required)
    {
        if (!File.Exists(path)) {
            if (required)
                throw new Exception($"error loading models.json: not found at '{path}'");
            return null;
        }
        var models = JsonSerializer.Deserialize<GgmlModelInfo[]>(
            File.ReadAllText(path),
            new JsonSerializerOptions(JsonSerializerDefaults.Web));
        // A null result and an empty array are both treated as an unusable file.
        if (models is not { Length: > 0 }) {
            if (required)
                throw new Exception($"error loading {Path.GetFileName(path)}");
            return null;
        }
        return models;
    }

    public required string Model { get; init; }
    public required ModelFile[] Files { get; init; }
    public int PatchSize { get; init; } = 32;
    public int PeakMiBRequired { get; init; }
    public int[] SupportedImageTokenSizes { get; init; } = [144, 252, 576, 1056, 1296];
    /// <summary>
    /// This stays null unless the JSON supplies it, and nothing here checks it.
    /// </summary>
    public LlmModelParams LlmParams { get; init; } = null!;

    public int WeightsMiB { get; init; }

    public int PerJobMiB { get; init; }
}
