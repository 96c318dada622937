/*
 * Checks OpenID Connect settings in a fixed order and reports the first problem as a sentence, or
 * null when there is none. IsComplete is the yes-or-no form, used by RestartRequiredState.
 */
using System;

namespace Obratia.Stanza.Settings
{
    public static class OpenIdConnectSettingsValidation
    {
        public static bool IsComplete(OpenIdConnectSettings settings) => Problem(settings) == null;

        // Whether these settings are usable to start Stanza with the OpenID Connect provider
        // selected — null if they are, otherwise a sentence naming what is wrong
        public static string? Problem(OpenIdConnectSettings settings)
        {
            if (settings is null || string.IsNullOrWhiteSpace(settings.Authority))
            {
                return "Authentication is set to OpenID Connect, but no Authority is configured — Stanza has no identity provider to send anyone to.";
            }
            // The Authority is trimmed only for parsing; the message shows it as it was entered.
            if (!Uri.TryCreate(settings.Authority.Trim(), UriKind.Absolute, out var authority) || (authority.Scheme != Uri.UriSchemeHttp && authority.Scheme != Uri.UriSchemeHttps))
            {
                return $"The OpenID Connect Authority '{settings.Authority}' is not an http or https URL. It must be the full realm URL, for example https://keycloak.example.com:8443/realms/stanza";
            }
            // Client ID and secret are checked together, so one message names both gaps, e.g. "no
            // Client ID and no client secret".
            var missing = new System.Collections.Generic.List<string>();
            if (string.IsNullOrWhiteSpace(settings.ClientId)) { missing.Add("no Client ID"); }
            if (string.IsNullOrWhiteSpace(settings.ClientSecret)) { missing.Add("no client secret"); }
            if (missing.Count > 0)
            {
                return "The OpenID Connect configuration is incomplete: " + string.Join(" and ", missing) + ". Both come from the client you created for Stanza in your identity provider.";
            }
            // This check runs last, so an http Authority passes when RequireHttpsMetadata is
            // false.
            if (authority.Scheme == Uri.UriSchemeHttp && settings.RequireHttpsMetadata)
            {
                return "The OpenID Connect Authority is a plain HTTP address while HTTPS is required for the identity provider, so Stanza will refuse it. Use an https Authority.";
            }
            return null;
        }
    }
}
