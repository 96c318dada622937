using System.Net.Http.Headers;
using System.Net.Http.Json;
using Serilog;
using Obratia.Llm;

public class OpenAIRemoteModel : ILlmModel, IDisposable
{
    private readonly string _baseUrl;
    private readonly LlmModels _model;
    private readonly string? _apiKey;
    private readonly HttpClient _httpClient;

    public LlmMetrics Metrics { get; } = new LlmMetrics();

    public OpenAIRemoteModel(string baseUrl, LlmModels model, string? apiKey)
    {
        _baseUrl = baseUrl;
        _model = model;
        _apiKey = apiKey;
        // One HttpClient per model is shared by every chat session it hands out.
        _httpClient = new HttpClient
        {
            Timeout = TimeSpan.FromMinutes(30) // generous for long generations
        };

        if (!string.IsNullOrEmpty(_apiKey))
        {
            _httpClient.DefaultRequestHeaders.Authorization =
                new AuthenticationHeaderValue("Bearer", _apiKey);
        }

        // Close the connection after each request unless the URL is https.
        if (!_baseUrl.StartsWith("https"))
        {
            // Applies only when the base URL does not start with "https", so plain http endpoints
            // get a fresh connection per request.
            _httpClient.DefaultRequestHeaders.ConnectionClose = true;
        }
    }

    public async Task<ILlmChatSession> GetChatSession(string systemPrompt, 
        CancellationToken token, int? contextSize = null)
    {
        await Task.CompletedTask;
        // Sessions share this model's HttpClient and Metrics, so they must not outlive Dispose.
        return new OpenAIRemoteChatSession(_baseUrl, _httpClient, _model, systemPrompt, Metrics);
    }

    public async Task<int> GetTokenCount(string text, CancellationToken token)
    {
        // Ask the endpoint to count the tokens; if that fails,
        // estimate by the char-to-token ratio.
        try
        {
            var request = new ChatCompletionRequest
            {
                messages = new List<Message>
                {
                    new Message { role = "user", content = new List<Content> { new TextContent { type = "text", text = text } } }
                }
            };

            var response = await _httpClient.PostAsync(
                _baseUrl + "v1/messages/count_tokens",
                JsonContent.Create(request),
                token);

            // A non-success status throws, so the heuristic estimate is used instead.
            response.EnsureSuccessStatusCode();
            var json = await response.Content.ReadFromJsonAsync<TokenCountResponse>(cancellationToken: token);
            return json?.input_tokens ?? 0;
        }
        catch (Exception e)
        {
            Log.Debug("remote token count failed, using heuristic: {message}", e.Message);
            // Fallback of about four characters per token, e.g. 1000 chars gives 250 tokens.
            return text.Length / 4; // Rough approximation
        }
    }

    public bool IsThinkingModel()
    {
        var info = GgmlModelInfo.GetModel(_model.ToString());
        // False when the model name is unknown or has no LLM parameters.
        return info?.LlmParams?.IsThinkingModel == true;
    }

    /// <summary>
    /// Remote endpoints typically support multiple concurrent requests.
    /// </summary>
    public int ParallelSlots => 4;

    /// <summary>
    /// Local estimate only; it never calls the endpoint, unlike GetTokenCount.
    /// </summary>
    public int EstimateTokens(string text) => LlmTokenEstimator.Estimate(text);

    public void Dispose()
    {
        // Log the final metrics for this model.
        _httpClient.Dispose();
        // Metrics are logged after the client is disposed, so they cover every session of this
        // model.
        Log.Information(Metrics.Format());
    }

    private record TokenCountResponse(int input_tokens);
}
