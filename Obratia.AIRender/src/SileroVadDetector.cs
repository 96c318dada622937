using System;
using System.Collections.Generic;

/// <summary>
/// Voice Activity Detection based on Silero VAD model with optimized memory allocation.
/// </summary>
public class SileroVadDetector : IDisposable
{
    private readonly SileroVadOnnxModel _model;
    private readonly float _threshold;
    private readonly float _negThreshold;
    private readonly int _samplingRate;

    // Pre-calculated constants (in samples)
    private readonly int _windowSizeSample;
    private readonly float _minSpeechSamples;
    private readonly float _speechPadSamples;
    private readonly float _maxSpeechSamples;
    private readonly float _minSilenceSamples;
    private readonly float _minSilenceSamplesAtMaxSpeech;

    // Length of the last processed audio, in samples
    private int _audioLengthSamples;

    // Constants for VAD mode
    private const float THRESHOLD_GAP = 0.15f;
    private const int SAMPLING_RATE_8K = 8000;
    private const int SAMPLING_RATE_16K = 16000;

    /// <summary>
    /// Initializes a new instance of the <see cref="SileroVadDetector"/> class.
    /// </summary>
    /// <param name="onnxModelPath">Path to the ONNX model file.</param>
    /// <param name="threshold">Speech detection threshold (0.0-1.0).</param>
    /// <param name="samplingRate">Audio sampling rate (8000 or 16000 Hz).</param>
    /// <param name="minSpeechDurationMs">Minimum speech duration in milliseconds.</param>
    /// <param name="maxSpeechDurationSeconds">Maximum speech duration in seconds.</param>
    /// <param name="minSilenceDurationMs">Minimum silence duration in milliseconds.</param>
    /// <param name="speechPadMs">Padding around speech in milliseconds.</param>
    public SileroVadDetector(string onnxModelPath,
        float threshold,
        int samplingRate,
        int minSpeechDurationMs,
        float maxSpeechDurationSeconds,
        int minSilenceDurationMs,
        int speechPadMs)
    {
        if (samplingRate != SAMPLING_RATE_8K && samplingRate != SAMPLING_RATE_16K)
        {
            throw new ArgumentException("Sampling rate not support, only available for [8000, 16000]");
        }

        _model = new SileroVadOnnxModel(onnxModelPath);
        _samplingRate = samplingRate;
        _threshold = threshold;
        // Hysteresis: speech starts at >= threshold and ends below threshold - 0.15. At 0.5, it
        // ends below 0.35; values in between keep the current state.
        _negThreshold = threshold - THRESHOLD_GAP;

        // Both sizes give 32 ms windows: 512/16000 and 256/8000.
        _windowSizeSample = (samplingRate == SAMPLING_RATE_16K) ? 512 : 256; // default silero vad window_size_samples
        // 250 ms at 16000 Hz gives 4000 samples.
        _minSpeechSamples = samplingRate * minSpeechDurationMs / 1000f;
        _speechPadSamples = samplingRate * speechPadMs / 1000f;
        // 30 s at 16000 Hz with a 30 ms pad: 480000 - 512 - 960 = 478528.
        _maxSpeechSamples = samplingRate * maxSpeechDurationSeconds - _windowSizeSample - 2 * _speechPadSamples;
        _minSilenceSamples = samplingRate * minSilenceDurationMs / 1000f;
        _minSilenceSamplesAtMaxSpeech = samplingRate * 98 / 1000f;

        Reset();
    }

    /// <summary>
    /// Resets the VAD detector state.
    /// </summary>
    public void Reset()
    {
        _model.ResetStates();
    }

