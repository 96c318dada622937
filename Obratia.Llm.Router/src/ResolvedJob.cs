namespace Obratia.Llm.Router;

/// <summary>
/// A planned job: the planned <c>Instance</c> and the caller-assigned <c>Slot</c>.
/// </summary>
public sealed record ResolvedJob(LlmInstance Instance, int Slot);
