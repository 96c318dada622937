/*
 * Runs one frame-embedding pass of a LogoDetector as a job that callers can poll, cancel and
 * await. The constructor starts the work at once, choosing the chunked or whole process from the
 * configured embedding mode. It also adds a continuation that disposes the detector however the
 * task ends. GetProgressAsync maps the task state to a JobProgress, reading the percentage and
 * warning from the detector while it runs. GetFinalResultsAsync and GetLastError both read the
 * same stored task.
 */
using Serilog;

namespace AIRender;

public class FrameEmbeddingJob : IJob
{
    public Guid Id { get; }
    public Task Task { get; private set; }
    public CancellationTokenSource CancellationTokenSource { get; }
    private readonly LogoDetector _logoDetector;
    private readonly VisionConfiguration _visionConfiguration;

    public FrameEmbeddingJob(
        Guid id,
        LogoDetector logoDetector,
        VisionConfiguration visionConfiguration,
        CancellationTokenSource cancellationTokenSource)
    {
        Id = id;
        _logoDetector = logoDetector ?? throw new ArgumentNullException(nameof(logoDetector));
        _visionConfiguration = visionConfiguration ?? throw new ArgumentNullException(nameof(visionConfiguration));
        CancellationTokenSource = cancellationTokenSource ?? throw new ArgumentNullException(nameof(cancellationTokenSource));
        // The mode match ignores case, so "Chunk" or "CHUNK" selects the chunked process; any
        // other value, including null, falls to the whole-video process.
        var task = string.Equals(visionConfiguration.embeddingMode, "chunk", StringComparison.OrdinalIgnoreCase)
            ? _logoDetector.ExecuteChunkEmbeddingsProcess(visionConfiguration, cancellationTokenSource.Token)
            : _logoDetector.ExecuteEmbeddingsProcess(visionConfiguration, cancellationTokenSource.Token);
        // The continuation runs on success, fault or cancel alike, and a dispose failure is only
        // logged, so it never changes the outcome callers see through Task.
        task.ContinueWith(
            _ =>
            {
                try
                {
                    _logoDetector.Dispose();
                }
                catch (Exception ex)
                {
                    Log.Warning(ex, "FrameEmbeddingJob: embedder dispose failed");
                }
            });
        Task = task;
    }

    public Task CancelAsync()
    {
        return CancellationTokenSource.CancelAsync();
    }

    /// <summary>
    /// Duration is always reported as 0 and model-download progress as 100. A faulted task rethrows
    /// its AggregateException from this call instead of returning a status, and a cancelled one
    /// reports no detector warning.
    /// </summary>
    public async Task<JobProgress> GetProgressAsync()
    {
        await Task.Yield();

        int[] gpuDevices = _logoDetector.GpuDevices;
        double duration = 0d;

        if (Task.IsCompletedSuccessfully)
        {
            return new JobProgress(
                duration,
                100,
                null,
                0,
                null,
                JobStatuses.Completed,
                100,
                _logoDetector.LastWarning,
                gpuDevices);
        }

        if (Task.IsFaulted)
        {
            throw Task.Exception ?? new Exception("Frame embedding task faulted");
        }

        if (Task.IsCanceled)
        {
            return new JobProgress(
                duration,
                0,
                null,
                0,
                null,
                JobStatuses.Cancelled,
                100,
                null,
                gpuDevices);
        }

        int progress = _logoDetector.GetProgress();
        return new JobProgress(
            duration,
            progress,
            null,
            0,
            null,
            JobStatuses.Running,
            100,
            _logoDetector.LastWarning,
            gpuDevices);
    }

    public async Task<object> GetFinalResultsAsync()
    {
        await Task;
        return new { success = true, message = "Frame embeddings generated successfully" };
    }

    public Exception GetLastError()
    {
        if (Task.IsFaulted)
        {
            return Task.Exception!;
        }
        return null;
    }
}
