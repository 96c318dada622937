using System;
using System.Threading;
using System.Threading.Tasks;

namespace Obratia.Llm;

public interface ILlmModel : IDisposable
{
    /// <summary>
    /// contextSize is optional, and null leaves the choice to the implementation.
    /// </summary>
    Task<ILlmChatSession> GetChatSession(string systemPrompt, CancellationToken token, int? contextSize = null);
    Task<int> GetTokenCount(string text, CancellationToken token);
    /// <summary>
    /// Unlike GetTokenCount, this is synchronous and takes no cancellation token.
    /// </summary>
    int EstimateTokens(string text);
    bool IsThinkingModel();
    int ParallelSlots { get; }

    /// <summary>
    /// Last diagnostic output lines from the backend process (e.g. fatal load errors).
    /// Optional; the default returns null.
    /// </summary>
    Task<string?> GetDiagnosticTailAsync(CancellationToken token) => Task.FromResult<string?>(null);
}