    /// <summary>
    /// Processes audio data and returns detected speech segments.
    /// </summary>
    /// <param name="audioData">Audio samples</param>
    /// <returns>List of detected speech segments</returns>
    public List<SileroSpeechSegment> GetSpeechSegmentList(ReadOnlySpan<float> audioData)
    {
        List<float> speechProbs = new List<float>();
        // Kept on the instance for clamping padded ends. Calls on one detector therefore must not
        // overlap.
        _audioLengthSamples = audioData.Length;

        // Pre-allocate buffer outside the loop
        float[] frameBuffer = new float[_windowSizeSample];

        // One probability per window. A window index times the window size gives a sample offset,
        // e.g. 16000 samples make 32 windows at 512.
        for (int timeStart = 0; timeStart < audioData.Length; timeStart += _windowSizeSample)
        {
            audioData.Slice(timeStart, Math.Min(_windowSizeSample, audioData.Length - timeStart))
                     .CopyTo(frameBuffer.AsSpan());

            float speechProb = _model.Call(new[] { frameBuffer }, _samplingRate)[0];
            speechProbs.Add(speechProb);
        }

        // The constructor is the only place here that calls Reset.
        return CalculateProb(speechProbs);
    }
    /// <summary>
    /// Processes speech probabilities and creates speech segments.
    /// </summary>
    /// <param name="speechProbList">List of speech probabilities.</param>
    /// <returns>List of detected speech segments.</returns>
    private List<SileroSpeechSegment> CalculateProb(List<float> speechProbList)
    {
        List<SileroSpeechSegment> originalResult = new List<SileroSpeechSegment>();
        bool isSpeech = false;
        int lastSilenceOffset = 0;
        List<float> currentSegmentProbs = new List<float>();

        for (int i = 0; i < speechProbList.Count; i++)
        {
            float speechProb = speechProbList[i];
            if (speechProb >= _threshold && !isSpeech)
            {
                // Offset 0 also means no segment is open yet, so a leading silence run is never
                // emitted.
                if (lastSilenceOffset > 0)
                {
                    // The silence run ending here is emitted as non-speech, whatever its length.
                    AddSegment(originalResult, lastSilenceOffset, _windowSizeSample * i, currentSegmentProbs, false);
                }
                isSpeech = true;
                lastSilenceOffset = _windowSizeSample * i;
                currentSegmentProbs.Clear();
                currentSegmentProbs.Add(speechProb);
            }
            else if (speechProb < _negThreshold && isSpeech)
            {
                // The speech run is emitted only if it is longer than the minimum speech length.
                AddSegment(originalResult, lastSilenceOffset, _windowSizeSample * i, currentSegmentProbs, true);
                isSpeech = false;
                lastSilenceOffset = _windowSizeSample * i;
                currentSegmentProbs.Clear();
                currentSegmentProbs.Add(speechProb);
            }
            else
            {
                // Probabilities between the thresholds, or matching the current state, extend the
                // open run.
                currentSegmentProbs.Add(speechProb);
            }
        }

        if (lastSilenceOffset > 0 || isSpeech)
        {
            // The end lies on the window grid, so it can exceed the audio length by part of a
            // window.
            AddSegment(originalResult, lastSilenceOffset, speechProbList.Count * _windowSizeSample, currentSegmentProbs, isSpeech);
        }

        // Apply padding to speech segments
        for (int i = 0; i < originalResult.Count; i++)
        {
            SileroSpeechSegment result = originalResult[i];

            if (result.IsSpeech)
            {
                // A speech segment after speech gets its start padding while the segment before
                // it is handled. A silence run next to speech gives it up to a pad and shrinks by
                // as much: one between speech shorter than two pads shrinks to nothing.
                if (i == 0)
                {
                    result.StartOffset = (int)Math.Max(0, result.StartOffset.Value - _speechPadSamples);
                }
                else if (!originalResult[i - 1].IsSpeech)
                {
                    SileroSpeechSegment previousResult = originalResult[i - 1];
                    previousResult.EndOffset = result.StartOffset =
                        (int)Math.Max(previousResult.StartOffset.Value, result.StartOffset.Value - _speechPadSamples);
                }

                if (i != originalResult.Count - 1)
                {
                    SileroSpeechSegment nextResult = originalResult[i + 1];
                    int silenceDuration = nextResult.StartOffset.Value - result.EndOffset.Value;

                    if (!nextResult.IsSpeech)
                    {
                        nextResult.StartOffset = result.EndOffset =
                            (int)Math.Min(nextResult.EndOffset.Value, result.EndOffset.Value + _speechPadSamples);
                    }
                    // Gaps under two pads are split evenly so neighbours meet instead of
                    // overlapping. With a 480-sample pad and a 600-sample gap, each side grows by
                    // 300.
                    else if (silenceDuration < 2 * _speechPadSamples)
                    {
                        result.EndOffset = result.EndOffset.Value + silenceDuration / 2;
                        nextResult.StartOffset = Math.Max(0, nextResult.StartOffset.Value - silenceDuration / 2);
                    }
                    else
                    {
                        result.EndOffset = (int)Math.Min(_audioLengthSamples, result.EndOffset.Value + _speechPadSamples);
                        nextResult.StartOffset = (int)Math.Max(0, nextResult.StartOffset.Value - _speechPadSamples);
                    }
                }
                else
                {
                    result.EndOffset = (int)Math.Min(_audioLengthSamples, result.EndOffset.Value + _speechPadSamples);
                }
            }
        }

        // Merge close segments and calculate time information
        return MergeListAndCalculateSecond(originalResult, _samplingRate);
    }
    /// <summary>
    /// Calculates average speech probability from a list of probabilities.
    /// </summary>
    private float CalculateAverageSpeechProb(List<float> speechProbs)
    {
        if (speechProbs == null || speechProbs.Count == 0)
        {
            return 0;
        }

        float sum = 0;
        foreach (float prob in speechProbs)
        {
            sum += prob;
        }
        return sum / speechProbs.Count;
    }

