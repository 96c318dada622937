/*
 * Computes the forward FFT of a real signal of even length n by treating it as n/2 complex
 * samples. It runs a mixed-radix complex FFT on them and then splits the result into the spectrum
 * of the real signal. The constructor fixes the size, twiddle tables, factor list and scratch
 * buffers. Compute copies the input into scratch, runs the recursive KfWork, untangles bins with
 * the super twiddles and writes the result back in a packed layout. Every call reuses the same
 * scratch arrays, so one instance must not run Compute from two threads at once. Only radix-2 and
 * radix-4 butterflies exist, so n/2 must be a power of two of at least 2.
 */
namespace OnnxInference;

/// <summary>
/// A C# port of the Kiss FFT real-input transform used by kaldi-native-fbank. Encapsulates the state FFT
/// objects need for speed.
/// </summary>
public sealed class KissFftr
{
    readonly int _n;
    readonly int _ncfft;
    /// <summary>
    /// Entry i is e^(-2πi·i/(n/2)), a forward-direction root of unity for the half-length complex
    /// FFT. Each stage reads the table at its own stride.
    /// </summary>
    readonly Cpx[] _twiddles;
    /// <summary>
    /// For k = i + 1, entry i equals -i times e^(-2πik/n). It turns bin k of the half-length
    /// transform into the odd-sample contribution of the real spectrum.
    /// </summary>
    readonly Cpx[] _superTwiddles;
    /// <summary>
    /// Holds (radix, remaining length) pairs, which KfWork consumes two at a time as it recurses.
    /// </summary>
    readonly int[] _factors;
    readonly Cpx[] _tmpBuf;
    readonly Cpx[] _inBuf;
    /// <summary>
    /// Has n/2 + 1 entries so it can hold every bin from DC through Nyquist.
    /// </summary>
    readonly Cpx[] _freq;

    /// <summary>n must be an even integer.</summary>
    public KissFftr(int n)
    {
        if ((n & 1) != 0)
        {
            throw new ArgumentException($"n must be even, got {n}", nameof(n));
        }
        if (n <= 0)
        {
            throw new ArgumentException($"n must be positive, got {n}", nameof(n));
        }
        _n = n;
        _ncfft = n >> 1;
        _twiddles = new Cpx[_ncfft];
        for (int i = 0; i < _ncfft; i++)
        {
            double phase = (-2.0 * Math.PI * i) / _ncfft;
            _twiddles[i] = CExp(phase);
        }

        _factors = KfFactor(_ncfft);

        _superTwiddles = new Cpx[_ncfft / 2];
        for (int i = 0; i < _ncfft / 2; i++)
        {
            double phase = -Math.PI * ((i + 1.0) / _ncfft + 0.5);
            _superTwiddles[i] = CExp(phase);
        }

        _tmpBuf = new Cpx[_ncfft];
        _inBuf = new Cpx[_ncfft];
        _freq = new Cpx[_ncfft + 1];
    }

    static Cpx CExp(double phase)
    {
        return new Cpx
        {
            Real = (float)Math.Cos(phase),
            Img = (float)Math.Sin(phase)
        };
    }

