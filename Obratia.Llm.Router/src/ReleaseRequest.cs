/*
 * Request body for /release; an empty JobId gets a 400 response.
 */
namespace Obratia.Llm.Router;

public sealed class ReleaseRequest
{
	public string JobId { get; set; } = string.Empty;
}
