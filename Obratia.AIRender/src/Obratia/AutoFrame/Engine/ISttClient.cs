/*
 * A speech-to-text client that loads its model, streams Whisper.net segments from a byte buffer,
 * and reports its GPU devices and its attempt and retry counts.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Whisper.net;

namespace Obratia.AutoFrame.Engine
{
    public interface ISttClient : IDisposable
	{
        Task EnsureLoaded(CancellationToken token);
        IAsyncEnumerable<SegmentData> ProcessAsync(Byte[] floats, CancellationToken token);

        int[] GpuDevices { get; }

        long TotalProcessAttempts { get; }

        long ProcessRetryCount { get; }
	}
}
