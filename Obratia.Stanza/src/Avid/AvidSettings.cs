using Obratia.Soa.Resource.Bridge.Interplay;

namespace Obratia.Stanza.Avid;

/// <summary>
/// Configuration settings for Avid connections.
/// </summary>
public class AvidSettings
{
    /// <summary>
    /// Each entry holds the connection details for one asset server.
    /// </summary>
    public IEnumerable<AvidCredentials> Servers { get; set; }

    /// <summary>
    /// Empty constructor for JSON serialization.
    /// </summary>
    public AvidSettings() { }
}

/// <summary>
/// One server's login, address and refresh settings, bound from configuration.
/// </summary>
public class AvidCredentials
{
    public string ServerId { get; set; }

    public string InterplayAddress { get; set; }
    public int InterplayPort { get; set; }
    public string UserName { get; set; }
    public string Password { get; set; }
    public string Workgroup { get; set; }
    public string MobId { get; set; }
    /// <summary>
    /// The unit of this interval is set wherever it is consumed.
    /// </summary>
    public int UpdateInterval { get; set; }

    public LocatorColor Color { get; set; }

    /// <summary>
    /// Empty constructor for JSON serialization.
    /// </summary>
    public AvidCredentials() { }
}
