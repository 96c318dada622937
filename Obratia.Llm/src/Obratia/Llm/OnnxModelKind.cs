/*
 * Names the ONNX model kinds; OnnxServerOptions.Parse falls back to SpeakerEmbedder.
 */
namespace Obratia.Llm;

public enum OnnxModelKind
{
    SpeakerEmbedder
}
