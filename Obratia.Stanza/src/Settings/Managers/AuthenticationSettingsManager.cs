using Obratia.Stanza.AppSettings;
using Obratia.Stanza.Authentication;

namespace Obratia.Stanza.Settings.Managers;

/// <summary>
/// Writes the authentication mode and the OpenID Connect configuration to the settings file; both
/// take effect after a restart.
/// </summary>
public class AuthenticationSettingsManager(IStanzaSettingsWriter settingsWriter) : IAuthenticationSettingsManager
{
    public Result UpdateAuthentication(AuthenticationType type)
    {
        return new SuccessWithPayload<AuthenticationSettings>(settingsWriter.UpdateAuthentication(type));
    }

    public AuthenticationType GetAuthenticationType() => settingsWriter.GetAuthenticationType();

    public OpenIdConnectSettings GetOpenIdConnect() => settingsWriter.GetOpenIdConnect();

    /// <summary>
    /// Saved as given, complete or not: a restart is only asked for once the settings are complete.
    /// </summary>
    public Result UpdateOpenIdConnect(OpenIdConnectSettings settings)
    {
        return new SuccessWithPayload<OpenIdConnectSettings>(settingsWriter.UpdateOpenIdConnect(settings) with { ClientSecret = null });
    }
}
