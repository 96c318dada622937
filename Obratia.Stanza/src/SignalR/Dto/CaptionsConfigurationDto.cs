using System;
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.SignalR.Dto;

/// <summary>
/// A project's caption rules as clients see them: mode, line limits (-1 for none), display
/// duration limits in seconds and the reading speed limit in characters per second.
/// </summary>
public class CaptionsConfigurationDto
{
    public CaptioningMode Mode { get; set; }
    public int MaxLineCount { get; set; }
    public int MaxLineLength { get; set; }
    public double MinDuration { get; set; }
    public double MaxDuration { get; set; }
    public double MaxCPS { get; set; }

    /// <summary> Needed for serialization </summary>
    public CaptionsConfigurationDto()
    {
    }

    public static Func<CaptionsConfiguration, CaptionsConfigurationDto> FromCaptionsConfiguration { get; } = configuration => new CaptionsConfigurationDto
    {
        Mode = configuration.Mode,
        MaxLineCount = configuration.MaxLineCount,
        MaxLineLength = configuration.MaxLineLength,
        MinDuration = configuration.MinDuration,
        MaxDuration = configuration.MaxDuration,
        MaxCPS = configuration.MaxCPS,
    };

    public static Func<CaptionsConfigurationDto, CaptionsConfiguration> FromCaptionsConfigurationDto { get; } = dto => new CaptionsConfiguration
    {
        Mode = dto.Mode,
        MaxLineCount = dto.MaxLineCount,
        MaxLineLength = dto.MaxLineLength,
        MinDuration = dto.MinDuration,
        MaxDuration = dto.MaxDuration,
        MaxCPS = dto.MaxCPS,
    };
}
