using Serilog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Obratia.Llm;

/// <summary>
/// OpenAI-compatible chat completions session. Subclasses supply the base URL, a readiness probe
/// (EnsureReady), the HttpClient, and the health hooks (HandleSuccess / HandleFailure).
/// </summary>
public abstract partial class OpenAICompatibleChatSession : ILlmChatSession
{
    // Set once a warning about reasoning output has been logged, so it is logged only once.
    private bool _reasoningWarned;

    // When SetChatLogFile is called, every chat call appends one JSONL record to that file with the
    // full prompt (messages) and the full response (text + tool calls).
    private string? _chatLogPath;
    public void SetChatLogFile(string? path) => _chatLogPath = path;

    /// <summary>Per-file lock serializing chat-log appends; appends from concurrent handlers would
    /// otherwise interleave mid-record and corrupt the JSONL log.</summary>
    private static readonly Dictionary<string, object> _logLocks = new();
    private static object GetLogLock(string path)
    {
        // Lock objects are created per path on first use and never removed. Paths are compared as
        // plain strings, so two spellings of one file get two separate locks.
        lock (_logLocks) return _logLocks.TryGetValue(path, out var l) ? l : _logLocks[path] = new object();
    }

    /// <summary>Copy the request messages for the chat log with image inputs (ImageUrlContent)
    /// left out, so log entries don't carry base64 image payloads.</summary>
    private static List<Message> SnapshotMessagesForLog(IEnumerable<Message> messages)
    {
        var snapshot = new List<Message>();
        foreach (var m in messages)
        {
            var content = new List<Content>();
            foreach (var c in m.content)
                if (c is not ImageUrlContent) content.Add(c);
            // Non-image content items and tool_calls are copied by reference, not cloned.
            snapshot.Add(new Message { role = m.role, content = content, tool_calls = m.tool_calls, tool_call_id = m.tool_call_id });
        }
        return snapshot;
    }

    private void WriteChatLog(List<Message> messagesSnapshot, string responseText, string reasoningText, List<ToolCall>? toolCalls, string? finishReason)
    {
        // capture the path into a local so a concurrent SetChatLogFile doesn't change it mid-write
        var path = _chatLogPath;
        if (string.IsNullOrEmpty(path)) return;
        try
        {
            var entry = JsonSerializer.Serialize(new
            {
                ts = DateTime.UtcNow.ToString("o"),
                messages = messagesSnapshot,
                response = responseText,
                reasoning = reasoningText,
                tool_calls = toolCalls,
                finish_reason = finishReason,
            }, LogJsonOpts) + "\n";
            // Only writers in this process share this lock; other processes appending to the same
            // file are not coordinated.
            lock (GetLogLock(path)) File.AppendAllText(path, entry);
        }
        catch (Exception e)
        {
            Log.Warning(e, "failed to write chat log entry to {path}: {message}", path, e.Message);
        }
    }

    protected OpenAICompatibleChatSession(string systemPrompt) => SystemPrompt = systemPrompt;

    protected string SystemPrompt { get; }
    protected abstract string BaseUrl { get; }
    public const int MaxHttpRetries = 3;
    protected abstract System.Net.Http.HttpClient HttpClient { get; }
    /// <summary>Backend-specific readiness probe.</summary>
    protected abstract Task EnsureReady(CancellationToken token);
    protected abstract void HandleSuccess();
    protected abstract Task HandleFailure(Exception e, CancellationToken token);

    // Optional metrics sink for this session; null when the session collects no metrics.
    protected virtual LlmMetrics? Metrics => null;

    /// <summary>Optional second metrics sink that receives the same events as Metrics.</summary>
    protected virtual LlmMetrics? ExtraMetrics => null;

    /// <summary>
    /// Returns the backend's token count estimator, or null if the backend has none.
    /// </summary>
    protected virtual Func<string, int>? EstimateTokens => null;

    /// <summary>
    /// When true, the model's reasoning ("thinking") phase is disabled for requests from this session.
    /// </summary>
    protected virtual bool ThinkingDisabled => false;

    public virtual void Dispose()
    {
    }

    /// <summary>
    /// Stream a completion for a prompt plus one image per path; the images are sent as data URIs
    /// in a single user message ahead of the prompt text.
    /// </summary>
    public async IAsyncEnumerable<string> CompletionWithImages(string prompt, string[] imagePaths, [EnumeratorCancellation] CancellationToken token)
    {
        var request = new ChatCompletionRequest
        {
            messages = new List<Message> { new() { role = "user", content = new List<Content>() } },
            stream = true,
        };
        // URL data-uri digestion is the backend's job.  we just give it urls
        for (var i = 0; i < imagePaths.Length; i++)
        {
            var img = imagePaths[i];
            var url = await ImagePathToUrlContent(img, token);
            // All images go into the single user message, in the order of imagePaths, ahead of the
            // prompt text.
            request.messages[0]?.content?.Add(new ImageUrlContent
            {
                type = "image_url",
                image_url = new ImageUrl
                {
                    url = url
                }
            });
        }

        request.messages[0]?.content?.Add(new TextContent
        {
            type = "text",
            text = prompt
        });

        await foreach (var text in ChatCompletion(request, token))
        {
            yield return text;
        }
    }

