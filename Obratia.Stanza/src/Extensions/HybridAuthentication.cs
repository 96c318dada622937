namespace Obratia.Stanza.Extensions;

/// <summary>
/// Names of the authentication schemes Startup registers, for attributes that accept more than one kind
/// of credential.
/// </summary>
public static class HybridAuthentication
{
    /// <summary>
    /// The policy scheme that forwards a bearer API token, a bearer JWT or the sign-in cookie to its own
    /// handler.
    /// </summary>
    public const string SessionToken = "JWT_OR_COOKIE";
}
