using System.Text.Json.Serialization;

namespace Obratia.Llm;

/// <summary>
/// Serialized by member name, so renaming a member changes the wire format.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum BackendKind
{
    /// <summary>Large language model backend.</summary>
    Llm,

    /// <summary>Whisper speech-to-text backend.</summary>
    Whisper,

    /// <summary>
    /// ONNX Runtime sessions, such as speaker embedding.
    /// </summary>
    Onnx,

    /// <summary>Earlier names of the same three backends; they read and write as the names above.</summary>
    LlamaCpp = Llm,
    Dtw = Whisper,
    Embedder = Onnx
}
