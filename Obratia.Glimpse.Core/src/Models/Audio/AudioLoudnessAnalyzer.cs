/*
 * Converts each incoming audio sample to 32-bit float, queues the bytes and yields one meter frame
 * per video frame with per-channel RMS and peak levels in decibels. Leading samples that precede
 * the video start are dropped once, before any frame is measured. Bytes stay queued between Write
 * calls until there are enough for the next frame. Every yielded item is the same reused
 * AudioMeterFrame.
 */
using System;
using System.Collections.Generic;
using Obratia.Dib;

namespace Obratia.Glimpse.Core.Models.Audio;

public class AudioLoudnessAnalyzer : AudioAnalyzer
{
    private readonly CByteQueue _queue;
    private readonly int _channels;
    private readonly AudioMeterFrame _meterFrame;

    public AudioLoudnessAnalyzer(int track, AudioContext audioContext) : base(AudioFormat.Float32L, audioContext)
    {
        _queue = new CByteQueue();

        _channels = audioContext.AudioProperties.GetChannels();

        _meterFrame = new AudioMeterFrame(track, _channels);
    }

    public override void Dispose()
    {
        _queue.Dispose();

        base.Dispose();
    }

    public IEnumerable<AudioMeterFrame> Write(CAudioSample audioSample)
    {
        ResultEx.Check(FormatConverter.WriteSample(audioSample));
        ResultEx.Check(FormatConverter.ReadSample(out var processedAudioSample));

        if (processedAudioSample != null)
        {
            using var lockedSample = processedAudioSample.GetLockedDataReference();
            var sampleReference = lockedSample.GetData();
            if (sampleReference != IntPtr.Zero)
            {
                // Only non-null data is queued; the converter output is disposed right after
                // Enqueue.
                _queue.Enqueue(sampleReference, lockedSample.GetLength());
            }
            processedAudioSample.Dispose();
        }

        // Discard the initial samples as our video is running ahead of the audio.
        if (Requested == 0 && OffsetSamples > 0)
        {
            // Four bytes per float sample per channel: 1000 samples in stereo need 8000 bytes.
            var discardBytes = OffsetSamples * 4 * _channels;
            if (_queue.GetLength() < discardBytes)
            {
                // Too little data yet; the queue keeps it and the next Write tries again.
                yield break;
            }

            using var byteArray = _queue.Dequeue(discardBytes);
            OffsetSamples = 0; // Done, don't do it again if there is a loop
        }

        while (true)
        {
            var remainingSegments = GetRemaining();
            if (remainingSegments <= 0)
            {
                break;
            }

            var desiredSegments = GetDesired(out var nextRequested);

            // Validate 
            var desiredBytes = desiredSegments * 4 * _channels;
            // Stops when the queue can't fill a whole frame; the rest waits for the next Write.
            if (_queue.GetLength() < desiredBytes)
            {
                break;
            }

            // The counters advance only once the bytes are known to be there.
            Requested = nextRequested;
            Elapsed += desiredSegments;

            using var byteArray = _queue.Dequeue(desiredBytes);
            var samples = AsFloatSpan(byteArray, desiredSegments * _channels);

            // The same frame object is reset and yielded each time, so a consumer must read or
            // copy it before asking for the next one.
            _meterFrame.Nielsen = null;
            Array.Fill(_meterFrame.Rms, 0f);
            Array.Fill(_meterFrame.Max, float.MinValue);
            Array.Fill(_meterFrame.Min, float.MaxValue);

            for (var s = 0; s < samples.Length; s++)
            {
                var c = s % _channels;

                _meterFrame.Rms[c] += samples[s] * samples[s];
                _meterFrame.Max[c] = Math.Max(samples[s], _meterFrame.Max[c]);
                _meterFrame.Min[c] = Math.Min(samples[s], _meterFrame.Min[c]);
            }

            for (var ch = 0; ch < _channels; ch++)
            {
                // Sums the squares over the frame's samples, takes the mean and the square root,
                // then 20·log10; a constant 0.5 signal gives about −6 dB, and silence gives
                // negative infinity.
                _meterFrame.Rms[ch] = (float)Math.Log10(Math.Sqrt(_meterFrame.Rms[ch] / desiredSegments)) * 20f;
                _meterFrame.Peak[ch] = (float)Math.Log10(Math.Max(Math.Abs(_meterFrame.Max[ch]), Math.Abs(_meterFrame.Min[ch]))) * 20f;
            }

            yield return _meterFrame;
        }
    }

    /// <summary>
    /// Reads the array's native buffer as floats without copying; the span is valid only while
    /// byteArray is undisposed.
    /// </summary>
    internal static unsafe ReadOnlySpan<float> AsFloatSpan(CByteArray byteArray, int length)
    {
        return new ReadOnlySpan<float>(byteArray.GetData().ToPointer(), length);
    }
}
