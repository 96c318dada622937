using System.Security.Claims;

namespace Obratia.Stanza.Authentication;

/// <summary>
///     Resolves permission information for a principal. Permissions are read directly from claims on the incoming
///     principal (set by the active authenticator from the underlying identity). This keeps authentication sources
///     decoupled from Stanza's user model.
/// </summary>
public interface IStanzaPermissionResolver
{
    /// <summary>
    ///     Permission set derived from the current <see cref="System.Security.Claims.ClaimsPrincipal"/>.
    /// </summary>
    StanzaPermissionSet Current { get; }

    /// <summary>
    ///     Permission set derived from the supplied principal's claims.
    /// </summary>
    StanzaPermissionSet For(ClaimsPrincipal principal);
}
