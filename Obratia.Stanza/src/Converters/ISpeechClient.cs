/*
 * Declares a disposable streaming speech client. A caller connects, starts at a sample rate, sends
 * byte buffers, receives responses through a callback loop and then finishes.
 */
using System.Threading;
using System.Threading.Tasks;
using Obratia.Stanza.Converters.TtsApiDtos;

namespace Obratia.Stanza.Converters;

public interface ISpeechClient : IDisposable
{
    public JobState State { get; }
    public string Error { get; }
    public Task Connect();
    public Task Start(int sampleRate);
    public Task Finish();
    public Task ReceiveLoop(System.Action<Response> processResponse, CancellationToken cancellationToken);
    public Task Send(ReadOnlyMemory<byte> data);
}
