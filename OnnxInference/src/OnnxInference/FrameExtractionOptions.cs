namespace OnnxInference;

/// <summary>
/// How a waveform is cut into frames (Kaldi's <c>FrameExtractionOptions</c>): window length and shift in
/// milliseconds at <see cref="SampFreq"/>, and the per-frame processing before the FFT.
/// </summary>
public sealed class FrameExtractionOptions
{
    public float SampFreq = 16000;
    public float FrameShiftMs = 10;
    public float FrameLengthMs = 25;
    /// <summary>KaldiFbank has no dithering step and accepts only 0.</summary>
    public float Dither = 0;
    public float PreemphCoeff = 0.97f;
    public bool RemoveDcOffset = true;
    public string WindowType = "povey";
    public bool RoundToPowerOfTwo = true;
    public float BlackmanCoeff = 0.42f;
    public bool SnipEdges = true;

    /// <summary>Frame shift in samples; 160 at 16 kHz and 10 ms.</summary>
    public int WindowShift() => (int)(SampFreq * 0.001 * FrameShiftMs);

    /// <summary>Frame length in samples; 400 at 16 kHz and 25 ms.</summary>
    public int WindowSize() => (int)(SampFreq * 0.001 * FrameLengthMs);

    /// <summary>The FFT length: the window size, rounded up to a power of two when asked (400 → 512).</summary>
    public int PaddedWindowSize()
        => RoundToPowerOfTwo ? (int)System.Numerics.BitOperations.RoundUpToPowerOf2((uint)WindowSize()) : WindowSize();
}
