/*
 * Runs an AutoFrame reframe as a pollable, cancellable job. The constructor builds the AutoFrame
 * from the reframe configuration and starts Reframe on the thread pool at once, so the job is
 * already running when construction returns. Polling reads download progress, progress, rate, GPU
 * devices and duration from the AutoFrame. The final result carries no data beyond signalling that
 * the task ended.
 */
namespace AIRender;

public class VideoReframeJob : IJob
{
    public Guid Id { get; }
    public Task Task { get; private set; }
    public CancellationTokenSource CancellationTokenSource { get; }
    private readonly ReframeConfiguration _reframeConfiguration;
    private readonly Obratia.AutoFrame.AutoFrame _autoFrame;

    public VideoReframeJob(
        Guid id,
        ReframeConfiguration reframeConfiguration,
        CancellationTokenSource cancellationTokenSource)
    {
        Id = id;
        _reframeConfiguration = reframeConfiguration ?? throw new ArgumentNullException(nameof(reframeConfiguration));
        CancellationTokenSource = cancellationTokenSource ?? throw new ArgumentNullException(nameof(cancellationTokenSource));

        _autoFrame = new Obratia.AutoFrame.AutoFrame(_reframeConfiguration);
        Task = Task.Run(() => _autoFrame.Reframe(CancellationTokenSource.Token));
    }

    /// <summary>
    /// Only signals the token that Reframe receives; it does not wait for the task to stop.
    /// </summary>
    public Task CancelAsync()
    {
        return CancellationTokenSource.CancelAsync();
    }

    /// <summary>
    /// All metrics are read before the state checks, so every status carries live values. Success
    /// forces progress to 100, a fault rethrows the task's AggregateException, and zero progress on
    /// a live task is reported as Starting.
    /// </summary>
    public async Task<JobProgress> GetProgressAsync()
    {
        int modelDownloadProgress = _autoFrame.GetModelDownloadProgress();
        int progress = _autoFrame.GetProgress();
        double processingRate = _autoFrame.GetProcessingRate();
        int[] gpuDevices = _autoFrame.GpuDevices;
        double duration = _autoFrame.GetDuration();

        if (Task.IsCompletedSuccessfully)
        {
            progress = 100;
            return new JobProgress(
                duration,
                progress,
                null, // No secondary progress for reframe job
                processingRate,
                null, // No secondary rate for reframe job
                JobStatuses.Completed,
                modelDownloadProgress,
                gpuDevices: gpuDevices);
        }
        else if (Task.IsFaulted)
        {
            throw Task.Exception ?? new Exception("Video reframe task faulted");
        }
        else if (Task.IsCanceled)
        {
            return new JobProgress(
                duration,
                progress,
                null,
                processingRate,
                null,
                JobStatuses.Cancelled,
                modelDownloadProgress,
                gpuDevices: gpuDevices);
        }
        else if (progress == 0)
        {
            return new JobProgress(
                duration,
                progress,
                null,
                processingRate,
                null,
                JobStatuses.Starting,
                modelDownloadProgress,
                gpuDevices: gpuDevices);
        }
        return new JobProgress(
            duration,
            progress,
            null,
            processingRate,
            null,
            JobStatuses.Running,
            modelDownloadProgress,
            gpuDevices: gpuDevices);
    }

    /// <summary>
    /// Awaiting rethrows a fault or cancellation, so an empty string is returned only after a
    /// successful reframe.
    /// </summary>
    public async Task<object> GetFinalResultsAsync()
    {
        await Task;

        return string.Empty ?? throw new Exception("no reframe results available");
    }

    /// <summary>
    /// Running, successful and cancelled jobs all give null; only a fault yields the exception.
    /// </summary>
    public Exception GetLastError()
    {
        if (Task.IsFaulted)
        {
            return Task.Exception!;
        }
        return null;
    }
}
