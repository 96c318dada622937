/*
 * Response body for /acquire: instance id, GPU devices and URL.
 */
namespace Obratia.Llm.Router;

public sealed class AcquireResponse
{
	public string InstanceId { get; set; } = string.Empty;

	public int[] GpuDevices { get; set; } = [];

	public string InstanceUrl { get; set; } = string.Empty;
}
