using System.Buffers;

namespace Obratia.AutoFrame.Engine;

/// <summary>
/// Speaker diarization around an <see cref="ISpeakerEmbedder"/>.
/// </summary>
public sealed partial class SpeakerDiarizer : IDisposable
{
    // ----- Borrowed embedder handle -----

    /// <summary>
    /// Wraps an externally owned embedder. Disposing this handle leaves the
    /// underlying model alive.
    /// </summary>
    private sealed class BorrowedEmbedder(ISpeakerEmbedder inner) : ISpeakerEmbedder
    {
        public int Dim => inner.Dim;
        public int SampleRate => inner.SampleRate;
        public string Name => inner.Name;
        public float[] Compute(ReadOnlySpan<float> samples) => inner.Compute(samples);
        /// <summary>
        /// Disposing this handle must not free the shared model, which other users may still hold;
        /// all other members forward to the inner embedder.
        /// </summary>
        public void Dispose() { /* no-op: engine owns lifetime */ }
    }
}
