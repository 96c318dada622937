namespace Obratia.Llm;

/// <summary>What ts-onnx-server answers on <see cref="OnnxServerProtocol.InfoPath"/>: the model served and how it runs.</summary>
public class OnnxEmbedderInfo
{
    public string Model { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
    /// <summary>Embedding length; 0 for a dynamic graph until its first output.</summary>
    public int Dim { get; set; }
    public int SampleRate { get; init; }
    public string Provider { get; init; } = string.Empty;
    public string Bucketing { get; init; } = string.Empty;
    public double GraphSeconds { get; init; }
}
