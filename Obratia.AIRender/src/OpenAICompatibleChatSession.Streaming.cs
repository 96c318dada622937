/*
 * Streams one OpenAI-style chat completion. StreamCompletion sends a streamed copy of the request
 * through SendWithRetries, then reads the server-sent "data:" lines. It yields each choice's delta
 * while it gathers text, reasoning, tool calls, usage and timings. HandleSuccess, the stats and
 * the chat log run only after the stream has been read to its end, so a caller that stops
 * enumerating early skips all three.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using Serilog;
using Obratia.Llm;

public abstract partial class OpenAICompatibleChatSession
{
    /// <summary>
    /// Sends the request (system prompt first, streamed, with usage) to BaseUrl's
    /// v1/chat/completions and yields the server-sent chunks as they arrive. Transport failures go
    /// to HandleFailure, which backs off or gives up, and the request is sent again; a non-success
    /// status is resent only when ShouldRetryHttpAsync says so. When the stream ends, the request's
    /// stats go to the metrics and the exchange to the chat log.
    /// </summary>
    private async IAsyncEnumerable<StreamChunk> StreamCompletion(ChatCompletionRequest request,
        [EnumeratorCancellation] CancellationToken token)
    {
        await EnsureReady(token);
        PrepareRequest(request);

        var body = request.Clone();
        body.stream = true;
        // include_usage asks an OpenAI-compatible server for a final chunk carrying token usage,
        // which the read loop keeps in usage.
        body.stream_options = new StreamOptions { include_usage = true };
        if (ThinkingDisabled)
        {
            body.chat_template_kwargs ??= new Dictionary<string, object>();
            body.chat_template_kwargs["enable_thinking"] = false;
        }
        // A system message already in first place wins and is not doubled. An empty message list
        // gets just the prompt, because FirstOrDefault gives null there.
        if (!string.IsNullOrEmpty(SystemPrompt) && body.messages.FirstOrDefault()?.role != "system")
            body.messages.Insert(0, new Message { role = "system", content = [new TextContent { type = "text", text = SystemPrompt }] });
        // The snapshot is null when no chat log path is set, and that null is what skips the log
        // write at the end.
        var logSnapshot = string.IsNullOrEmpty(_chatLogPath) ? null : SnapshotMessagesForLog(body.messages);

        long started = Stopwatch.GetTimestamp();
        using var response = await SendWithRetries(body, token);
        using var reader = new StreamReader(await response.Content.ReadAsStreamAsync(token));

        var text = new StringBuilder();
        var reasoning = new StringBuilder();
        // Tool calls are keyed by their index, so the fragments of one call join up and the logged
        // calls keep index order.
        var toolCalls = new SortedDictionary<int, ToolCall>();
        string? finishReason = null;
        Usage? usage = null;
        Timings? timings = null;
        double firstTokenMs = -1;
        int chunks = 0;

        while (await reader.ReadLineAsync(token) is string line)
        {
            // Only data lines carry JSON. "[DONE]" stops reading before the stream itself ends.
            if (!line.StartsWith("data:")) continue;
            // For example, "data: {...}" becomes "{...}": Substring drops the five-character
            // prefix and Trim drops the space.
            var data = line.Substring(5).Trim();
            if (data == "[DONE]") break;
            var chunk = JsonSerializer.Deserialize<ChatCompletionResponse>(data, JsonOpts);
            // This is thrown after earlier chunks were already yielded, and it is not retried,
            // because SendWithRetries has already returned.
            if (chunk?.Error != null)
                throw new HttpRequestException($"chat completion error {chunk.Error.Code}: {chunk.Error.Message}");
            // Each assignment keeps the last non-null value, so usage sent in a later chunk with
            // no choices is not lost.
            usage = chunk?.Usage ?? usage;
            timings = chunk?.Timings ?? timings;
            foreach (var choice in chunk?.Choices ?? [])
            {
                var delta = choice.Delta;
                if (!string.IsNullOrEmpty(delta?.ReasoningContent))
                {
                    if (!_reasoningWarned)
                    {
                        _reasoningWarned = true;
                        Log.Warning("the model is reasoning before it answers; its reasoning is left out of the reply");
                    }
                    reasoning.Append(delta.ReasoningContent);
                }
                // chunks counts the deltas that carry text or tool calls and serves as the
                // predicted-token fallback. Reasoning-only deltas neither count nor set the
                // first-token time.
                if (!string.IsNullOrEmpty(delta?.Content) || delta?.Tool_Calls != null)
                {
                    if (firstTokenMs < 0) firstTokenMs = Stopwatch.GetElapsedTime(started).TotalMilliseconds;
                    chunks++;
                }
                if (!string.IsNullOrEmpty(delta?.Content))
                    text.Append(delta.Content);
                foreach (var d in delta?.Tool_Calls ?? [])
                {
                    // The first fragment of an index supplies the id and name, and later fragments
                    // only add argument text: fragments "{\"a\":" and "1}" make "{\"a\":1}".
                    if (!toolCalls.TryGetValue(d.Index, out var call))
                        toolCalls[d.Index] = call = new ToolCall { id = d.Id ?? string.Empty, function = new FunctionCall { name = d.Function?.Name ?? string.Empty, arguments = string.Empty } };
                    call.function.arguments += d.Function?.Arguments;
                }
                if (!string.IsNullOrEmpty(choice.FinishReason))
                    finishReason = choice.FinishReason;
                // Every choice is yielded, including empty deltas, and it carries the raw
                // tool-call fragments rather than the joined calls.
                yield return new StreamChunk(delta?.Content, delta?.Tool_Calls, choice.FinishReason);
            }
        }

        HandleSuccess();
        double totalMs = Stopwatch.GetElapsedTime(started).TotalMilliseconds;
        if (firstTokenMs < 0) firstTokenMs = totalMs;
        // Server usage wins and timings are the fallback: with no usage and PromptN 812,
        // PromptTokens is 812. With the first token at 400 ms of 2400 ms, WallPromptMs is 400 and
        // WallPredictedMs is 2000.
        var stats = new LlmRequestStats(
            PromptTokens: usage?.PromptTokens ?? timings?.PromptN,
            CachedTokens: usage?.PromptTokensDetails?.CachedTokens ?? timings?.CacheN,
            PredictedTokens: usage?.CompletionTokens ?? timings?.PredictedN,
            PromptMs: timings?.PromptMs,
            PredictedMs: timings?.PredictedMs,
            WallPromptMs: firstTokenMs,
            WallPredictedMs: totalMs - firstTokenMs,
            FallbackPromptTokenEstimate: EstimateTokens?.Invoke(string.Concat(body.messages.SelectMany(m => m.content).OfType<TextContent>().Select(c => c.text))) ?? 0,
            FallbackPredictedTokenCount: chunks,
            ProcessedPromptTokens: timings?.PromptN,
            DraftN: timings?.DraftN,
            DraftNAccepted: timings?.DraftNAccepted,
            ReasoningTokens: EstimateTokens?.Invoke(reasoning.ToString()) ?? 0);
        Metrics?.RecordRequest(stats);
        ExtraMetrics?.RecordRequest(stats);
        if (logSnapshot != null)
            WriteChatLog(logSnapshot, text.ToString(), reasoning.ToString(), toolCalls.Count > 0 ? toolCalls.Values.ToList() : null, finishReason);
    }

    /// <summary>
    /// attempt grows on every pass, transport failures included, but it caps only status retries.
    /// With MaxHttpRetries 3, bad statuses on passes 1 and 2 may be retried, while one on pass 3
    /// throws. Transport failures stop only when HandleFailure throws.
    /// </summary>
    private async Task<HttpResponseMessage> SendWithRetries(ChatCompletionRequest body, CancellationToken token)
    {
        for (int attempt = 1; ; attempt++)
        {
            HttpResponseMessage response;
            try
            {
                using var httpRequest = new HttpRequestMessage(HttpMethod.Post, BaseUrl + "v1/chat/completions")
                {
                    Content = JsonContent.Create(body),
                };
                response = await HttpClient.SendAsync(httpRequest, HttpCompletionOption.ResponseHeadersRead, token);
            }
            catch (Exception e) when (e is HttpRequestException or IOException || (e is TaskCanceledException && !token.IsCancellationRequested))
            {
                // The filter takes timeouts (a TaskCanceledException while token is not cancelled)
                // but lets the caller's own cancellation through.
                Metrics?.RecordRetry();
                await HandleFailure(e, token);
                await EnsureReady(token);
                continue;
            }

            if (response.IsSuccessStatusCode)
                return response;

            // The body is read before the response is disposed. Only success responses leave this
            // method, and the caller disposes those.
            string error = await response.Content.ReadAsStringAsync(token);
            HttpStatusCode status = response.StatusCode;
            response.Dispose();
            if (attempt < MaxHttpRetries && await ShouldRetryHttpAsync(status, error, token))
            {
                Metrics?.RecordRetry();
                continue;
            }
            throw new HttpRequestException($"chat completion HTTP {(int)status}: {error}", null, status);
        }
    }
}
