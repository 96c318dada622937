/*
 * Converts video frames to audio samples, multiplying before dividing: 25 frames of duration 1 at
 * timescale 25 and 48000 Hz give 48000.
 */
using Obratia.Dib;

namespace Obratia.Glimpse.Core.Models;

public static class ConversionExt
{
    public static long FramesToAudioSamples(long frames, long videoFrameDuration, long videoTimeScale, long audioSampleRate)
    {
        return (frames * videoFrameDuration * audioSampleRate) / videoTimeScale;
    }

}
