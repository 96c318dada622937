/*
 * Runs VideoSummarizer.ExecuteVideoProcess over the vision configuration as a pollable,
 * cancellable job started in the constructor. GetProgressAsync awaits the summarizer's download
 * progress, then reads its progress, rate, GPU devices and duration. It maps the task state to a
 * JobProgress with no second phase. Once the task ends, GetFinalResultsAsync returns the
 * VisionResult the summarizer filled in during processing.
 */
namespace AIRender;

public class VideoSummarizationJob : IJob
{
    public Guid Id { get; }
    public Task Task { get; private set; }
    public CancellationTokenSource CancellationTokenSource { get; }
    private readonly VideoSummarizer _videoSummarizer;
    private readonly VisionConfiguration _visionConfiguration;

    public VideoSummarizationJob(
        Guid id,
        VideoSummarizer videoSummarizer,
        VisionConfiguration visionConfiguration,
        CancellationTokenSource cancellationTokenSource)
    {
        Id = id;
        _videoSummarizer = videoSummarizer ?? throw new ArgumentNullException(nameof(videoSummarizer));
        _visionConfiguration = visionConfiguration ?? throw new ArgumentNullException(nameof(visionConfiguration));
        CancellationTokenSource = cancellationTokenSource ?? throw new ArgumentNullException(nameof(cancellationTokenSource));

        // Work starts on the thread pool immediately, so progress can be polled right after
        // construction.
        Task = Task.Run(() => _videoSummarizer.ExecuteVideoProcess(visionConfiguration, cancellationTokenSource.Token));
    }

    public Task CancelAsync()
    {
        return CancellationTokenSource.CancelAsync();
    }

    public async Task<JobProgress> GetProgressAsync()
    {
        int modelDownloadProgress = await _videoSummarizer.GetDownloadProgress();
        int progress = _videoSummarizer.GetProgress();
        double processingRate = _videoSummarizer.GetProcessingRate();
        int[] gpuDevices = _videoSummarizer.GpuDevices;
        double duration = _videoSummarizer.GetDuration();

        // The checks run in order: success, then fault, then cancel, then zero progress as
        // Starting. A faulted task throws from the poll rather than returning a status, and
        // success reports 100 whatever the summarizer last said.
        if (Task.IsCompletedSuccessfully)
        {
            progress = 100;
            return new JobProgress(
                duration,
                progress,
                null, // No secondary progress for video job
                processingRate,
                null, // No secondary rate for video job
                JobStatuses.Completed,
                modelDownloadProgress,
                gpuDevices: gpuDevices);
        }
        else if (Task.IsFaulted)
        {
            throw Task.Exception ?? new Exception("Video summarization task faulted");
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

    public async Task<object> GetFinalResultsAsync()
    {
        // A fault or cancellation rethrows here; after success, a null VisionResult is turned into
        // an exception.
        await Task;

        // Return the VisionResult object created during processing
        return _videoSummarizer.VisionResult ?? throw new Exception("no vision results available");
    }

    /// <summary>
    /// Cancelled jobs return null, as do running and successful ones.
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
