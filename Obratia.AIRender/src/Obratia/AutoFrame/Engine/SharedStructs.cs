namespace Obratia.AutoFrame.Engine;

public interface IJob
{
    Guid Id { get; }
    Task Task { get; }
    /// <summary>
    /// Exposed so callers can cancel the running task directly as well as through CancelAsync.
    /// </summary>
    CancellationTokenSource CancellationTokenSource { get; }

    Task CancelAsync();
    Task<JobProgress> GetProgressAsync();

    /// <summary>
    ///     Retrieve the results of a job on completion
    /// </summary>
    Task<object> GetFinalResultsAsync();

    /// <summary>
    ///     Retrieve the most recent error
    /// </summary>
    Exception GetLastError();
}

public interface IIntervalSource
{
    /// <summary>
    /// Returns the content interval covering the given sample time in seconds.
    /// </summary>
    ContentInterval FindInterval(double sampleTimeS, CancellationToken token);
}
