/*
 * Holds a version string and a platform string, both required when the object is initialized.
 */
namespace AIRender.WebServerHostedService;

#pragma warning disable CS8618 
public class VersionDto
{
  public required string Version { get; set; }
  public required string Platform { get; set; }
}
#pragma warning restore CS8618 
