/*
 * Holds plain settings for a mel filter bank as public mutable fields, most with preset defaults.
 */
namespace OnnxInference;

/// <summary>Options for the mel filter bank.</summary>
public sealed class MelBanksOptions
{
    public int NumBins = 25;
    public float LowFreq = 20f;
    public float HighFreq;
    public string Norm = "slaney";
    public bool UseSlaneyMelScale = true;
    public bool IsLibrosa;
    public bool FloorToIntBin;
}
