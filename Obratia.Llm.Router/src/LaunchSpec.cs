namespace Obratia.Llm.Router;

/// <summary>
/// What to launch when the dispatcher starts an instance: the model and its paths, the GPUs to
/// use, the context size and parallel slots, and the optional ONNX parameters.
/// </summary>
public sealed record LaunchSpec(
    string InstanceId,
    BackendKind Kind,
    string Model,
    GgmlModelInfo? ModelInfo,
    string ModelPath,
    string? MmprojPath,
    bool UseGpu,
    int[] GpuDevices,
    int MaxContext,
    int ParallelSlots,
    bool Dtw,
    OnnxEmbedderParams? Onnx = null);
