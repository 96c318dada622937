/*
 * Builds a set of triangular mel filters for a given FFT size and applies them to one frame's
 * power spectrum. The constructor validates the frequency range, then builds either Kaldi-style
 * filters (triangles laid out on the mel axis) or librosa-style ones (triangles linear in Hz, with
 * optional Slaney scale, area normalization and integer-bin flooring). Each filter is stored as
 * its first non-zero FFT bin plus the contiguous weights up to its last non-zero bin, so Compute
 * only sums that range. GetMatrix expands the same sparse rows into a dense matrix.
 */
using System.Runtime.CompilerServices;

namespace OnnxInference;

/// <summary>
/// Mel banks, adapted from Kaldi's mel-computations.cc and sherpa-onnx's mel-banks.cc.
/// </summary>
public sealed class MelBanks
{
    /// <summary>
    /// One entry per filter; weights[j] applies to FFT bin First + j.
    /// </summary>
    readonly (int First, float[] Weights)[] _bins;
    /// <summary>
    /// Holds the padded window size, not a bin count; GetMatrix derives its column count, padded/2
    /// + 1, from it.
    /// </summary>
    readonly int _numFftBins;

    /// <summary>Number of mel filters (the output feature dimension).</summary>
    public int NumBins => _bins.Length;

    /// <summary>Kaldi's mel scale, used by the mel filters.</summary>
    public static float MelScale(float freq)
    {
        // Example: 1000 Hz maps to 1127·ln(1 + 1000/700), about 1000 mel.
        return 1127.0f * MathF.Log(1.0f + (freq / 700.0f));
    }

    /// <summary>Kaldi's inverse mel scale.</summary>
    public static float InverseMelScale(float mel)
    {
        return 700.0f * (MathF.Exp(mel / 1127.0f) - 1.0f);
    }

    /// <summary>Slaney's mel scale; faithful to librosa's.</summary>
    public static float MelScaleSlaney(float freq)
    {
        if (freq <= 1000.0f)
        {
            // The linear segment has a slope of 3/200 mel per Hz, so 1000 Hz is exactly 15 mel,
            // where the logarithmic segment starts. For example, 2000 Hz gives 15 + ln 2 · 14.545,
            // about 25.08.
            return freq * 3.0f / 200.0f;
        }

        // This literal is the reciprocal of logstep in InverseMelScaleSlaney, so the two functions
        // invert each other.
        float logstepInv = 14.545078f;
        return 15.0f + (MathF.Log(freq / 1000.0f) * logstepInv);
    }

    /// <summary>Inverse of <see cref="MelScaleSlaney"/>; faithful to librosa's.</summary>
    public static float InverseMelScaleSlaney(float mel)
    {
        if (mel <= 15.0f)
        {
            // 66.666664 is 200/3 in float, which undoes the 3/200 slope of the linear segment.
            return 66.666664f * mel;
        }

        float logstep = 0.068751775f;
        return 1000.0f * MathF.Exp((mel - 15.0f) * logstep);
    }

    /// <summary>FFT sizes and their ranges are determined by <paramref name="frameOpts"/>.</summary>
    public MelBanks(MelBanksOptions opts, FrameExtractionOptions frameOpts)
    {
        _numFftBins = frameOpts.PaddedWindowSize();
        _bins = opts.IsLibrosa ? InitLibrosa(opts, frameOpts) : InitKaldi(opts, frameOpts);
    }

    static (float LowFreq, float HighFreq, int NumFftBins, float FftBinWidth) Common(
        MelBanksOptions opts, FrameExtractionOptions frameOpts)
    {
        if (opts.NumBins < 3)
        {
            throw new ArgumentException("must have at least 3 mel bins");
        }

        float sampFreq = frameOpts.SampFreq;
        int windowLength = frameOpts.PaddedWindowSize();
        if ((windowLength % 2) != 0)
        {
            throw new ArgumentException("padded window size must be even");
        }
        int numFftBins = windowLength / 2;
        float nyquist = 0.5f * sampFreq;

        float lowFreq = opts.LowFreq;
        // A HighFreq above zero is absolute, and zero or below is an offset from Nyquist. At 16000
        // Hz, 0 gives 8000 and -400 gives 7600.
        float highFreq = opts.HighFreq > 0 ? opts.HighFreq : nyquist + opts.HighFreq;

        if (lowFreq < 0 || lowFreq >= nyquist || highFreq <= 0 || highFreq > nyquist || highFreq <= lowFreq)
            throw new ArgumentException(
                $"bad values in options: low-freq {lowFreq} and high-freq {highFreq} vs. nyquist {nyquist}");

        // Bin width is the sample rate over the padded length, for example 16000/512 = 31.25 Hz,
        // with 256 bins counted below Nyquist.
        return (lowFreq, highFreq, numFftBins, sampFreq / windowLength);
    }