    public static async Task<string> ImagePathToUrlContent(string img, CancellationToken token)
    {
        var imgBytes = await File.ReadAllBytesAsync(img, token);
        // The media type comes straight from the file extension, so a `.jpg` file gives
        // `image/jpg` and a file with no extension gives `image/`.
        var ext = Path.GetExtension(img).TrimStart('.');
        return $"data:image/{ext};base64,{Convert.ToBase64String(imgBytes)}";
    }

    /// <summary>
    /// Build an OpenAI-format base64 data URI from raw JPEG bytes. Lets callers stream an in-memory
    /// frame straight to the LLM without first writing it to a temp file.
    /// </summary>
    public static string JpegBufferToBase64String(byte[] jpegData)
    {
        return $"data:image/jpg;base64,{Convert.ToBase64String(jpegData)}";
    }

    /// <summary>Subclasses inject backend-specific request fields here.</summary>
    protected virtual void PrepareRequest(ChatCompletionRequest request) { }

    /// <summary>Per-request HTTP retry decision for a non-success response. Lets a derived class
    /// run any recovery it needs and decide whether to resend; the default never retries.</summary>
    protected virtual Task<bool> ShouldRetryHttpAsync(HttpStatusCode status, string body, CancellationToken token)
        => Task.FromResult(false);

    // stream the completion text; a turn that ended for any reason other than a normal stop
    // is closed with an ellipsis, otherwise with a newline
    public async IAsyncEnumerable<string> ChatCompletion(ChatCompletionRequest request, [EnumeratorCancellation] CancellationToken token)
    {
        var lastChar = '\0';
        string? finishReason = null;

        await foreach (var chunk in StreamCompletion(request, token))
        {
            if (!string.IsNullOrEmpty(chunk.Text))
            {
                lastChar = chunk.Text[^1];
                yield return chunk.Text;
            }
            if (!string.IsNullOrEmpty(chunk.FinishReason))
                finishReason = chunk.FinishReason;
        }

        // A null finish reason counts as a normal end, so a stream that never reports one gets the
        // newline.
        if (finishReason is not null && finishReason != "stop" && finishReason != "tool_calls")
        {
            yield return "…";
            yield break;
        }

        // The space keeps a trailing ellipsis from the model apart from the newline.
        if (lastChar == '…') yield return " ";
        yield return "\n";
    }

