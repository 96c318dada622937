using Microsoft.AspNetCore.Http;

namespace Obratia.Stanza.Authentication;

/// <summary>
/// Grants or refuses access under the configured AuthenticationType; there are separate entry
/// points for login and password, and for a principal that has already been validated.
/// </summary>
public interface IUserAuthenticator
{
    AuthenticationType Authentication { get; }

    /// <summary>
    /// Checks one ActionType flag for the current caller.
    /// </summary>
    bool CanPerformAction(ActionType actionType);

    AuthenticationResult Authenticate(string login, string password);

    /// <summary>
    ///     Authenticates a request whose <see cref="System.Security.Claims.ClaimsPrincipal"/> has already been
    ///     validated externally (for example, by the OpenID Connect bearer handler). The principal must carry
    ///     the permission claims Stanza expects (see <see cref="StanzaClaims" />).
    /// </summary>
    /// <param name="claimsPrincipal">Pre-validated claims principal.</param>
    /// <returns>Authentication result, or an unauthenticated result if the principal is missing required claims.</returns>
    AuthenticationResult Authenticate(System.Security.Claims.ClaimsPrincipal claimsPrincipal);

    bool BuiltInUserExists(string login);

    /// <summary>
    /// Lets a sign-in flow require a new password before the user carries on.
    /// </summary>
    bool RequiresPasswordChange(string login);

    bool IsRequestFromLocalHost(HttpContext context);

    /// <summary>
    /// License administration is decided per request, with the HttpContext passed in.
    /// </summary>
    bool CanAdministerLicense(HttpContext context);
}
