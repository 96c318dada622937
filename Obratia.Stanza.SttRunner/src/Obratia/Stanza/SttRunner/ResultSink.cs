using Newtonsoft.Json;

namespace Obratia.Stanza.SttRunner;

/// <summary>
/// Collects results from a <see cref="Stt"/> speech provider and writes
/// them to a <see cref="StreamWriter"/>.
/// </summary>
/// <param name="writer">The <see cref="StreamWriter"/> to use.</param>
/// <param name="timer">A <see cref="System.Timers.Timer"/> to indicate a "soft"
/// error condition that will close the connection before Stanza, and will
/// exit the process.</param>
/// <param name="bufferForRelabel">
/// When true (used for per-speaker STT), results are
/// withheld from the writer until <see cref="Drain"/> is called, so speaker
/// identification can run on the captured audio first. Timeout heartbeating
/// and <see cref="Identify"/> still flow through immediately.
/// </param>
public class ResultSink(StreamWriter writer, System.Timers.Timer timer, bool bufferForRelabel = false) : ISttResultSink
{
    private readonly StreamWriter _writer = writer;
    private readonly System.Timers.Timer _timer = timer;
    private readonly bool _bufferForRelabel = bufferForRelabel;
    /// <summary>
    /// Holds every result submitted before Drain, in arrival order, and is emptied once they are
    /// released.
    /// </summary>
    private readonly List<SttResult> _deferred = [];
    private bool _drained;

    /// <summary>Releases buffered results (in capture order) to the writer. No-op
    /// when buffering is disabled, and idempotent otherwise.</summary>
    public void Drain()
    {
        lock (_deferred)
        {
            // After the first drain, Submit writes directly, so a later Drain call has nothing left to
            // release.
            if (!_bufferForRelabel || _drained) return;
            _drained = true;
            // The playback clock must not include the identification wait, or the
            // whole burst of completions lands at once and the last label is rejected
            // as arriving mid-utterance.
            StanzaRpc.WriteJson(_writer, new { released = true });
            foreach (SttResult result in _deferred) Write(result);
            _deferred.Clear();
        }
    }

    /// <summary>Publishes speaker identifications to Stanza, so the
    /// UI can label speakers even when no transcription is produced.</summary>
    public void Identify(IReadOnlyList<SpeakerIdentity> identities) =>
        StanzaRpc.WriteJson(_writer, new { speakerIdentities = identities });

    /// <summary>
    /// Writes a result to this sink's <see cref="StreamWriter"/>.
    /// </summary>
    /// <param name="sttResult">The result to write.</param>
    public void Submit(SttResult sttResult)
    {
        // Timeout heartbeats are never buffered, or the connection would time
        // out while results are being withheld.
        _timer.Stop();
        _timer.Start();
        // A null result only keeps the connection alive and is never buffered or written.
        if (sttResult is null) return;
        // Results are withheld only while buffering is enabled and Drain has not yet run.
        lock (_deferred)
        {
            if (_bufferForRelabel && !_drained)
            {
                _deferred.Add(sttResult);
                return;
            }
            Write(sttResult);
        }
    }

    private void Write(SttResult sttResult)
    {
        // The result is serialized to a string first and then wrapped under "result", so the
        // reader must parse the payload twice.
        var jsonMessage = JsonConvert.SerializeObject(new
        {
            sttResult.Text,
            sttResult.Start,
            sttResult.End,
            sttResult.Confidence,
            sttResult.Energy,
            sttResult.VADScore,
            sttResult.Speaker,
        });
        StanzaRpc.WriteJson(_writer, new { result = jsonMessage });
    }
}