    /// <summary>
    /// Drive a tool-call loop: stream model output, run any tool calls against the supplied handler,
    /// append the assistant message + tool results to <paramref name="request"/>.messages and ask
    /// the model to continue. Loops until the model emits a turn with no tool calls or
    /// <paramref name="maxRounds"/> is exhausted.
    ///
    /// Yields text deltas as they arrive. Tool dispatch happens between rounds and is invisible
    /// to the caller's text stream.
    /// </summary>
    public async IAsyncEnumerable<string> ChatCompletionWithTools(
        ChatCompletionRequest request,
        Func<ToolInvocation, CancellationToken, Task<string>> handler,
        int maxRounds,
        int failureCap,
        [EnumeratorCancellation] CancellationToken token)
    {
        var n_failures = 0;

        for (var round = 0; round < maxRounds; round += 1)
        {
            // Stream this round. Capture text deltas for pass-through yielding and toolcall deltas
            // for accumulation, ordered by their index.
            var toolCallParts = new SortedDictionary<int, (string id, string name, StringBuilder args)>();
            var roundText = new StringBuilder();
            string? roundFinish = null;

            await foreach (var chunk in StreamCompletion(request, token))
            {
                if (!string.IsNullOrEmpty(chunk.Text)) { roundText.Append(chunk.Text); yield return chunk.Text; }
                if (chunk.ToolCallDeltas is not null)
                {
                    foreach (var d in chunk.ToolCallDeltas)
                    {
                        // Deltas for one call share an index; the first delta carries id and name,
                        // later ones append argument fragments. The tuple holds a reference to the
                        // StringBuilder, so appending reaches the stored entry, but the id and
                        // name changes need the write-back below.
                        if (!toolCallParts.TryGetValue(d.Index, out var p))
                            p = (d.Id ?? string.Empty, d.Function?.Name ?? string.Empty, new StringBuilder());
                        if (!string.IsNullOrEmpty(d.Id)) p.id = d.Id!;
                        if (!string.IsNullOrEmpty(d.Function?.Name)) p.name = d.Function!.Name!;
                        if (!string.IsNullOrEmpty(d.Function?.Arguments)) p.args.Append(d.Function!.Arguments);
                        toolCallParts[d.Index] = p;
                    }
                }
                if (!string.IsNullOrEmpty(chunk.FinishReason)) roundFinish = chunk.FinishReason;
            }

            // shape into ToolCall list
            var toolCalls = toolCallParts.Values
                    .Where(e => !string.IsNullOrEmpty(e.name))
                    .Select(e => new ToolCall
                    {
                        id = string.IsNullOrEmpty(e.id) ? Guid.NewGuid().ToString("N") : e.id,
                        function = new FunctionCall { name = e.name, arguments = SanitizeArgsJson(e.args.ToString()) },
                    })
                    .ToList();

            // detect invalid tool call arguments json payloads; such calls are not run but answered
            // with an error observation asking the model to re-emit them
            var invalidIds = new HashSet<string>();
            foreach (var tc in toolCalls)
            {
                if (!IsValidJsonObject(tc.function.arguments))
                {
                    Log.Warning("tool call '{name}' had invalid JSON arguments, will request retry: {args}", tc.function.name, tc.function.arguments);
                    invalidIds.Add(tc.id);
                    // The arguments are replaced with an empty object so the assistant message
                    // placed in history stays valid JSON for the next request.
                    tc.function.arguments = "{}";
                }
            }

            // models without native tool-call support sometimes emit the call as inline
            // <tool_call>{"name":...,"arguments":{...}}</tool_call> text instead of the structured
            // tool_calls array. parse those out as fallback tool calls and strip the blocks from
            // the visible text.
            string visibleText = roundText.ToString();
            // The inline fallback runs only when the structured array yielded no named calls, so a
            // turn never mixes both kinds.
            if (toolCalls.Count == 0 && visibleText.Length > 0 && InlineToolCallRegex.Matches(visibleText) is var toolCallsInText && toolCallsInText.Count > 0)
            {
                foreach (Match toolCall in toolCallsInText)
                {
                    try
                    {
                        // Group 1 is a lazy match up to the first `}` followed by the closing tag,
                        // so nested arguments parse only when that brace ends the outer object;
                        // otherwise parsing throws and counts as a failure.
                        using var doc = JsonDocument.Parse(toolCall.Groups[1].Value);
                        var root = doc.RootElement;
                        string? name = root.TryGetProperty("name", out var n) ? n.GetString() : null;
                        // arguments may already be a JSON object, or a JSON-encoded string
                        string args = root.TryGetProperty("arguments", out var a)
                            ? (a.ValueKind == JsonValueKind.String ? a.GetString() ?? "{}" : a.GetRawText())
                            : "{}";
                        if (!string.IsNullOrEmpty(name))
                            toolCalls.Add(new ToolCall { id = Guid.NewGuid().ToString("N"), function = new FunctionCall { name = name, arguments = args } });
                    }
                    catch (Exception e)
                    {
                        Log.Warning(e, "inline tool_call parse failed: {json}", toolCall.Groups[1].Value);
                        n_failures += 1;
                    }
                }
                // Blocks are stripped only when at least one call was recovered; if every block
                // failed to parse, the text is kept as it was streamed.
                if (toolCalls.Count > 0)
                    visibleText = InlineToolCallRegex.Replace(visibleText, string.Empty).Trim();
            }

            // No tool calls -> we're done
            if (toolCalls.Count == 0) { yield return "\n"; yield break; }

            // Track the assistant message + tool results back into the request's conversation history
            // so the next round has the same context.
            request.messages.Add(new Message
            {
                role = "assistant",
                content = !string.IsNullOrEmpty(visibleText) ? [new TextContent { type = "text", text = visibleText }] : [],
                tool_calls = toolCalls,
            });
            foreach (var tc in toolCalls)
            {
                // invalid arguments: answer with an error observation instead of running the handler
                if (invalidIds.Contains(tc.id))
                {
                    // Each invalid call counts as a failure, so a model that keeps emitting broken
                    // arguments reaches failureCap.
                    var refusal = "{\"error\":\"invalid JSON arguments — retry the tool call with a single complete JSON object\"}";
                    n_failures += 1;
                    request.messages.Add(new Message
                    {
                        role = "tool",
                        tool_call_id = tc.id,
                        content = new List<Content>(1) { new TextContent { type = "text", text = refusal } },
                    });
                    continue;
                }

                string resultJson;
                try
                {
                    resultJson = await handler(new ToolInvocation(tc.id, tc.function.name, tc.function.arguments), token);
                    Log.Debug($"tool call: '{tc.id}', '{tc.function.name}', '{tc.function.arguments}'\n");
                    Log.Debug($"result: '{resultJson}'\n");
                }
                catch (OperationCanceledException) { throw; }
                catch (Exception e)
                {
                    Log.Warning(e, "tool handler '{name}' threw: {message}", tc.function.name, e.Message);
                    // The message is escaped by hand because the result is built as a JSON string
                    // literal.
                    resultJson = "{\"error\":\"" + Escape(e.Message) + "\"}";
                    n_failures += 1;
                }
                request.messages.Add(new Message
                {
                    role = "tool",
                    tool_call_id = tc.id,
                    content = new List<Content>(1) { new TextContent { type = "text", text = resultJson } },
                });
            }

            // stop once too many tool calls have failed
            if (n_failures >= failureCap)
            {
                Log.Warning("tool call failure cap {cap} reached, aborting tool loop", failureCap);
                yield break;
            }
            // A length-finished turn is token-budget truncation, not a model decision; further rounds
            // would not recover from it.
            if (roundFinish == "length")
            {
                Log.Warning("tool call response truncated (finish_reason=length), aborting tool loop");
                yield break;
            }
        }

        // Reached only when every round ended in tool calls; with maxRounds of 0 no request is
        // sent at all.
        Log.Warning("tool call max rounds {max} reached", maxRounds);
        yield return "\n";
    }

