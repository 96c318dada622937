namespace Obratia.Stanza.Authentication
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using Microsoft.AspNetCore.Http;

    /// <summary>
    /// The addresses a Keycloak client needs to send the browser back to Stanza,
    /// worked out from the address a request arrived at.
    /// </summary>
    public sealed class KeycloakClientUrls
    {
        /// <summary>The root address of Stanza.</summary>
        public string? RootUrl { get; init; }

        /// <summary>The address the provider returns a sign-in to.</summary>
        public string? RedirectUri { get; init; }

        /// <summary>The address the provider returns a sign-out to.</summary>
        public string? PostLogoutRedirectUri { get; init; }

        /// <summary>The origin the provider should allow.</summary>
        public string? WebOrigin { get; init; }

        /// <summary>The sign-in callback path.</summary>
        public string RelativeRedirectUri => "/signin-oidc";

        /// <summary>The sign-out callback path.</summary>
        public string RelativePostLogoutRedirectUri => "/signout-callback-oidc";

        /// <summary>Whether the addresses can be used as they are.</summary>
        public bool Usable => Warnings.Count == 0;

        /// <summary>Why the addresses should not be used as they are.</summary>
        public IReadOnlyList<string> Warnings { get; init; } = Array.Empty<string>();

        /// <summary>
        /// Works out the addresses from a request's scheme and host.
        /// </summary>
        public static KeycloakClientUrls For(string? scheme, string? host)
        {
            List<string> warnings = new List<string>();

            // With no host no address can be built, so only a warning comes back and Usable is
            // false.
            if (string.IsNullOrWhiteSpace(host))
            {
                return new KeycloakClientUrls
                {
                    Warnings = new[] { "Stanza could not work out what address you reached it on." },
                };
            }

            if (!string.Equals(scheme, Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase))
            {
                warnings.Add("This request arrived over HTTP. OpenID Connect sign-in requires HTTPS — the cookies the flow uses are Secure — so this is not an address to check.");
            }

            if (IsLoopback(host))
            {
                warnings.Add("This request arrived at '" + host + "'. That address means this machine, so it is useless to anybody else's browser and useless to Keycloak.");
            }

            string root = (scheme + "://" + host).TrimEnd('/');

            return new KeycloakClientUrls
            {
                RootUrl = root,
                RedirectUri = root + "/signin-oidc",
                PostLogoutRedirectUri = root + "/signout-callback-oidc",
                WebOrigin = root,
                Warnings = warnings,
            };
        }

        private static bool IsLoopback(string host)
        {
            // HostString strips the port and IPv6 brackets, so "[::1]:5000" is tested as ::1.
            string name = new HostString(host).Host;
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }

            // Only "localhost" and literal loopback IPs are caught; any other name resolving to
            // this machine is not.
            return string.Equals(name, "localhost", StringComparison.OrdinalIgnoreCase)
                || (IPAddress.TryParse(name, out IPAddress? address) && IPAddress.IsLoopback(address));
        }
    }
}