    /// <summary>Largely copied from kaldi's mel-computations.cc and sherpa-onnx's mel-banks.cc.</summary>
    static (int First, float[] Weights)[] InitKaldi(MelBanksOptions opts, FrameExtractionOptions frameOpts)
    {
        var (lowFreq, highFreq, numFftBins, fftBinWidth) = Common(opts, frameOpts);

        float melLow = MelScale(lowFreq);
        // NumBins + 2 equally spaced mel points mark the filter edges. Filter h runs from point h
        // through h + 1 to h + 2, so neighbouring filters overlap by half. With 80 filters over 20
        // to 7600 Hz the spacing is about 34 mel.
        float melDelta = (MelScale(highFreq) - melLow) / (opts.NumBins + 1);

        var bins = new (int First, float[] Weights)[opts.NumBins];

        for (int h = 0; h < opts.NumBins; h++)
        {
            float leftMel = melLow + (h * melDelta);
            float centerMel = melLow + ((h + 1) * melDelta);
            float rightMel = melLow + ((h + 2) * melDelta);

            var weights = new float[numFftBins];
            int first = -1;
            int last = -1;
            // Only bins below Nyquist are scanned. The strict comparisons give the edge bins zero
            // weight and leave them outside the stored range.
            for (int m = 0; m < numFftBins; m++)
            {
                float mel = MelScale(fftBinWidth * m);
                if (mel > leftMel && mel < rightMel)
                {
                    float w = mel <= centerMel
                        ? (mel - leftMel) / (centerMel - leftMel)
                        : (rightMel - mel) / (rightMel - centerMel);
                    weights[m] = w;
                    if (first == -1)
                    {
                        first = m;
                    }
                    last = m;
                }
            }

            // A filter narrower than the bin spacing can catch no bin, which happens when too many
            // filters share a small range.
            if (first == -1 || last < first)
            {
                throw new InvalidOperationException("you may have set num_mel_bins too large");
            }

            // Only the span from the first to the last non-zero weight is kept. Every bin inside
            // that span lies strictly within the triangle, so it has a positive weight.
            bins[h] = (first, weights[first..(last + 1)]);
        }
        return bins;
    }

