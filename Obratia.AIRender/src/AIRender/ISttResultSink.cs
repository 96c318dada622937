/*
 * Defines where speech-to-text results are submitted and drained. Relabel and Identify have empty
 * default bodies, so sinks that ignore speaker data need not implement them.
 */
namespace AIRender;

public sealed class SttReproducibleFailureException : Exception
{
    public SttReproducibleFailureException(string message, Exception? inner = null) : base(message, inner) { }
}

public interface ISttResultSink
{
    void Submit(SttResult result);
    void Drain();
    public void Relabel(IReadOnlyDictionary<string, string> map) { }
    public void Identify(IReadOnlyList<SpeakerIdentity> identities) { }
}
