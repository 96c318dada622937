/*
 * Value-compared record pairing one prompt string with one response string.
 */
namespace Obratia.Llm;

public record LlmChatHistory(string Prompt, string Response)
{
}
