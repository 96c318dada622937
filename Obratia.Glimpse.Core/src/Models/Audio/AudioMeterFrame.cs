/*
 * Holds one track's per-channel levels for a single video frame, with arrays sized by the channel
 * count given at construction.
 */
using Obratia.Glimpse.Core.Dto;

namespace Obratia.Glimpse.Core.Models.Audio;

public class AudioMeterFrame
{
    public int Track { get; }
    public float[] Rms { get; }
    public float[] Peak { get; }
    public float[] Max { get; }
    public float[] Min { get; }
    /// <summary>
    /// Set to null for every frame the loudness analyzer yields.
    /// </summary>
    public Item[]? Nielsen { get; set; }
    public AudioMeterFrame(int track, int channels)
    {
        Track = track;
        Rms = new float[channels];
        Peak = new float[channels];
        Max = new float[channels];
        Min = new float[channels];
    }
}
