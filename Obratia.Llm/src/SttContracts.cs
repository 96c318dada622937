/// <summary>
/// Carries one speech-to-text segment, with a result wrapper that holds an optional segment and
/// optional error text; the segment's text and arrays start out empty rather than null.
/// </summary>
public sealed class SttSegmentDto
{
    public double StartSeconds { get; set; }
    public double EndSeconds { get; set; }
    public double Probability { get; set; }
    public string Text { get; set; } = string.Empty;
    public long[] DtwTimestamps { get; set; } = Array.Empty<long>();
    public long[] DtwEndTimestamps { get; set; } = Array.Empty<long>();
    public string[] TokenTexts { get; set; } = Array.Empty<string>();
}

public sealed class SttResultDto
{
    public SttSegmentDto? Data { get; set; }
    public string? Error { get; set; }
}
