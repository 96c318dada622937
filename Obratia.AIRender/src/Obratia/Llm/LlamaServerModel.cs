/*
 * Wraps a running server process as a model that callers can open chat sessions on and count
 * tokens with. Each request first calls EnsureLoaded, which hands off to the process manager to
 * start the server or confirm its health. Token counts are posted to the server over HTTP inside a
 * retry loop that relies on the manager's failure backoff. Dispose stops the process and returns
 * the claimed GPUs to GpuManager.
 */
using Serilog;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obratia.Llm;

/// <summary>
/// Implements <see cref="ILlmModel"/> over a ts-llm-server child process.
/// </summary>
public class LlamaServerModel : ILlmModel, IDisposable
{
    /// <summary>
    /// Owned by this model, so Dispose disposes it as well.
    /// </summary>
    private LlamaServerProcessManager _client;
    private LlmModels _model;
    /// <summary>
    /// The GPU ids claimed at load time, which are released on Dispose.
    /// </summary>
    private int[] _gpuDevices;
    private bool _isLoaded = false;

    public LlamaServerModel(LlamaServerProcessManager client, LlmModels model, int[] gpuDevices)
    {
        _client = client;
        _model = model;
        _gpuDevices = gpuDevices;
    }

    public void Unload()
    {
        _isLoaded = false;
        // Stops the server process; it is started again by the next EnsureLoaded.
        _client.Stop();
    }

    public async Task EnsureLoaded(CancellationToken token)
    {
        // When this check fails, EnsureStarted either confirms the running process with a health
        // check or launches a new one.
        if (_client.IsRunning() && _isLoaded)
            return;

        await _client.EnsureStarted(token);
    }

    public void Dispose()
    {
        _isLoaded = false;
        _client.Dispose();
        GpuManager.ReleaseGpus(_gpuDevices);
    }

    public int[] GpuDevices => _gpuDevices;

    public bool IsThinkingModel()
    {
        return GgmlModelInfo.GetModel(_model.ToString())?.LlmParams?.IsThinkingModel == true;
    }

    public int ParallelSlots => _client.ParallelSlots;

    public int EstimateTokens(string text) => LlmTokenEstimator.Estimate(text);

    /// <summary>
    /// Create a chat session for the given system prompt, defaulting to an 8192 token context.
    /// </summary>
    public async Task<ILlmChatSession> GetChatSession(string systemPrompt,
                                                      CancellationToken token,
                                                      int? contextSize = null)
    {
        await EnsureLoaded(token);

        // A null contextSize becomes 8192 tokens.
        var sessionRequest = new SessionRequest(systemPrompt, contextSize ?? 8192);

        var session = new LlamaServerChatSession(_client, sessionRequest, null, null, null, null);
        // The session is loaded before it is returned, so callers receive one that is ready to
        // use.
        await session.LoadSession(token);
        return session;
    }

    /// <summary>
    /// Retries until cancelled. Each failure records a retry, and HandleFailure waits min(30 s, 2^n
    /// s): 2 s after the first failure, 4 s after the second. It throws after 5 consecutive
    /// failures.
    /// </summary>
    public async Task<int> GetTokenCount(string text, CancellationToken token)
    {
        while (!token.IsCancellationRequested)
        {
            try
            {
                await EnsureLoaded(token);

                var request = new ChatCompletionRequest
                {
                    messages = new List<Message>
                    {
                        new()
                        {
                            role = "user",
                            content = new List<Content> { new TextContent { type = "text", text = text } }
                        }
                    }
                };

                var response = await _client.Client.PostAsync(_client.Url + "v1/messages/count_tokens", JsonContent.Create(request), token);
                var result = await response.Content.ReadFromJsonAsync<LlamaServerTokenizeResponse>(token);
                // A missing or empty response body counts as 0 tokens.
                return result?.input_tokens ?? 0;
            }
            catch (Exception e)
            {
                Serilog.Log.Warning(e, "ts-llm-server process exception: {message}", e.Message);
                _client.Metrics.RecordRetry();
                await _client.HandleFailure(e, token);
            }
        }

        // The loop only ends on cancellation, so this throws OperationCanceledException.
        token.ThrowIfCancellationRequested();
        throw new Exception("failed to get token count");
    }

    /// <summary>
    /// The property name matches the server's input_tokens JSON field.
    /// </summary>
    record LlamaServerTokenizeResponse(int input_tokens);
}