    /// <summary>
    /// A normalized snapshot of an accumulated response. Yielded from the inner
    /// stream so the outer client can forward chunks as they arrive instead of
    /// buffering the whole completion.
    /// </summary>
    private record StreamChunk(string? Text, List<ToolCallDelta>? ToolCallDeltas, string? FinishReason);

    private static readonly JsonSerializerOptions JsonOpts = new () { PropertyNameCaseInsensitive = true };
    private static readonly JsonSerializerOptions LogJsonOpts = new () { WriteIndented = false };

    /// <summary>Lenient JSON-object check: treat any of (whitespace-only / unparseable /
    /// non-object root) as invalid tool-call arguments.</summary>
    private static bool IsValidJsonObject(string? s)
    {
        // Whitespace-only is checked first because parsing it would throw anyway.
        if (string.IsNullOrWhiteSpace(s)) return false;
        try
        {
            using var doc = JsonDocument.Parse(s);
            return doc.RootElement.ValueKind == JsonValueKind.Object;
        }
        catch { return false; }
    }

    /// <summary>Escape backslash and double-quote and flatten newlines to spaces, so the text can be
    /// embedded in a JSON string literal without HTML-encoding anything else.</summary>
    private static string Escape(string s) => s
        .Replace("\\", "\\\\")
        .Replace("\"", "\\\"")
        .Replace("\n", " ")
        .Replace("\r", " ");

    private static readonly Regex InlineToolCallRegex =
        new (@"<tool_call>\s*(\{.*?\})\s*</tool_call>", RegexOptions.Singleline | RegexOptions.Compiled);

    /// <summary>
    /// Repair pass for tool-call args accumulated from streaming chunks. The accumulated string can
    /// carry garbage appended after the JSON object (e.g. a complete object followed by a stray `"` byte).
    /// Strategy: find the first `{` in the buffer, walk depth-balanced through `{`/`}` (skipping
    /// chars inside JSON string literals), and return the slice ending at the matching closing
    /// brace. If no `{` exists or the object never closes, return the original string.
    /// Empty input becomes an empty object.
    /// </summary>
    internal static string SanitizeArgsJson(string? args)
    {
        // Both null and empty input become an empty object, which then passes validation.
        if (string.IsNullOrEmpty(args)) return "{}";
        int start = args.IndexOf('{');
        // Input with no opening brace is returned as is rather than as an empty object, so it
        // later fails validation and is answered with an error.
        if (start < 0) return args;
        int depth = 0;
        bool inString = false, escaped = false;
        // Only braces outside string literals count toward depth, so a brace inside an argument
        // value does not end the object early. Example: `{"a":"}"}x` keeps 9 chars and drops the
        // trailing `x`.
        for (int i = start; i < args.Length; i++)
        {
            char c = args[i];
            // A backslash escapes exactly the next character, so `\"` inside a string does not
            // toggle inString.
            if (escaped) { escaped = false; continue; }
            if (c == '\\') { escaped = true; continue; }
            if (c == '"') { inString = !inString; continue; }
            if (inString) continue;
            if (c == '{') depth += 1;
            else if (c == '}') { depth -= 1; if (depth == 0) { string cleaned = args[start..(i+1)]; if (cleaned.Length != args.Length) Log.Debug("sanitized tool call args, dropped {dropped} trailing chars", args.Length - cleaned.Length); return cleaned; } }
        }
        // An object that never closes is returned unchanged; the validity check in the tool loop
        // then rejects it.
        return args;
    }
}
