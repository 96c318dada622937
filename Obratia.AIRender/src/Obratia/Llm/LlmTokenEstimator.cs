namespace Obratia.Llm;

/// <summary>
/// Token count estimate for when the backend's count is not at hand: about four characters per
/// token, e.g. 1000 characters give 250 tokens.
/// </summary>
public static class LlmTokenEstimator
{
    public static int Estimate(string? text)
    {
        if (string.IsNullOrEmpty(text)) return 0;
        return (text.Length + 3) / 4;
    }
}
