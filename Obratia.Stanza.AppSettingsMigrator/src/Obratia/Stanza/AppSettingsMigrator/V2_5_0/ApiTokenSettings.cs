namespace Obratia.Stanza.AppSettingsMigrator.V2_5_0;

/// <summary>
/// The ApiTokens section added at version 2.5_0: tokens may be issued, for at most 90 days.
/// </summary>
public class ApiTokenSettings
{
    public bool Enabled { get; set; }
    public int MaxLifetimeDays { get; set; }

    public static ApiTokenSettings Default() => new()
    {
        Enabled = true,
        MaxLifetimeDays = 90
    };
}
