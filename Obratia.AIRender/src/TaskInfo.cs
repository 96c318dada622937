/// <summary>
/// Record pairing a task's identifier and type text with its status.
/// </summary>
public record TaskInfo(
    Guid id, string taskType, JobStatuses status);
