namespace Obratia.Stanza.Authentication;

/// <summary>
///     Custom claim type names Stanza writes into the produced ClaimsPrincipal.
/// </summary>
public static class StanzaClaims
{
    /// <summary>
    ///     Individual <see cref="ActionType" /> name attached once per granted permission.
    /// </summary>
    public const string Permission = "stanza:permission";

    /// <summary>
    ///     User role name attached at most once.
    /// </summary>
    public const string Role = "stanza:role";

    /// <summary>
    ///     Identity.AuthenticationType for identities Stanza creates.
    /// </summary>
    public const string IdentityAuthenticationType = "Stanza";
}
