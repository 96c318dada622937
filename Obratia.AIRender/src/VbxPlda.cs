using System.Buffers.Binary;

/// <summary>
/// VBx's PLDA scoring, C#-native: the recording-LDA transform and the PLDA transform,
/// read from a float raw-little-endian asset (<c>models/pyannote/plda.bin</c>). No
/// BLAS needed at these sizes (256×128), and keeping matmul naive keeps the
/// transform bit-identical across x86 and ARM.
/// </summary>
public sealed class VbxPlda
{
    private readonly double[] _mean1;   // raw mean, [D_raw]
    private readonly float[] _lda;      // W^T, row-major [D_raw, D_lda]
    private readonly float[] _mean2;    // [D_lda]
    private readonly double[] _mu;      // PLDA mu, [D_lda]
    private readonly double[] _tr;      // psi^-1/2 U^T, row-major [D_lda, D_lda]
    private readonly double[] _psi;     // phi, [D_lda]

    public int RawDim { get; }
    public int LdaDim { get; }

    /// <summary>
    /// φ, the PLDA between-speaker eigenvalues, as VBx uses them.
    /// </summary>
    public IReadOnlyList<double> Phi => _psi;

    private VbxPlda(int rawDim, int ldaDim, double[] mean1, float[] lda, float[] mean2,
                    double[] mu, double[] tr, double[] psi)
    { RawDim = rawDim; LdaDim = ldaDim; _mean1 = mean1; _lda = lda; _mean2 = mean2; _mu = mu; _tr = tr; _psi = psi; }

    /// <summary>
    /// ZVBXPLD1: magic[8] | u32 D_raw | u32 D_lda | f64 mean1[D_raw] | f32 lda[D_raw·D_lda]
    /// (row-major) | f32 mean2[D_lda] | f64 mu[D_lda] | f64 tr[D_lda·D_lda] | f64 psi[D_lda].
    /// </summary>
    public static VbxPlda Load(string path)
    {
        var b = File.ReadAllBytes(path);
        var s = b.AsSpan();
        // The 16-byte minimum covers the 8-byte magic plus the two u32 dimensions.
        if (b.Length < 16 || !s[..8].SequenceEqual("ZVBXPLD1"u8)) throw new InvalidDataException(path + ": not a VBx PLDA asset");
        int raw = (int)BinaryPrimitives.ReadUInt32LittleEndian(s[8..]), lda = (int)BinaryPrimitives.ReadUInt32LittleEndian(s[12..]);
        // The LDA projects down from the raw space, so lda can never exceed raw.
        if (raw <= 0 || lda <= 0 || lda > raw) throw new InvalidDataException($"{path}: implausible dims {raw}x{lda}");
        // Sizes are computed in long so a large header cannot overflow int. For 256×128 the
        // expected size is 16 + 2048 + 131072 + 512 + 1024 + 131072 + 1024 = 266768 bytes.
        long need = 16 + 8L * raw + 4L * raw * lda + 4L * lda + 8L * lda + 8L * lda * lda + 8L * lda;
        // The length must match exactly, so a truncated file or one with trailing bytes is
        // rejected before any read.
        if (b.Length != need) throw new InvalidDataException($"{path}: expected {need} bytes for {raw}x{lda}, got {b.Length}");

        // The read order must follow the layout in the summary; each offset advances by count
        // times the element width.
        int o = 16;
        var mean1 = ReadF8(s, o, raw); o += raw * 8;
        var ldaW = ReadF4(s, o, raw * lda); o += raw * lda * 4;
        var mean2 = ReadF4(s, o, lda); o += lda * 4;
        var mu = ReadF8(s, o, lda); o += lda * 8;
        var tr = ReadF8(s, o, lda * lda); o += lda * lda * 8;
        var psi = ReadF8(s, o, lda);
        return new VbxPlda(raw, lda, mean1, ldaW, mean2, mu, tr, psi);
    }

    private static double[] ReadF8(ReadOnlySpan<byte> s, int off, int n)
    { var a = new double[n]; for (int i = 0; i < n; i++) a[i] = BitConverter.Int64BitsToDouble(BinaryPrimitives.ReadInt64LittleEndian(s[(off + i * 8)..])); return a; }

    private static float[] ReadF4(ReadOnlySpan<byte> s, int off, int n)
    { var a = new float[n]; for (int i = 0; i < n; i++) a[i] = BitConverter.Int32BitsToSingle(BinaryPrimitives.ReadInt32LittleEndian(s[(off + i * 4)..])); return a; }

    /// <summary>
    /// Recording-LDA for a single recording: per input row x = unit·norm − mean1,
    /// LDA-transform, scaled so x has length √D_raw, subtract mean2, length-normalise
    /// to √D_lda; then the PLDA transform (y − mu) · tr^T. Accumulated in double
    /// throughout.
    /// </summary>
    public double[,] Transform(IReadOnlyList<float[]> unit, IReadOnlyList<double> norms)
    {
        int n = unit.Count, dr = RawDim, dl = LdaDim;
        var mid = new double[n, dl];
        double sqrtDr = Math.Sqrt(dr), sqrtDl = Math.Sqrt(dl);
        var x = new double[dr];
        for (int i = 0; i < n; i++)
        {
            var e = unit[i];
            double rn = norms[i];
            double ss = 0;
            // The embedding is rebuilt from its unit vector and norm before mean1 is subtracted,
            // so the centring happens in raw scale.
            for (int k = 0; k < dr; k++) { x[k] = (e[k] * rn) - _mean1[k]; ss += x[k] * x[k]; }
            // An all-zero row gets a scale of 0 rather than dividing by zero; the same guard
            // appears after LDA.
            double norm = ss > 0 ? sqrtDr / Math.Sqrt(ss) : 0;
            double s2 = 0;
            for (int j = 0; j < dl; j++)
            {
                double v = 0;
                // The lda weights are stored raw-major, so column j is read with a stride of dl.
                for (int k = 0; k < dr; k++) v += _lda[(k * dl) + j] * x[k];
                v = v * norm - _mean2[j];
                mid[i, j] = v;
                s2 += v * v;
            }
            double n2 = s2 > 0 ? sqrtDl / Math.Sqrt(s2) : 0;
            for (int j = 0; j < dl; j++) mid[i, j] *= n2;
        }
        var outm = new double[n, dl];
        for (int i = 0; i < n; i++)
        {
            // This subtraction changes mid in place; mid is not used again afterwards.
            for (int j = 0; j < dl; j++) mid[i, j] -= _mu[j];
            for (int k = 0; k < dl; k++)
            {
                double v = 0;
                int row = k * dl;
                // Row k of tr is dotted with the row vector, which gives (y − mu)·tr^T.
                for (int j = 0; j < dl; j++) v += _tr[row + j] * mid[i, j];
                outm[i, k] = v;
            }
        }
        return outm;
    }
}