    /// <summary>
    /// In place real FFT. <c>inOut</c> must have length <c>_n</c>: interleaved real/imaginary on input
    /// ([n/2] read as complex starting from [0]), packed on output ([0]=real R0, [1]=real of the Nyquist bin,
    /// [m]=(re,im) for bin m).
    /// </summary>
    public void Compute(Span<float> inOut)
    {
        if (inOut.Length != _n)
        {
            throw new ArgumentException($"expected {_n} samples, got {inOut.Length}", nameof(inOut));
        }

        for (int i = 0; i < _ncfft; i++)
        {
            _inBuf[i].Real = inOut[2 * i];
            _inBuf[i].Img = inOut[(2 * i) + 1];
        }
        // KfWork leaves the complex FFT of the n/2 interleaved pairs in _tmpBuf.
        KfWork(_tmpBuf, 0, _inBuf, 0, fstride: 1, inStride: 1, factorIdx: 0);

        Cpx tmpDc = _tmpBuf[0];
        // Bin 0 of the complex transform holds the even-sample sum in its real part and the
        // odd-sample sum in its imaginary part. Their sum is the real DC bin and their difference
        // the real Nyquist bin, both with zero imaginary part.
        _freq[0].Real = tmpDc.Real + tmpDc.Img;
        _freq[0].Img = 0;
        _freq[_ncfft].Real = tmpDc.Real - tmpDc.Img;
        _freq[_ncfft].Img = 0;
        // Each pass fills bins i and n/2 - i together from Z[i] and conj(Z[n/2 - i]). f1k is twice
        // the even-sample spectrum, and after twisting, tdc is twice the odd-sample term, hence
        // the halving. The mirrored bin is the conjugate of the difference.
        for (int i = 1; i <= _ncfft / 2; i++)
        {
            Cpx fpk = _tmpBuf[i];
            Cpx fpnk;
            fpnk.Real = _tmpBuf[_ncfft - i].Real;
            fpnk.Img = -_tmpBuf[_ncfft - i].Img;

            Cpx f1k;
            f1k.Real = fpk.Real + fpnk.Real;
            f1k.Img = fpk.Img + fpnk.Img;
            Cpx f2k;
            f2k.Real = fpk.Real - fpnk.Real;
            f2k.Img = fpk.Img - fpnk.Img;
            Cpx tw = _superTwiddles[i - 1];
            Cpx tdc;
            tdc.Real = (f2k.Real * tw.Real) - (f2k.Img * tw.Img);
            tdc.Img = (f2k.Real * tw.Img) + (f2k.Img * tw.Real);

            _freq[i].Real = (f1k.Real + tdc.Real) * 0.5f;
            _freq[i].Img = (f1k.Img + tdc.Img) * 0.5f;
            _freq[_ncfft - i].Real = (f1k.Real - tdc.Real) * 0.5f;
            _freq[_ncfft - i].Img = (tdc.Img - f1k.Img) * 0.5f;
        }

        // The zero imaginary parts of DC and Nyquist are dropped, so slot 1 carries the real
        // Nyquist value and bins 1 to n/2 - 1 follow as (re, im) pairs. This is the layout
        // ComputePowerSpectrum reads.
        inOut[0] = _freq[0].Real;
        inOut[1] = _freq[_ncfft].Real;
        for (int i = 1; i < _ncfft; i++)
        {
            inOut[2 * i] = _freq[i].Real;
            inOut[(2 * i) + 1] = _freq[i].Img;
        }
    }

    /// <summary>
    /// Decomposes <c>n</c> into factors in the same order kissfft/sherpa use (4s, then 2s, then odd):
    /// alternating factor / remaining pairs.
    /// </summary>
    static int[] KfFactor(int n)
    {
        // Example for 256: 4 divides every time, giving [4, 64, 4, 16, 4, 4, 4, 1]. For 128 the
        // last step falls back to 2, giving [4, 32, 4, 8, 4, 2, 2, 1]. floorSqrt comes from the
        // starting value only; once the trial divisor passes it, the remaining value becomes the
        // last factor.
        var all = new List<int>();
        int p = 4;
        double floorSqrt = Math.Floor(Math.Sqrt(n));
        do
        {
            while (n % p != 0)
            {
                switch (p)
                {
                    case 4:
                        p = 2;
                        break;
                    case 2:
                        p = 3;
                        break;
                    default:
                        p += 2;
                        break;
                }
                if (p > floorSqrt)
                {
                    // no more factors, skip to the end
                    p = n;
                }
            }
            n /= p;
            all.Add(p);
            all.Add(n);
        } while (n > 1);
        return all.ToArray();
    }

    void KfWork(Cpx[] fout, int foutIdx, Cpx[] f, int fIdx, int fstride, int inStride, int factorIdx)
    {
        int p = _factors[factorIdx];
        int m = _factors[factorIdx + 1];
        // At the last factor, the inputs are gathered at stride fstride·inStride. Otherwise each
        // of the p sub-sequences, spaced by fstride, is transformed recursively into its own block
        // of m outputs before the butterfly combines them.
        if (m == 1)
        {
            for (int k = 0; k < p; k++)
            {
                fout[foutIdx + k] = f[fIdx + (k * fstride * inStride)];
            }
        }
        else
        {
            for (int k = 0; k < p; k++)
            {
                KfWork(fout, foutIdx + (k * m), f, fIdx + (k * fstride * inStride), fstride * p, inStride, factorIdx + 2);
            }
        }

        switch (p)
        {
            case 2:
                Bfly2(fout, foutIdx, fstride, m);
                break;
            case 4:
                Bfly4(fout, foutIdx, fstride, m);
                break;
            default:
                throw new NotSupportedException($"radix {p} butterfly is not ported; padded window sizes must be powers of two");
        }
    }

