/*
 * Holds the framing and mel-filter settings that KaldiFbank and MelBanks read, and offers preset
 * factories for several speaker-embedding front ends. Each factory builds a fresh instance with
 * its own nested option objects, so changing one result leaves results from other calls untouched.
 * For3DSpeaker relies on this when it edits the window of a ForWeSpeaker result.
 */
namespace OnnxInference;

public sealed class FbankOptions
{
    public FrameExtractionOptions FrameOpts = new();

    /// <summary>
    /// Without a preset, only the bin count is overridden and every other mel setting keeps the
    /// MelBanksOptions defaults.
    /// </summary>
    public MelBanksOptions MelOpts = new() { NumBins = 23 };
    /// <summary>
    /// When true, KaldiFbank.Compute replaces each mel energy with its natural log after clamping
    /// it to at least FloatEpsilon, so a zero energy gives a finite value rather than negative
    /// infinity.
    /// </summary>
    public bool UseLogFbank = true;
    public bool UsePower = true;

    /// <summary>
    /// Sherpa-onnx TitaNet ("conf") feature defaults: NeMo <c>AudioToMelSpectrogramPreprocessor</c> settings.
    /// </summary>
    public static FbankOptions ForNeMoSpeakerEmbedding(
        int sampleRate = 16000,
        int featDim = 80,
        float windowSizeMs = 25f,
        float windowStrideMs = 10f,
        string windowType = "hann")
    {
        // MelBanks reads a negative HighFreq as an offset below Nyquist, so at 16000 Hz the
        // filters span 0 to 7600 Hz. IsLibrosa with Norm "slaney" selects triangles linear in Hz
        // and scaled to unit area, and RemoveDcOffset false keeps each frame's mean.
        return new FbankOptions
        {
            FrameOpts = new FrameExtractionOptions
            {
                SampFreq = sampleRate,
                FrameShiftMs = windowStrideMs,
                FrameLengthMs = windowSizeMs,
                Dither = 0,
                SnipEdges = true,
                RemoveDcOffset = false,
                PreemphCoeff = 0.97f,
                WindowType = windowType,
                RoundToPowerOfTwo = true,
            },
            MelOpts = new MelBanksOptions
            {
                NumBins = featDim,
                LowFreq = 0.0f,
                HighFreq = -400,
                IsLibrosa = true,
                Norm = "slaney",
                UseSlaneyMelScale = true,
                FloorToIntBin = false,
            },
        };
    }

    /// <summary>
    /// WeSpeaker speaker embedding defaults (wespeaker_resnet34, wespeaker_zh_cnceleb_resnet34, …).
    /// </summary>
    public static FbankOptions ForWeSpeaker(int sampleRate = 16000, int featDim = 80)
    {
        // HighFreq 0 means the filters reach Nyquist, which is 8000 Hz at the default rate.
        // IsLibrosa false selects Kaldi triangles laid out on the mel axis from 20 Hz.
        return new FbankOptions
        {
            FrameOpts = new FrameExtractionOptions
            {
                SampFreq = sampleRate,
                FrameShiftMs = 10,
                FrameLengthMs = 25,
                Dither = 0,
                SnipEdges = true,
                RemoveDcOffset = true,
                PreemphCoeff = 0.97f,
                WindowType = "hamming",
                RoundToPowerOfTwo = true,
            },
            MelOpts = new MelBanksOptions
            {
                NumBins = featDim,
                LowFreq = 20.0f,
                HighFreq = 0,
                IsLibrosa = false,
            },
        };
    }

    /// <summary>3D-Speaker style exports (same spectrogram geometry as WeSpeaker, <c>povey</c> window).</summary>
    public static FbankOptions For3DSpeaker(int sampleRate = 16000, int featDim = 80)
    {
        // Only the window type changes; the returned object is a new instance, so the edit does
        // not affect other ForWeSpeaker results.
        var fe = ForWeSpeaker(sampleRate, featDim);
        fe.FrameOpts.WindowType = "povey";
        return fe;
    }

    /// <summary>
    /// Spectrogram preprocessing matched to sherpa-onnx <c>SpeakerEmbeddingExtractorWeSpeakerImpl</c>:
    /// <c>snip_edges=false</c>, <c>povey</c> window, <c>remove_dc_offset=true</c>, mel bins 20 Hz–Nyquist minus 400 Hz.
    /// </summary>
    public static FbankOptions ForWeSpeakerSherpaCompat(int sampleRate = 16000, int featDim = 80)
    {
        // Unlike ForWeSpeaker, SnipEdges false centres frames on multiples of the shift and fills
        // samples past the signal by reflection, so a clip shorter than one window can still give
        // frames. The filters here stop 400 Hz below Nyquist.
        return new FbankOptions
        {
            FrameOpts = new FrameExtractionOptions
            {
                SampFreq = sampleRate,
                FrameShiftMs = 10,
                FrameLengthMs = 25,
                Dither = 0,
                SnipEdges = false,
                RemoveDcOffset = true,
                PreemphCoeff = 0.97f,
                WindowType = "povey",
                RoundToPowerOfTwo = true,
            },
            MelOpts = new MelBanksOptions
            {
                NumBins = featDim,
                LowFreq = 20.0f,
                HighFreq = -400f,
                IsLibrosa = false,
            },
        };
    }
}
