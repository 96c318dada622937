/*
 * Request body for /heartbeat; an empty JobId gets a 400 response.
 */
namespace Obratia.Llm.Router;

public sealed class HeartbeatRequest
{
	public string JobId { get; set; } = string.Empty;
}
