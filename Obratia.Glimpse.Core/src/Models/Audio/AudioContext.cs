/*
 * Holds the timing of one audio segment relative to its video and derives start times on a 90 kHz
 * clock.
 */
using Obratia.Dib;

namespace Obratia.Glimpse.Core.Models.Audio;

public class AudioContext
{
    public CAudioProperties AudioProperties { get; }
    public Rational64 FrameRate { get; }
    public long VideoStartFrame { get; }
    public long AudioStartSample { get; }

    public int VideoSegmentFrames { get; }

    /// <summary>
    /// A start sample of 48000 at a 48000 time scale gives 90000.
    /// </summary>
    public long AudioPts => AudioStartSample * 90000 / AudioProperties.GetTimeScale();

    public long VideoPts => FrameRate.denominator * VideoStartFrame * 90000 / FrameRate.numerator;

    /// <summary>
    /// Positive when the video starts after the audio.
    /// </summary>
    public long PtsOffset => VideoPts - AudioPts;

    public AudioContext(CAudioProperties audioProperties, Rational64 frameRate, long videoStartFrame,
        long audioStartSample, int videoSegmentFrames)
    {
        AudioProperties = audioProperties;
        FrameRate = frameRate;
        VideoStartFrame = videoStartFrame;
        AudioStartSample = audioStartSample;
        VideoSegmentFrames = videoSegmentFrames;
    }
}
