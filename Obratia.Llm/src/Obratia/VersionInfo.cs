using System.Reflection;
using System.Runtime.InteropServices;

namespace Obratia;

/// <summary>The suite's version and the platform a program runs on, as the programs log and report them.</summary>
public static class VersionInfo
{
    public static string Version { get; } =
        typeof(VersionInfo).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion
        ?? typeof(VersionInfo).Assembly.GetName().Version?.ToString() ?? "0.0.0";

    public static string Platform => RuntimeInformation.RuntimeIdentifier;
}
