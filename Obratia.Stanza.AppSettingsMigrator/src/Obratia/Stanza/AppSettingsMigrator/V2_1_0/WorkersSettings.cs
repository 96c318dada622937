namespace Obratia.Stanza.AppSettingsMigrator.V2_1_0;

/// <summary>
/// The Workers section added at version 2.1_0: the worker processes a node runs jobs in.
/// </summary>
public class WorkersSettings
{
    public bool UseReverseProxy { get; set; } = true;
    public int MinCount { get; set; } = 1;
    public int MaxCount { get; set; } = 15;
    public int MaxLifetime { get; set; } = 14400;
    public int MaxConcurrentJobs { get; set; } = 1;
}
