/// <summary>
/// One run of the VAD: speech or the silence between speech, as sample offsets and, after the
/// merge, as seconds.
/// </summary>
public class SileroSpeechSegment
{
    public int? StartOffset { get; set; }
    public int? EndOffset { get; set; }
    public float? StartSecond { get; set; }
    public float? EndSecond { get; set; }
    /// <summary>Mean speech probability of the run's windows.</summary>
    public float? SpeechProb { get; set; }
    public bool IsSpeech { get; set; }

    public SileroSpeechSegment()
    {
    }

    public SileroSpeechSegment(int? startOffset, int? endOffset, float? startSecond, float? endSecond, float? speechProb, bool isSpeech)
    {
        StartOffset = startOffset;
        EndOffset = endOffset;
        StartSecond = startSecond;
        EndSecond = endSecond;
        SpeechProb = speechProb;
        IsSpeech = isSpeech;
    }
}
