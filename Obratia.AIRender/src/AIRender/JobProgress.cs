/*
 * Carries one polled snapshot of a job's state: duration, percentages, rates, status, warning and
 * GPU devices. The jobs here fill Progress from 0 to 100 and leave the summarization fields null
 * when they have no second phase.
 */
namespace AIRender;

public class JobProgress
{
    public double Duration { get; set; }
    public int Progress { get; set; }
    public int? SummarizationProgress { get; set; }
    public double TranscriptionRate { get; set; }
    public double? SummarizationRate { get; set; }
    public JobStatuses Status { get; set; }
    public int ModelDownloadProgress { get; set; }

    public string Warning { get; set; }

    public int[] GpuDevices { get; set; }

    /// <summary>
    /// Warning and gpuDevices default to null, so callers name only the ones they have.
    /// </summary>
    public JobProgress(
        double duration,
        int progress,
        int? summarizationProgress,
        double transcriptionRate,
        double? summarizationRate,
        JobStatuses status,
        int modelDownloadProgress,
        string warning = null,
        int[] gpuDevices = null)
    {
        Duration = duration;
        Progress = progress;
        SummarizationProgress = summarizationProgress;
        TranscriptionRate = transcriptionRate;
        SummarizationRate = summarizationRate;
        Status = status;
        ModelDownloadProgress = modelDownloadProgress;
        Warning = warning;
        GpuDevices = gpuDevices;
    }
}
