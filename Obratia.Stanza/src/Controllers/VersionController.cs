/*
 * Serves GET on the version route, returning the entry assembly's informational version and the
 * runtime identifier the process runs under.
 */
using System.Reflection;
using System.Runtime.InteropServices;

using Microsoft.AspNetCore.Mvc;

namespace Obratia.Stanza.Controllers;

public class VersionDto
{
    public string Version { get; set; }

    public string Platform { get; set; }
}

[Route("version")]
public class VersionController : Controller
{
    [HttpGet]
    public VersionDto GetVersion()
    {
        // Taken from the entry assembly, so the host application's version is reported.
        var version = Assembly
                      .GetEntryAssembly()
                      .GetCustomAttribute<AssemblyInformationalVersionAttribute>()
                      .InformationalVersion;

        return new()
        {
            Version  = version,
            Platform = RuntimeInformation.RuntimeIdentifier
        };
    }
}
