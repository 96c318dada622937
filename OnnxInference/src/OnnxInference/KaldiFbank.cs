/*
 * Turns a mono waveform into a row-major [frames x bins] matrix of mel filter-bank energies, which
 * are log-compressed when UseLogFbank is set. The constructor precomputes the window, the mel
 * filters and a real FFT sized to the padded window. For each frame, Compute cuts out samples
 * (reflecting past the ends when edges are not snipped), optionally removes DC, applies
 * pre-emphasis and the window, then transforms, converts to power and applies the filters. The FFT
 * keeps internal scratch buffers, so calls to Compute on one instance must not overlap. The two
 * static helpers normalize a finished feature matrix in place.
 */
using System.Runtime.CompilerServices;

namespace OnnxInference;

/// <summary>
/// Kaldi-style filter bank computation.
/// </summary>
public sealed class KaldiFbank
{
    /// <summary>Log-mel floor; matches Kaldi's <c>numeric_limits&lt;float&gt;::epsilon</c>, which sherpa passes
    /// as the minimum clamp.</summary>
    internal const float FloatEpsilon = 1.1920929E-07f;

    readonly FbankOptions _opts;
    readonly float[] _windowFunction;
    readonly MelBanks _melBanks;
    readonly KissFftr _rfft;
    readonly int _windowSize;
    readonly int _paddedSize;

    public int FeatureDim => _opts.MelOpts.NumBins;

    /// <summary>Precomputed mel banks.</summary>
    public MelBanks MelBanks => _melBanks;

    /// <summary>Precomputed frame window.</summary>
    public ReadOnlySpan<float> WindowFunction => _windowFunction;

    public KaldiFbank(FbankOptions opts)
    {
        if (opts.FrameOpts.Dither != 0)
        {
            throw new NotSupportedException("dithering is not ported (sherpa sets dither=0)");
        }
        _opts = opts;
        // _windowSize is the number of signal samples per frame and _paddedSize is the FFT length;
        // entries between the two stay zero.
        _windowSize = opts.FrameOpts.WindowSize();
        _paddedSize = opts.FrameOpts.PaddedWindowSize();
        _windowFunction = FeatureWindowFunction.GetWindow(
            opts.FrameOpts.WindowType, _windowSize, opts.FrameOpts.BlackmanCoeff);
        _melBanks = new MelBanks(opts.MelOpts, opts.FrameOpts);
        _rfft = new KissFftr(_paddedSize);
    }

    /// <summary>Kaldi's <c>NumFrames</c>.</summary>
    public int NumFrames(long numSamples)
    {
        // Example with a 400-sample window and a 160-sample shift on 16000 samples: snipping gives
        // 1 + 15600/160 = 98 frames, while the centred mode gives (16000 + 80)/160 = 100, one
        // frame per shift rounded to nearest.
        long frameShift = _opts.FrameOpts.WindowShift();
        long frameLength = _opts.FrameOpts.WindowSize();
        if (_opts.FrameOpts.SnipEdges)
        {
            if (numSamples < frameLength)
            {
                // With snipping, a signal shorter than one window yields no frames, and Compute
                // then returns an empty array.
                return 0;
            }
            return (int)(1 + (numSamples - frameLength) / frameShift);
        }

        return (int)((numSamples + (frameShift / 2)) / frameShift);
    }

    public long FirstSampleOfFrame(int frame)
    {
        long frameShift = _opts.FrameOpts.WindowShift();
        if (_opts.FrameOpts.SnipEdges)
        {
            return frame * frameShift;
        }

        // Centred mode places the middle of frame f at shift*f + shift/2. With a shift of 160 and
        // a length of 400, frame 0 starts at -120, and ExtractWindow reflects the negative indices
        // back into the signal.
        return (frameShift * frame) + (frameShift / 2) - (_opts.FrameOpts.WindowSize() / 2);
    }

