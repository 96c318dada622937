namespace Obratia.Llm.Router;

/// <summary>
/// Body of POST /acquire. Fields left out of the JSON keep the defaults given here.
/// </summary>
public sealed class AcquireRequest
{
	public string Model { get; set; } = string.Empty;

	public BackendKind Kind { get; set; }

	public bool MultiModal { get; set; }

	public string JobId { get; set; } = string.Empty;

	/// <summary>
	/// Defaults to true, so a GPU is asked for unless the caller sends false.
	/// </summary>
	public bool UseGpu { get; set; } = true;

	public bool UseDtwTiming { get; set; }

	// Caller opt-out for the one-instance-per-model invariant.
	public bool AllowDuplicateModelInstances { get; set; }

	// The caller wants a GPU instance.
	public bool RequireGpu { get; set; }

	// Embedder config; only meaningful when Kind == BackendKind.Onnx.
	public OnnxEmbedderParams Onnx { get; set; }
}
