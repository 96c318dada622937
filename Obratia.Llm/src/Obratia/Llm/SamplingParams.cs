/*
 * Sampling settings, with PresencePenalty defaulting to -1 when omitted.
 */
namespace Obratia.Llm;

public record SamplingParams(
    double Temperature, double MinP, double TopP, double TopK, double RepeatPenalty, double PresencePenalty = -1);
