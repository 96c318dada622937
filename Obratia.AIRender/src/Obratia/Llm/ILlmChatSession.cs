using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Obratia.Llm;

/// <summary>
/// Sessions come from ILlmModel.GetChatSession and are disposed by whoever holds them.
/// </summary>
public interface ILlmChatSession : IDisposable
{
    /// <summary>
    /// Every completion method streams its output as an async sequence of strings and stops on the
    /// given token.
    /// </summary>
    IAsyncEnumerable<string> CompletionWithImages(string prompt, string[] imagePaths,
        CancellationToken token);

    IAsyncEnumerable<string> ChatCompletion(ChatCompletionRequest request, CancellationToken token);

    /// <summary>
    /// Chat completion with tool calls: tool invocations are dispatched through
    /// <paramref name="handler"/>, bounded by <paramref name="maxRounds"/> and
    /// <paramref name="failureCap"/>.
    /// </summary>
    IAsyncEnumerable<string> ChatCompletionWithTools(ChatCompletionRequest request,
        Func<ToolInvocation, CancellationToken, Task<string>> handler,
        int maxRounds, int failureCap, CancellationToken token);

    /// <summary>
    /// Redirects the session's conversation log to a specific file. Sessions
    /// without such logging ignore the call (default no-op).
    /// </summary>
    void SetChatLogFile(string path) { }
}
