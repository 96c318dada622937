using System.Linq;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;

using Obratia.Stanza.Settings;

namespace Obratia.Stanza.Authentication
{
    /// <summary>
    /// A stamp for the authentication configuration in force when a token was issued.
    ///
    /// Stamping each session with the configuration that issued it lets the host refuse
    /// a session once the configuration under the server no longer matches.
    ///
    /// The stamp is a one-way digest of the settings on the server plus the per-install
    /// signing secret rather than the raw values, so the wire format never discloses the
    /// provider's ClientId or authority.
    /// </summary>
    public sealed class AuthenticationEpoch
    {
        public const string ModeClaimType = "stanza:auth-mode";
        public const string EpochClaimType = "stanza:auth-epoch";

        private AuthenticationEpoch(AuthenticationType mode, string value)
        {
            Mode = mode;
            Value = value;
        }

        public AuthenticationType Mode { get; }
        public string Value { get; }

        /// Derived from the mode and, under OpenID Connect, the authority and client id.
        public static AuthenticationEpoch For(AuthenticationType mode, OpenIdConnectSettings openIdConnect, string installSecret)
        {
            // Any mode other than OpenID Connect hashes an empty registration, so those epochs
            // change only when the mode or the install secret changes.
            var registration = mode == AuthenticationType.OpenIdConnect
                ? Normalized(openIdConnect?.Authority) + "|" + Normalized(openIdConnect?.ClientId)
                : string.Empty;

            // The mode goes into the digest as well, so switching mode with identical provider
            // settings still yields a new epoch.
            return new AuthenticationEpoch(mode, Digest(mode + "|" + registration, installSecret));
        }

        /// <summary>
        /// A null identity is skipped and nothing is stamped on it.
        /// </summary>
        public void Stamp(ClaimsIdentity identity)
        {
            if (identity == null)
            {
                return;
            }
            identity.AddClaim(new Claim(ModeClaimType, Mode.ToString()));
            identity.AddClaim(new Claim(EpochClaimType, Value));
        }

        /// Returns null when the stamp on this principal matches the running
        /// configuration. Otherwise it names the reason, which is what the host reports
        /// when it refuses the session.
        public string Reject(ClaimsPrincipal principal)
        {
            // Only the first epoch claim across all identities is read, and a principal with no
            // epoch claim counts as having no stamp.
            var stamped = principal?.Identities
                .SelectMany(identity => identity.FindAll(EpochClaimType))
                .Select(claim => claim.Value)
                .FirstOrDefault();

            if (stamped == null)
            {
                return "it was issued before Stanza began binding sessions to the authentication configuration, " +
                       "so there is no way to tell which configuration issued it";
            }

            // Ordinal comparison, because the value is lowercase hex produced by Digest.
            if (string.Equals(stamped, Value, System.StringComparison.Ordinal))
            {
                return null;
            }

            var stampedMode = principal.Identities
                .SelectMany(identity => identity.FindAll(ModeClaimType))
                .Select(claim => claim.Value)
                .FirstOrDefault();

            // When the mode claim is missing or still matches, the change lies in the provider
            // settings or the secret, and both digests go into the message.
            if (stampedMode == null || string.Equals(stampedMode, Mode.ToString(), System.StringComparison.Ordinal))
            {
                return "the authentication settings have changed since it was issued " +
                       $"(session {stamped}, server {Value})";
            }

            return $"it was issued while authentication was {stampedMode} and this server is now running {Mode}";
        }

        private static string Digest(string inputs, string installSecret)
        {
            // With no install secret the class name becomes the key, so the digest then depends
            // only on the settings.
            byte[] key = string.IsNullOrEmpty(installSecret)
                ? Encoding.UTF8.GetBytes(nameof(AuthenticationEpoch))
                : Encoding.UTF8.GetBytes(installSecret);

            using var hmac = new HMACSHA256(key);
            // Only the first 16 hex characters are kept, which is 64 bits of the HMAC, in
            // lowercase.
            return System.Convert.ToHexString(hmac.ComputeHash(Encoding.UTF8.GetBytes(inputs)))[..16].ToLowerInvariant();
        }

        private static string Normalized(string value)
        {
            // Surrounding whitespace and null are both ignored, so " id " and "id" give the same
            // epoch.
            return string.IsNullOrWhiteSpace(value) ? string.Empty : value.Trim();
        }
    }
}
