using System;

namespace Obratia.Stanza.AppSettingsMigrator.V1_0;

public class LongRunningOperationsSettings
{
    /// <summary>How long a finished operation is kept.</summary>
    public TimeSpan DeleteAfter { get; set; } = TimeSpan.FromDays(3);
}
