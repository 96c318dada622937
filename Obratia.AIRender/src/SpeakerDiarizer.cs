/*
 * Wraps a speaker embedder as a disposable whose Dispose does nothing, passing every property and
 * Compute call straight through to the wrapped instance.
 */
using System;

namespace ValreLin.Diarization;

public sealed partial class SpeakerDiarizer : IDisposable
{
    private sealed class BorrowedEmbedder : ISpeakerEmbedder, IDisposable
    {
        private readonly ISpeakerEmbedder _inner;

        public BorrowedEmbedder(ISpeakerEmbedder inner) => _inner = inner;
        public int Dim => _inner.Dim;
        public int SampleRate => _inner.SampleRate;
        public string Name => _inner.Name;
        /// <summary>
        /// The inner result array is returned unchanged; this wrapper adds no copying.
        /// </summary>
        public float[] Compute(ReadOnlySpan<float> samples) => _inner.Compute(samples);
        public void Dispose() { /* intentionally empty — owner disposes the real embedder */ }
    }
}
