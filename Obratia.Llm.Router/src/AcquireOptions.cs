namespace Obratia.Llm.Router;

/// <summary>
/// Per-call options the routers consume.
/// </summary>
public sealed record AcquireOptions(
    string? Model,
    BackendKind Kind,
    bool MultiModal,
    bool UseGpu,
    bool Dtw,
    bool AllowDuplicate,
    bool RequireGpu = false,
    OnnxEmbedderParams? Onnx = null);
