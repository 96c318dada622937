using System.Collections.Generic;

namespace Obratia.Stanza.AppSettingsMigrator.V2_4_0;

/// <summary>
/// The ForwardedHeaders section added at version 2.4_0: honoured from one proxy hop.
/// </summary>
public class ForwardedHeadersSettings
{
    public bool Enabled { get; set; }
    public List<string> KnownProxies { get; set; }
    public List<string> KnownNetworks { get; set; }
    public int ForwardLimit { get; set; }
    public bool UseForwardedHost { get; set; }

    public static ForwardedHeadersSettings Default() => new()
    {
        Enabled = true,
        KnownProxies = new(),
        KnownNetworks = new(),
        ForwardLimit = 1,
        UseForwardedHost = true
    };
}
