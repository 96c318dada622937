using Serilog;

namespace Obratia.Llm;

/// <summary>
/// Failure diagnostics of the model's backend process.
/// </summary>
public static class LlmDiagnostics
{
    /// <summary>
    /// Logs the last output lines of the model's backend (its load and runtime errors) next to the
    /// failure of <paramref name="caller"/>, so the log shows why the backend failed. Never throws.
    /// </summary>
    public static async Task LogChildTailAsync(ILlmModel? model, string caller, Exception failure)
    {
        if (model == null) return;
        try
        {
            using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(5));
            var tail = await model.GetDiagnosticTailAsync(cts.Token);
            if (!string.IsNullOrEmpty(tail))
                Log.Error("{caller} failed ({message}); model backend output:\n{tail}", caller, failure.Message, tail);
        }
        catch (Exception e)
        {
            Log.Debug("{caller}: model backend output unavailable: {message}", caller, e.Message);
        }
    }
}
