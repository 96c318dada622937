/// <summary>
/// Holds an optional path for each output a run may write, each set only at construction; a null
/// path means that output is not requested.
/// </summary>
public class Outputs
{
    public string? txtOutputFilePath { get; init; }
    public string? jsonOutputFilePath { get; init; }
    public string? csvOutputFilePath { get; init; }
    public string? finalCsvOutputFilePath { get; init; }
    public string? xmlOutputFilePath { get; init; }
    public string? summaryOutputFilePath { get; init; }
    public string? fullClipSummaryOutputFilePath { get; init; }
    public string? wavOutputFilePath { get; init; }
}
