namespace Obratia.Llm;

/// <summary>
/// One tool call of the model, as handed to the handler of ChatCompletionWithTools: the call id,
/// the tool name and its arguments as a JSON object text.
/// </summary>
public record ToolInvocation(string Id, string Name, string Arguments);
