/*
 * Carries the system prompt and the context size, in tokens, for a new chat session.
 */
namespace Obratia.Llm;

public record SessionRequest(string SystemPrompt, int ContextSize);
