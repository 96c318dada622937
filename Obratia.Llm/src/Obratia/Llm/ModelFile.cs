namespace Obratia.Llm;

/// <summary>One file of a model as models.json lists it: its name (the local file is ggml-&lt;name&gt;.bin),
/// where to download it from, its SHA-256 and its size in bytes (0 when not known).</summary>
public class ModelFile
{
    public required string Name { get; init; }
    public string Url { get; init; } = "";
    public string? Hash { get; init; }
    public long Size { get; init; }
}
