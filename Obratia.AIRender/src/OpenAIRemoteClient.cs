using System.Net.Http.Headers;
using System.Net.Http.Json;
using Serilog;
using Obratia.Llm;

public class OpenAIRemoteClient : ILlmClient
{
    private readonly string _baseUrl;
    private readonly string? _apiKey;

    public OpenAIRemoteClient(string baseUrl, string? apiKey = null)
    {
        // Trailing slashes collapse to exactly one, so relative paths like
        // "v1/messages/count_tokens" can be appended directly.
        _baseUrl = baseUrl.TrimEnd('/') + "/";
        _apiKey = apiKey;
    }

    public async Task<ILlmModel> LoadModel(string basePath, LlmModels model, int maxContext, 
        bool? useGpu, Action<int?>? downloadProgress, CancellationToken token, bool multiModal = false, int parallelSlots = 1)
    {
        // For OpenAI-compatible remote backends, the model is specified
        // per-request (in the JSON "model" field), so there's nothing
        // to load upfront. Just return the model wrapper and let
        // GetChatSession / GetTokenCount use it.
        await Task.CompletedTask;
        // Each call builds a new model with its own HttpClient; the caller owns and must dispose
        // it.
        return new OpenAIRemoteModel(_baseUrl, model, _apiKey);
    }
}