    void Bfly2(Cpx[] fout, int foutIdx, int fstride, int m)
    {
        int f1Idx = foutIdx;
        int f2Idx = foutIdx + m;
        int twIdx = 0;
        for (int k = 0; k < m; k++)
        {
            Cpx fct = fout[f2Idx];
            Cpx tf = _twiddles[twIdx];
            Cpx t;
            t.Real = (fct.Real * tf.Real) - (fct.Img * tf.Img);
            t.Img = (fct.Real * tf.Img) + (fct.Img * tf.Real);
            // The index advances by fstride because the table is built for the full half-length
            // size, and fstride·2·m equals that size at this stage.
            twIdx += fstride;

            Cpx fo = fout[f1Idx];
            fout[f2Idx].Real = fo.Real - t.Real;
            fout[f2Idx].Img = fo.Img - t.Img;
            fout[f1Idx].Real = fo.Real + t.Real;
            fout[f1Idx].Img = fo.Img + t.Img;
            f1Idx++;
            f2Idx++;
        }
    }

    /// <summary>
    /// This is the forward radix-4 butterfly. Each pass combines four inputs spaced mm apart, after
    /// twiddling the last three by powers 1, 2 and 3 of the stage's root.
    /// </summary>
    void Bfly4(Cpx[] fout, int foutIdx, int fstride, int mm)
    {
        int m2 = 2 * mm;
        int m3 = 3 * mm;
        int tw1Idx = 0;
        int tw2Idx = 0;
        int tw3Idx = 0;

        Cpx scratch0;
        for (int i = 0; i < mm; i++)
        {
            int fi = foutIdx + i;

            Cpx s1;
            Cpx s2;
            {
                Cpx fm = fout[fi + mm];
                Cpx tw = _twiddles[tw1Idx];
                Cpx s0;
                s0.Real = (fm.Real * tw.Real) - (fm.Img * tw.Img);
                s0.Img = (fm.Real * tw.Img) + (fm.Img * tw.Real);

                Cpx fm2 = fout[fi + m2];
                Cpx tw2 = _twiddles[tw2Idx];
                Cpx s3;
                s3.Real = (fm2.Real * tw2.Real) - (fm2.Img * tw2.Img);
                s3.Img = (fm2.Real * tw2.Img) + (fm2.Img * tw2.Real);

                Cpx fm3 = fout[fi + m3];
                Cpx tw3 = _twiddles[tw3Idx];
                Cpx s5;
                s5.Real = (fm3.Real * tw3.Real) - (fm3.Img * tw3.Img);
                s5.Img = (fm3.Real * tw3.Img) + (fm3.Img * tw3.Real);

                scratch0.Real = fout[fi].Real - s3.Real;
                scratch0.Img = fout[fi].Img - s3.Img;
                fout[fi].Real += s3.Real;
                fout[fi].Img += s3.Img;

                s1.Real = s0.Real + s5.Real;
                s1.Img = s0.Img + s5.Img;
                s2.Real = s0.Real - s5.Real;
                s2.Img = s0.Img - s5.Img;

                tw1Idx += fstride;
                tw2Idx += fstride * 2;
                tw3Idx += fstride * 3;
            }

            fout[fi + m2].Real = fout[fi].Real - s1.Real;
            fout[fi + m2].Img = fout[fi].Img - s1.Img;
            fout[fi].Real += s1.Real;
            fout[fi].Img += s1.Img;

            // Adding s2.Img to the real part and subtracting s2.Real from the imaginary part
            // multiplies s2 by -i, the forward-direction rotation. The opposite signs give +i for
            // the fourth output.
            fout[fi + mm].Real = scratch0.Real + s2.Img;
            fout[fi + mm].Img = scratch0.Img - s2.Real;
            fout[fi + m3].Real = scratch0.Real - s2.Img;
            fout[fi + m3].Img = scratch0.Img + s2.Real;
        }
    }

    struct Cpx
    {
        public float Real;
        public float Img;
    }
}
