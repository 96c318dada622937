/*
 * Wraps a Whisper transcription, with an optional text summarizer, as a pollable and cancellable
 * job. The constructor starts transcription on the thread pool. The summarizer runs its own task,
 * which this class reads through GetSummarizeTask to judge completion and errors. Progress, status
 * and download figures combine both. The final accessors wait on the transcription task before
 * reading results from the model or the summarizer.
 */
namespace AIRender;

public class TranscriptionJob : IJob
{
    public Guid Id { get; }
    private readonly WhisperModel _whisperModel;
    private readonly TextSummarizer? _textSummarizer;
    private readonly Configuration _configuration;
    public Task Task { get; private set; }
    public CancellationTokenSource CancellationTokenSource { get; }

    public TranscriptionJob(
        Guid id,
        WhisperModel whisperModel,
        TextSummarizer? textSummarizer,
        Configuration configuration,
        CancellationTokenSource cancellationTokenSource)
    {
        Id = id;
        _whisperModel = whisperModel ?? throw new ArgumentNullException(nameof(whisperModel));
        _textSummarizer = textSummarizer;
        _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        CancellationTokenSource = cancellationTokenSource ?? throw new ArgumentNullException(nameof(cancellationTokenSource));

        Task = Task.Run(() => _whisperModel.ExecuteWhisperProcess(cancellationTokenSource.Token));
    }

    /// <summary>
    /// The token is signalled first and the summarizer is drained afterwards; this method does not
    /// wait for the transcription task to finish.
    /// </summary>
    public async Task CancelAsync()
    {
        await CancellationTokenSource.CancelAsync();
        _textSummarizer?.Drain();
    }

    public async Task<JobProgress> GetProgressAsync()
    {
        int modelDownloadProgress = await _whisperModel.GetDownloadProgress();
        int progress = _whisperModel.GetProgress();
        int? summarizerDownloadProgress = _textSummarizer != null
            ? await _textSummarizer.GetDownloadProgress()
            : null;
        int? summarizationProgress = _textSummarizer?.GetProgress();
        double transcriptionRate = _whisperModel.GetTranscriptionRate();
        double? summarizationRate = _textSummarizer?.GetSummarizationRate();
        Task? summarizeTaskObj = _textSummarizer?.GetSummarizeTask();
        double duration = _whisperModel.GetDuration();
        // Reports the slower of the two downloads: model at 100 and summarizer at 40 gives 40.
        // With no summarizer, the null falls back to the model figure, so Math.Min returns that
        // figure unchanged.
        int modelDownload = Math.Min(modelDownloadProgress, summarizerDownloadProgress ?? modelDownloadProgress);

        int[] gpuDevices = _whisperModel.GpuDevices;

        // Completion needs transcription to have succeeded and the summarizer task, if any, not to
        // have faulted. Summarization progress is forced to 100 only when a summarizer exists, so
        // otherwise it stays null.
        if (Task.IsCompletedSuccessfully && summarizeTaskObj?.IsFaulted != true)
        {
            progress = 100;
            if (summarizationProgress.HasValue)
            {
                summarizationProgress = 100;
            }
            return new JobProgress(
                duration,
                progress,
                summarizationProgress,
                transcriptionRate,
                summarizationRate,
                JobStatuses.Completed,
                modelDownload,
                gpuDevices: gpuDevices
            );
        }
        else if (Task.IsFaulted || summarizeTaskObj?.IsFaulted == true)
        {
            // Both faults can be reported in one message, one line each, and a summarizer fault
            // fails the poll even when transcription succeeded.
            string errorMessage = string.Empty;
            if (Task.IsFaulted)
                errorMessage += $"Transcription exception: {Task.Exception.AggregateMessages()}\n";
            if (summarizeTaskObj?.IsFaulted == true)
                errorMessage += $"Summarizer exception: {summarizeTaskObj.Exception.AggregateMessages()}\n";
            throw new Exception(errorMessage);
        }
        else if (Task.IsCanceled)
        {
            return new JobProgress(
                duration,
                progress,
                summarizationProgress,
                transcriptionRate,
                summarizationRate,
                JobStatuses.Cancelled,
                modelDownload,
                gpuDevices: gpuDevices
            );
        }
        else if (progress == 0)
        {
            // Zero progress on a task that is neither finished nor cancelled is reported as
            // Starting rather than Running.
            return new JobProgress(
                duration,
                progress,
                summarizationProgress,
                transcriptionRate,
                summarizationRate,
                JobStatuses.Starting,
                modelDownload,
                gpuDevices: gpuDevices
            );
        }
        return new JobProgress(
            duration,
            progress,
            summarizationProgress,
            transcriptionRate,
            summarizationRate,
            JobStatuses.Running,
            modelDownload,
            gpuDevices: gpuDevices
        );
    }

    /// <summary>
    /// Returns partial results without waiting for the task, so it can be called while the job
    /// runs.
    /// </summary>
    public async Task<string> GetCurrentResultsAsync()
    {
        await Task.Yield();
        return _whisperModel.GetCurrentResults();
    }

    public async Task<object> GetFinalResultsAsync()
    {
        await Task;
        return _whisperModel.GetFinalResults();
    }

    public async Task<IReadOnlyList<SpeakerIdentity>> GetSpeakerIdentitiesAsync()
    {
        await Task;
        return _whisperModel.SpeakerIdentities;
    }

    /// <summary>
    /// The null check comes before the await, so a job without a summarizer fails at once. Only the
    /// transcription task is awaited, not the summarizer's own task.
    /// </summary>
    public async Task<IEnumerable<Summary>> GetFinalSummariesAsync()
    {
        if (_textSummarizer == null)
        {
            throw new InvalidOperationException("Text summarizer is not initialized for this job.");
        }
        await Task;
        return _textSummarizer.GetFinalSummariesList();
    }

    /// <summary>
    /// A transcription fault takes precedence; a summarizer fault is returned only when
    /// transcription itself did not fault.
    /// </summary>
    public Exception GetLastError()
    {
        if (Task.IsFaulted)
        {
            return Task.Exception!;
        }
        if (_textSummarizer?.GetSummarizeTask()?.IsFaulted == true)
        {
            return _textSummarizer.GetSummarizeTask().Exception!;
        }
        return null;
    }

    public bool IsTextSummarizerInitialized()
    {
        return _textSummarizer != null;
    }
}
