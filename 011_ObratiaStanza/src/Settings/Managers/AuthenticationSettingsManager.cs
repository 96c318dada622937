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
    /// An empty client secret keeps the stored one, so the settings are checked with it in place.
    /// </summary>
    public Result UpdateOpenIdConnect(OpenIdConnectSettings settings)
    {
        var candidate = settings with
        {
            ClientSecret = string.IsNullOrEmpty(settings.ClientSecret) ? GetOpenIdConnect()?.ClientSecret : settings.ClientSecret
        };
        var problem = OpenIdConnectSettingsValidation.Problem(candidate);
        if (problem != null)
        {
            return new InvalidCommand(problem);
        }

        return new SuccessWithPayload<OpenIdConnectSettings>(settingsWriter.UpdateOpenIdConnect(settings));
    }
}
