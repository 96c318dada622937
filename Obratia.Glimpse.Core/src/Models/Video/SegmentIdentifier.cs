using Obratia.Glimpse.Core.Settings;

namespace Obratia.Glimpse.Core.Models.Video;

/// <summary>
/// Identifies one video segment request; a running segment model serves the next request whose
/// identifier equals its own advanced by one segment.
/// </summary>
public record SegmentIdentifier(int RequestFrame, string UserName, Variant Variant, Device Device, bool DrawAlphaChannel)
{
    public SegmentIdentifier WithRequestFrame(int requestFrame) => this with { RequestFrame = requestFrame };
}
