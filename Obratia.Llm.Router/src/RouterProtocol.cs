namespace Obratia.Llm.Router;

/// <summary>
///   Single source for the router's wire constants, so all parts of the router name the same headers.
/// </summary>
public static class RouterProtocol
{
  /// <summary>The job-correlation header.</summary>
  public const string JobHeader = "X-Zoidberg-Job";
}