    /// <summary>
    /// Adds a new segment to the result list if it meets the minimum length requirements.
    /// </summary>
    private void AddSegment(List<SileroSpeechSegment> result, int startOffset, int endOffset, List<float> segmentProbs, bool isSpeech)
    {
        // Speech must be strictly longer than the minimum. Silence is always kept.
        if (endOffset - startOffset > _minSpeechSamples || !isSpeech)
        {
            result.Add(new SileroSpeechSegment
            {
                StartOffset = startOffset,
                EndOffset = endOffset,
                SpeechProb = CalculateAverageSpeechProb(segmentProbs),
                IsSpeech = isSpeech
            });
        }
    }

    /// <summary>
    /// Merges close segments and calculates time information.
    /// </summary>
    private static List<SileroSpeechSegment> MergeListAndCalculateSecond(List<SileroSpeechSegment> original, int samplingRate)
    {
        List<SileroSpeechSegment> result = new List<SileroSpeechSegment>();
        if (original == null || original.Count == 0)
        {
            return result;
        }

        int left, right;
        SileroSpeechSegment head = original[0];
        left = original[0].StartOffset.Value;
        right = original[0].EndOffset.Value;

        if (original.Count > 1)
        {
            original.Sort((a, b) => a.StartOffset.Value.CompareTo(b.StartOffset.Value));
            for (int i = 1; i < original.Count; i++)
            {
                SileroSpeechSegment cur = original[i];

                // Strictly greater: a segment starting exactly at the current end is merged.
                if (cur.StartOffset > right)
                {
                    result.Add(new SileroSpeechSegment(
                        left,
                        right,
                        CalculateSecondByOffset(left, samplingRate),
                        CalculateSecondByOffset(right, samplingRate),
                        head.SpeechProb,
                        head.IsSpeech));
                    head = cur;
                    left = cur.StartOffset.Value;
                    right = cur.EndOffset.Value;
                }
                else
                {
                    right = Math.Max(right, cur.EndOffset.Value);
                }
            }
            result.Add(new SileroSpeechSegment(
                left,
                right,
                CalculateSecondByOffset(left, samplingRate),
                CalculateSecondByOffset(right, samplingRate),
                head.SpeechProb,
                head.IsSpeech));
        }
        else
        {
            result.Add(new SileroSpeechSegment(
                left,
                right,
                CalculateSecondByOffset(left, samplingRate),
                CalculateSecondByOffset(right, samplingRate),
                original[0].SpeechProb,
                original[0].IsSpeech));
        }

        return result;
    }

    /// <summary>
    /// Calculates time in seconds from an offset and sampling rate.
    /// </summary>
    private static float CalculateSecondByOffset(int offset, int samplingRate)
    {
        // Truncates to whole milliseconds: 1001 samples at 16000 Hz is 62.5625 ms, giving 0.062 s.
        double result = offset * 1.0f / samplingRate * 1000f;
        return (float)Math.Floor(result) / 1000f;
    }

    /// <summary>
    /// Releases resources owned by this object.
    /// </summary>
    public void Dispose()
    {
        GC.SuppressFinalize(this);
        _model?.Dispose();
    }
}
