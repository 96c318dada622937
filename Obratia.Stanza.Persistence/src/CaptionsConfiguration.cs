/*
 * Caption limits stored as an owned type, as columns of the owning entity rather than as a
 * separate entity.
 */
using Microsoft.EntityFrameworkCore;

namespace Obratia.Stanza.Persistence;

[Owned]
public class CaptionsConfiguration
{
    /// <summary>
    /// Project overrides mode, line count and line length after this runs.
    /// </summary>
    public CaptionsConfiguration()
    {
        Mode = CaptioningMode.Subtitle;
        MaxLineCount = -1;
        MaxLineLength = -1;
        MinDuration = 0.6;
        MaxDuration = 10;
        MaxCPS = 25;
    }

    public CaptioningMode Mode { get; set; }
    public int MaxLineCount { get; set; }
    public int MaxLineLength { get; set; }
    public double MinDuration { get; set; }
    public double MaxDuration { get; set; }
    public double MaxCPS { get; set; }
}
