/*
 * Converts incoming audio to a requested sample format and counts how many converted samples have
 * been handed out against video frames. The constructor opens the converter, keeps a copy of the
 * audio properties and works out how far the audio lags the video start. Subclasses then call
 * GetDesired and GetRemaining to cut the sample stream into one chunk per video frame. Dispose
 * ends and releases the converter.
 */
using System;
using Obratia.Dib;

namespace Obratia.Glimpse.Core.Models.Audio;

public class AudioAnalyzer : IDisposable
{
    protected readonly CAudioConverter FormatConverter;
    protected AudioContext AudioContext;

    /// <summary>
    /// Elapsed counts per-channel samples handed out so far; Requested counts frames handed out
    /// multiplied by the frame-rate denominator.
    /// </summary>
    protected long Elapsed;
    protected long Requested;
    protected int OffsetSamples;
    private readonly CAudioProperties _properties;

    /// <summary>
    /// OffsetSamples is the video start time in samples minus AudioStartSample: at 25/1 fps, start
    /// frame 25 and a 48000 time scale give 48000, so an audio start of 47000 leaves 1000 samples
    /// to skip.
    /// </summary>
    public AudioAnalyzer(uint format, AudioContext audioContext)
    {
        AudioContext = audioContext;

        // New from Inventory
        FormatConverter = CAudioConverterInventory.CreateInstance(FilterType.AudioFormatConverter);
        if (FormatConverter is null)
        {
            throw new CreationException();
        }

        // Configure
        ResultEx.Check(FormatConverter.SetInputProperties(audioContext.AudioProperties));
        ResultEx.Check(FormatConverter.SetFourProperty(CodeBookProperty.MediaFilter.OutputFormat, format));

        // Open
        ResultEx.Check(FormatConverter.Begin());

        // Stash copy
        _properties = CAudioProperties.Upcast(audioContext.AudioProperties);

        // Offset
        OffsetSamples = (int)((audioContext.VideoStartFrame * audioContext.FrameRate.denominator * _properties.GetTimeScale() / audioContext.FrameRate.numerator) - audioContext.AudioStartSample);
    }

    public virtual void Dispose()
    {
        _properties.Dispose();

        // Close
        ResultEx.Check(FormatConverter.End());

        // Discard
        FormatConverter.Dispose();
    }

    public void SetAudioContext(AudioContext audioContext)
    {
        AudioContext = audioContext;

        // OffsetSamples is left untouched, so the start skip is not repeated for the new context.
        Elapsed = 0;
        Requested = 0;
    }

    public int GetRemaining()
    {
        return AudioContext.VideoSegmentFrames - (int)(Requested / AudioContext.FrameRate.denominator);
    }

    public int GetDesired(out long nextRequested)
    {
        nextRequested = Requested + AudioContext.FrameRate.denominator;

        // Works from the running totals, so rounding never piles up: at 30000/1001 fps and a 48000
        // time scale the first two frames get 1601 and then 1602 samples.
        return (int)((nextRequested * _properties.GetTimeScale() / AudioContext.FrameRate.numerator) - Elapsed);
    }
}