    /// <summary>
    /// Computes the features of a whole waveform at once.
    /// Returns a flattened [numFrames x featDim] buffer. An allocation.
    /// </summary>
    public float[] Compute(ReadOnlySpan<float> wave, out int numFrames)
    {
        numFrames = NumFrames(wave.Length);
        int featDim = FeatureDim;
        // The product is formed in long so that the size check itself cannot wrap before the array
        // is allocated.
        if (numFrames * (long)featDim > int.MaxValue)
        {
            throw new ArgumentException("waveform too long");
        }
        float[] result = new float[numFrames * featDim];
        float[] windowBuf = new float[_paddedSize];
        float[] specBuf = new float[_paddedSize];
        for (int f = 0; f < numFrames; f++)
        {
            // Clearing every frame keeps the tail from _windowSize to _paddedSize at zero, which
            // serves as the FFT's zero padding. ExtractWindow and ProcessWindow only write the
            // first _windowSize entries.
            Array.Clear(windowBuf);
            ExtractWindow(wave, f, windowBuf.AsSpan());
            ProcessWindow(windowBuf.AsSpan(0, _windowSize));

            windowBuf.AsSpan().CopyTo(specBuf.AsSpan());
            // The FFT works in place. ComputePowerSpectrum then leaves paddedSize/2 + 1 power
            // values, DC through Nyquist, at the front of specBuf, and only that prefix is handed
            // to the mel filters.
            _rfft.Compute(specBuf.AsSpan());
            ComputePowerSpectrum(specBuf.AsSpan());

            _melBanks.Compute(specBuf.AsSpan(0, _paddedSize / 2 + 1), result.AsSpan(f * featDim, featDim));
            if (_opts.UseLogFbank)
            {
                Span<float> row = result.AsSpan(f * featDim, featDim);
                for (int m = 0; m < featDim; m++)
                {
                    row[m] = MathF.Log(MathF.Max(row[m], FloatEpsilon));
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Extracts one window (kaldi's <c>ExtractWindow</c>), zero-padded to the padded size.
    /// <c>window</c> must have length <c>_paddedSize</c> and be zeroed.
    /// </summary>
    internal void ExtractWindow(ReadOnlySpan<float> wave, int frame, Span<float> window)
    {
        int windowSize = _windowSize;
        int start = (int)FirstSampleOfFrame(frame);
        int end = start + windowSize;
        // The whole frame lies inside the signal here, so it is copied directly with no
        // reflection.
        if (start >= 0 && end <= wave.Length)
        {
            wave.Slice(start, windowSize).CopyTo(window);
            return;
        }

        int waveDim = wave.Length;
        for (int m = 0; m < windowSize; m++)
        {
            int sampleIndex = m + start;
            // reflect around the edges, like kaldi
            while (sampleIndex < 0 || sampleIndex >= waveDim)
            {
                // Mirrors without repeating the edge sample: index -1 maps to 0, -2 maps to 1, and
                // index waveDim maps to waveDim - 1. The loop repeats because one reflection can
                // land past the other end when the window is longer than the signal. Compute
                // reaches this only with a non-empty wave, since NumFrames returns 0 for zero
                // samples.
                sampleIndex = sampleIndex < 0 ? -sampleIndex - 1 : 2 * waveDim - 1 - sampleIndex;
            }
            window[m] = wave[sampleIndex];
        }
    }

    /// <summary>DC offset removal -> pre-emphasis -> windowing, in place on the first
    /// <c>_windowSize</c> samples.</summary>
    internal void ProcessWindow(Span<float> window)
    {
        int windowSize = _windowSize;
        if (_opts.FrameOpts.RemoveDcOffset)
        {
            float sum = 0.0f;
            for (int i = 0; i < windowSize; i++)
            {
                sum += window[i];
            }
            float mean = sum / windowSize;
            for (int i = 0; i < windowSize; i++)
            {
                window[i] -= mean;
            }
        }

        float preemphCoeff = _opts.FrameOpts.PreemphCoeff;
        if (preemphCoeff != 0.0f)
        {
            // Running backwards lets each sample subtract the untouched previous sample. The first
            // sample has no predecessor, so it is scaled by 1 minus the coefficient instead, for
            // example by 0.03 at 0.97.
            for (int i = windowSize - 1; i > 0; i--)
            {
                window[i] -= preemphCoeff * window[i - 1];
            }
            window[0] -= preemphCoeff * window[0];
        }

        for (int i = 0; i < windowSize; i++)
        {
            window[i] *= _windowFunction[i];
        }
    }

    /// <summary>
    /// In place power spectrum from a packed rFFT output of length <c>n</c> ([0]=real DC, [1]=real Nyquist,
    /// [2m],[2m+1]=(re,im) of bin m). Produces <c>n/2 + 1</c> power values.
    /// </summary>
    internal static void ComputePowerSpectrum(Span<float> complexFft)
    {
        // The power for bin m is written into slot m while slots 2m and 2m + 1 are read. Every
        // later read is at a higher index than m, so no input is overwritten before it is used. DC
        // and Nyquist are read first because slots 0 and 1 hold their real parts, and slot 1 is
        // overwritten when m is 1.
        int dim = complexFft.Length / 2;

        float energy = complexFft[0] * complexFft[0];
        float energyNyquist = complexFft[1] * complexFft[1];

        for (int m = 1; m < dim; m++)
        {
            float re = complexFft[m * 2];
            float im = complexFft[(m * 2) + 1];
            complexFft[m] = (re * re) + (im * im);
        }

        complexFft[0] = energy;
        complexFft[dim] = energyNyquist;
    }

    /// <summary>Subtracts the per-dimension mean over all frames.</summary>
    public static void SubtractGlobalMean(Span<float> feats, int numFrames, int featDim)
    {
        if (numFrames <= 0)
            return;

        // Up to 256 dimensions the means live on the stack; larger counts fall back to a heap
        // array.
        Span<float> mean = featDim <= 256 ? stackalloc float[featDim] : new float[featDim];
        for (var d = 0; d < featDim; d++)
        {
            var sum = 0f;
            for (var t = 0; t < numFrames; t++)
                sum += feats[t * featDim + d];
            mean[d] = sum / numFrames;
        }

        for (var t = 0; t < numFrames; t++)
        {
            for (var d = 0; d < featDim; d++)
            {
                ref var v = ref feats[t * featDim + d];
                v -= mean[d];
            }
        }
    }

    /// <summary>
    /// Per-dimension mean and standard-deviation normalization over all frames.
    /// </summary>
    public static void NormalizePerFeature(Span<float> feats, int numFrames, int featDim)
    {
        if (numFrames <= 0)
            return;

        Span<float> mean = featDim <= 256 ? stackalloc float[featDim] : new float[featDim];
        Span<float> sd = featDim <= 256 ? stackalloc float[featDim] : new float[featDim];

        for (var d = 0; d < featDim; d++)
        {
            var sum = 0f;
            for (var t = 0; t < numFrames; t++)
                sum += feats[t * featDim + d];
            mean[d] = sum / numFrames;
        }

        for (var d = 0; d < featDim; d++)
        {
            var acc = 0f;
            for (var t = 0; t < numFrames; t++)
            {
                var tmp = feats[t * featDim + d] - mean[d];
                acc += tmp * tmp;
            }

            // This is the population deviation, dividing by the frame count rather than by one
            // less.
            sd[d] = MathF.Sqrt(acc / numFrames);
        }

        for (var t = 0; t < numFrames; t++)
        {
            for (var d = 0; d < featDim; d++)
            {
                var outIdx = t * featDim + d;
                var centered = feats[outIdx] - mean[d];
                // The 1e-5 in the denominator keeps a constant dimension (deviation 0) finite: its
                // centred values are 0, so they become 0 rather than NaN.
                feats[outIdx] = centered / (sd[d] + 1e-5f);
            }
        }
    }
}
