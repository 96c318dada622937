using Obratia.Glimpse.Core.Hls;

namespace Obratia.Glimpse.Core.Models.Audio;

/// <summary>
/// Identifies one audio segment request by its first sample and the rendition (track, soundfield,
/// stereo channels).
/// </summary>
public record AudioSegmentIdentifier(long RequestSample, int Track, Soundfield Soundfield, int Left, int Right)
{
    public AudioSegmentIdentifier WithRequestSample(long requestSample) => this with { RequestSample = requestSample };
}