    /// <summary>Librosa-style mel banks, as in sherpa-onnx's mel-banks.cc.</summary>
    static (int First, float[] Weights)[] InitLibrosa(MelBanksOptions opts, FrameExtractionOptions frameOpts)
    {
        var (lowFreq, highFreq, numFftBins, fftBinWidth) = Common(opts, frameOpts);
        int windowLength = frameOpts.PaddedWindowSize();
        float sampFreq = frameOpts.SampFreq;

        float melLow, melHigh;
        if (opts.UseSlaneyMelScale)
        {
            melLow = MelScaleSlaney(lowFreq);
            melHigh = MelScaleSlaney(highFreq);
        }
        else
        {
            melLow = MelScale(lowFreq);
            melHigh = MelScale(highFreq);
        }

        float melDelta = (melHigh - melLow) / (opts.NumBins + 1);

        // A null or empty Norm means no normalization; apart from that, only "slaney" is accepted.
        bool areaNorm = false;
        if (!string.IsNullOrEmpty(opts.Norm))
        {
            if (opts.Norm != "slaney")
            {
                throw new ArgumentException($"unsupported norm: {opts.Norm}");
            }
            areaNorm = true;
        }

        var bins = new (int First, float[] Weights)[opts.NumBins];

        for (int m = 0; m < opts.NumBins; m++)
        {
            float leftMel = melLow + (m * melDelta);
            float centerMel = melLow + ((m + 1) * melDelta);
            float rightMel = melLow + ((m + 2) * melDelta);

            float leftHz, centerHz, rightHz;
            if (opts.UseSlaneyMelScale)
            {
                leftHz = InverseMelScaleSlaney(leftMel);
                centerHz = InverseMelScaleSlaney(centerMel);
                rightHz = InverseMelScaleSlaney(rightMel);
            }
            else
            {
                leftHz = InverseMelScale(leftMel);
                centerHz = InverseMelScale(centerMel);
                rightHz = InverseMelScale(rightMel);
            }

            // In this mode the edges are converted to FFT-bin units with (windowLength +
            // 1)/sampFreq and truncated. The scan below then compares them with the bin index f
            // instead of its frequency.
            if (opts.FloorToIntBin)
            {
                // librosa floors the mel-hz conversion to an integer fft bin
                leftHz *= (float)((windowLength + 1.0) / sampFreq);
                centerHz *= (float)((windowLength + 1.0) / sampFreq);
                rightHz *= (float)((windowLength + 1.0) / sampFreq);
                leftHz = (int)leftHz;
                centerHz = (int)centerHz;
                rightHz = (int)rightHz;
            }

            // Unlike the Kaldi layout, one more bin is scanned so a filter can reach the Nyquist
            // bin. Compute stays in range because KaldiFbank passes padded/2 + 1 power values.
            var weights = new float[numFftBins + 1];
            int first = -1;
            int last = -1;
            for (int f = 0; f < numFftBins + 1; f++)
            {
                float hzFreq = opts.FloorToIntBin ? f : fftBinWidth * f;
                if (hzFreq > leftHz && hzFreq < rightHz)
                {
                    float w = hzFreq <= centerHz
                        ? (hzFreq - leftHz) / (centerHz - leftHz)
                        : (rightHz - hzFreq) / (rightHz - centerHz);

                    if (areaNorm)
                    {
                        // Scaling by 2 over the base width gives each triangle unit area in the
                        // units of its edges (Hz, or bins when flooring). For a filter 100 Hz
                        // wide, the peak weight becomes 0.02.
                        w *= 2.0f / (rightHz - leftHz);
                    }

                    weights[f] = w;
                    if (first == -1)
                    {
                        first = f;
                    }
                    last = f;
                }
            }

            if (first == -1 || last < first)
            {
                throw new InvalidOperationException("you may have set num_mel_bins too large");
            }

            bins[m] = (first, weights[first..(last + 1)]);
        }
        return bins;
    }

    /// <summary>
    /// Computes the mel energies of a power spectrum.
    /// <paramref name="powerSpectrum"/> holds one power value per FFT bin, from DC up to Nyquist.
    /// </summary>
    public void Compute(ReadOnlySpan<float> powerSpectrum, Span<float> melEnergiesOut)
    {
        for (int i = 0; i < _bins.Length; i++)
        {
            var (first, weights) = _bins[i];
            float sum = 0.0f;
            for (int j = 0; j < weights.Length; j++)
            {
                // powerSpectrum needs at least First + weights.Length entries for every filter; a
                // shorter span throws when indexed.
                sum += weights[j] * powerSpectrum[j + first];
            }
            melEnergiesOut[i] = sum;
        }
    }

    /// <summary>The mel filters as a dense [numBins x (paddedWindowSize/2 + 1)] matrix (row-major), built from
    /// the weights computed at init time.</summary>
    public float[] GetMatrix()
    {
        int numBins = NumBins;
        int numCols = _numFftBins / 2 + 1;
        var matrix = new float[numBins * numCols];
        for (int i = 0; i < numBins; i++)
        {
            var (first, weights) = _bins[i];
            // Each sparse row is copied into its columns starting at First, and all other entries
            // stay zero. Kaldi-style rows never reach the final Nyquist column.
            Array.Copy(weights, 0, matrix, (i * numCols) + first, weights.Length);
        }
        return matrix;
    }
}
