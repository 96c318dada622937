namespace Obratia.Stanza.Certificates;

/// <summary>
/// Verdict on the HTTPS server certificate Stanza is serving.
/// </summary>
public enum CertificateHealth
{
    /// <summary>
    /// Usable is the only verdict that needs no action.
    /// </summary>
    Usable,

    Missing,

    Expired,

    WrongHostNames,

    NotOurs
}
