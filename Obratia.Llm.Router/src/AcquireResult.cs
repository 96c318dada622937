namespace Obratia.Llm.Router;

/// <summary>
/// What the caller gets back from acquire: the instance id, the GPUs the instance was placed on,
/// and the instance URL to send this job's requests to.
/// </summary>
public sealed record AcquireResult(string InstanceId, int[] GpuDevices, string InstanceUrl);
