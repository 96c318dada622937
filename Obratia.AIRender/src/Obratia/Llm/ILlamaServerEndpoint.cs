/*
 * Contract for a server endpoint: URL, HTTP client, metrics, running check, success and failure
 * callbacks, plus shared CUDA library names and a fixed seed.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Obratia;

namespace Obratia.Llm;

public interface ILlamaServerEndpoint
{
    public static string[] CUDA12_LIBS = CudaLoader.Cuda12Libs;

    string Url { get; }
    HttpClient Client { get; }
    LlmMetrics Metrics { get; }
    bool IsRunning();
    void HandleSuccess();
    Task HandleFailure(Exception e, CancellationToken token);
    internal static int RandomSeed => 123;
}
