/*
 * JSON error body with one message, returned by the router's endpoints.
 */
namespace Obratia.Llm.Router;

public sealed class ErrorResponse
{
	public string Error { get; set; } = string.Empty;

	public ErrorResponse()
	{
	}

	public ErrorResponse(string error)
	{
		Error = error;
	}
}
