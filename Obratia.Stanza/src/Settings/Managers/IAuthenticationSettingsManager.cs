/*
 * Reads and updates the authentication type and the OpenID Connect settings, with each update
 * returning a Result.
 */
using Obratia.Stanza.Authentication;

namespace Obratia.Stanza.Settings.Managers;

public interface IAuthenticationSettingsManager
{
    Result UpdateAuthentication(AuthenticationType type);

    AuthenticationType GetAuthenticationType();

    OpenIdConnectSettings GetOpenIdConnect();
    Result UpdateOpenIdConnect(OpenIdConnectSettings settings);
}
