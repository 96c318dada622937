namespace Obratia.Stanza.Authentication;

/// <summary>
/// Outcome of one preflight probe.
/// </summary>
public enum OpenIdConnectCheckStatus
{
    /// <summary>
    /// Ok, Warning, Failed or Skipped: the result of a single preflight probe.
    /// </summary>
    Ok,

    Warning,

    Failed,

    Skipped
}

/// <summary>
/// Paths Stanza owns for OpenID Connect sign-in and sign-out callbacks.
/// </summary>
public static class OpenIdConnectPaths
{
    /// <summary>
    /// The sign-in and sign-out callback paths must match the redirect URIs registered with the
    /// identity provider.
    /// </summary>
    public const string SignIn = "/signin-oidc";
    public const string SignOutCallback = "/signout-callback-oidc";
}
