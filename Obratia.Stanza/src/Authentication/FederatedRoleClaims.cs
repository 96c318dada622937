using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using System.Text.Json;

namespace Obratia.Stanza.Authentication
{
    /// <summary>
    /// Turns the role assignments a federated provider reports into Stanza's
    /// one role mechanism.
    ///
    /// Providers name role membership in different places: Keycloak nests realm
    /// and client roles inside objects, Entra uses the "roles" claim and Okta
    /// uses "groups". Extracting a value here says nothing about whether it
    /// names a Stanza role.
    /// </summary>
    public static class FederatedRoleClaims
    {
        /// <summary>
        /// The role claim type minted onto the identity and looked up again
        /// downstream.
        /// </summary>
        public const string RoleClaimType = "role";

        /// <summary>Keycloak's top-level object of the realm's roles.</summary>
        public const string RealmAccessClaimType = "realm_access";

        /// <summary>Keycloak's object of per-client roles; carries ClientId.</summary>
        public const string ResourceAccessClaimType = "resource_access";

        /// <summary>The standard OIDC claim Entra ID uses.</summary>
        public const string EntraRolesClaimType = "roles";

        /// <summary>The claim Okta uses.</summary>
        public const string OktaGroupsClaimType = "groups";

        private const string RolesPropertyName = "roles";

        /// <summary>
        /// Every role the given identity claims, de-duplicated and in the order
        /// the claims arrived.
        ///
        /// A single role-style claim may hold a string or a JSON array rather
        /// than repeat the claim, so array-shaped values are expanded here.
        /// </summary>
        /// <param name="clientId">
        /// Which entry of Keycloak's resource_access to read. Null or blank
        /// reads none.
        /// </param>
        public static IReadOnlyList<string> Extract(IEnumerable<Claim> claims, string clientId)
        {
            // Names keep the order they arrived in, and the set drops later repeats that differ
            // only in case, so the first spelling wins.
            var names = new List<string>();
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            foreach (var claim in claims ?? Enumerable.Empty<Claim>())
            {
                // Claims that are null or have an empty value are skipped before the type is
                // looked at.
                if (string.IsNullOrEmpty(claim?.Value))
                {
                    continue;
                }

                // Claim types are matched exactly and case-sensitively, and any other type is
                // ignored.
                switch (claim.Type)
                {
                    case RoleClaimType:
                    case EntraRolesClaimType:
                    case OktaGroupsClaimType:
                        AddFlat(claim.Value, names, seen);
                        break;

                    // realm_access is read whatever clientId is, while resource_access needs a
                    // clientId.
                    case RealmAccessClaimType:
                        AddRolesOf(claim.Value, names, seen);
                        break;

                    case ResourceAccessClaimType:
                        AddClientRoles(claim.Value, clientId, names, seen);
                        break;
                }
            }

            return names;
        }

        /// <summary>
        /// Mints the given role names into the identity under RoleClaimType.
        /// Returns what was minted — empty when every name was already present —
        /// so a caller can log without re-deriving the set.
        /// </summary>
        public static IReadOnlyList<string> AddMissingRoleClaims(ClaimsIdentity identity, IEnumerable<Claim> sourceClaims, string clientId)
        {
            if (identity is null)
            {
                return Array.Empty<string>();
            }

            // Roles already on the identity are compared ignoring case, so "Admin" is not minted
            // again beside "admin".
            var present = new HashSet<string>(identity.FindAll(RoleClaimType).Select(claim => claim.Value), StringComparer.OrdinalIgnoreCase);
            var minted = new List<string>();
            foreach (var name in Extract(sourceClaims, clientId))
            {
                if (!present.Add(name))
                {
                    continue;
                }
                identity.AddClaim(new Claim(RoleClaimType, name));
                minted.Add(name);
            }
            return minted;
        }

        /// <summary>
        /// Reads the role claims of the principal and of its access token and
        /// mints them onto the principal's role identity.
        /// </summary>
        /// <returns>The role names that were minted; empty when none were found.</returns>
        public static IReadOnlyList<string> Flatten(ClaimsPrincipal principal, string accessToken, string clientId)
        {
            var roleIdentity = RoleIdentityOf(principal);
            if (roleIdentity is null)
            {
                return Array.Empty<string>();
            }

            // The principal's own claims go before those of the access token, so their order and
            // spelling win when both carry a role.
            return AddMissingRoleClaims(
                roleIdentity,
                principal.Claims.Concat(ClaimsOfAccessToken(accessToken)),
                clientId);
        }

        /// <summary>
        /// The claims a JWT access token carries, read from the token itself
        /// without validating its signature. Empty when the token is missing or
        /// is not a JWT.
        /// </summary>
        public static IEnumerable<Claim> ClaimsOfAccessToken(string accessToken)
        {
            if (string.IsNullOrWhiteSpace(accessToken))
            {
                return Array.Empty<Claim>();
            }

            // A malformed token that CanReadToken accepted can still throw while being read, so
            // any exception yields no claims.
            try
            {
                var handler = new JwtSecurityTokenHandler();
                // The claims are read without checking the signature.
                return handler.CanReadToken(accessToken) ? handler.ReadJwtToken(accessToken).Claims : Array.Empty<Claim>();
            }
            catch (Exception)
            {
                // Not a JWT at all — the ID token then stands alone.
                return Array.Empty<Claim>();
            }
        }

        /// <summary>
        /// The identity whose RoleClaimType is the role claim type; otherwise
        /// the principal's identity as it stands.
        /// </summary>
        private static ClaimsIdentity RoleIdentityOf(ClaimsPrincipal principal)
        {
            // Prefers an identity whose RoleClaimType is "role" in any casing, so the minted
            // claims are the ones IsInRole checks; otherwise it takes the primary identity.
            return principal?.Identities.FirstOrDefault(identity => string.Equals(identity.RoleClaimType, RoleClaimType, StringComparison.OrdinalIgnoreCase))
                ?? principal?.Identity as ClaimsIdentity;
        }

        /// <summary>
        /// A role-style claim value: a plain string, or a JSON array of strings.
        /// </summary>
        private static void AddFlat(string value, List<string> names, HashSet<string> seen)
        {
            // A value whose first non-space character is '[' is read as a JSON array; if that JSON
            // is malformed the value adds nothing, and is not kept as a plain string.
            if (value.TrimStart().StartsWith('['))
            {
                foreach (var name in ReadStringArray(value))
                {
                    Add(name, names, seen);
                }
                return;
            }

            Add(value, names, seen);
        }

        /// <summary>Keycloak's realm_access object: { "roles": [...] }.</summary>
        private static void AddRolesOf(string json, List<string> names, HashSet<string> seen)
        {
            if (!TryParseObject(json, out var document))
            {
                return;
            }

            // The parsed document is disposed here; TryParseObject hands over ownership only on
            // success.
            using (document)
            {
                AddRolesProperty(document.RootElement, names, seen);
            }
        }

        /// <summary>
        /// Keycloak's resource_access object, keyed by client. Only the named
        /// client's entry counts.
        /// </summary>
        private static void AddClientRoles(string json, string clientId, List<string> names, HashSet<string> seen)
        {
            if (string.IsNullOrWhiteSpace(clientId) || !TryParseObject(json, out var document))
            {
                return;
            }

            using (document)
            {
                // The property lookup is case-sensitive, so clientId has to match the key exactly.
                if (document.RootElement.TryGetProperty(clientId, out var client))
                {
                    AddRolesProperty(client, names, seen);
                }
            }
        }

        /// <summary>Pulls the "roles" array out of an object.</summary>
        private static void AddRolesProperty(JsonElement element, List<string> names, HashSet<string> seen)
        {
            // A roles property that is not an array yields nothing, and neither does an element
            // that is not an object.
            if (element.ValueKind != JsonValueKind.Object || !element.TryGetProperty(RolesPropertyName, out var roles))
            {
                return;
            }

            foreach (var name in ReadStringArray(roles))
            {
                Add(name, names, seen);
            }
        }

        private static bool TryParseObject(string json, out JsonDocument document)
        {
            document = null;
            try
            {
                var parsed = JsonDocument.Parse(json);
                // A valid document whose root is not an object is disposed here, and false is
                // returned.
                if (parsed.RootElement.ValueKind != JsonValueKind.Object)
                {
                    parsed.Dispose();
                    return false;
                }

                document = parsed;
                return true;
            }
            catch (JsonException)
            {
                return false;
            }
        }

        private static List<string> ReadStringArray(string json)
        {
            try
            {
                using var document = JsonDocument.Parse(json);
                return ReadStringArray(document.RootElement);
            }
            catch (JsonException)
            {
                return new List<string>();
            }
        }

        private static List<string> ReadStringArray(JsonElement element)
        {
            var values = new List<string>();
            if (element.ValueKind != JsonValueKind.Array)
            {
                return values;
            }

            foreach (var item in element.EnumerateArray())
            {
                // Items that are not strings, such as numbers or nested objects, are dropped
                // without error.
                if (item.ValueKind == JsonValueKind.String)
                {
                    values.Add(item.GetString());
                }
            }
            return values;
        }

        private static void Add(string value, List<string> names, HashSet<string> seen)
        {
            // Names are trimmed before de-duplication, so " admin" and "admin" count as one role.
            var trimmed = value?.Trim();
            if (string.IsNullOrEmpty(trimmed))
            {
                return;
            }

            if (seen.Add(trimmed))
            {
                names.Add(trimmed);
            }
        }
    }

    /// <summary>
    /// A federated login carried no role matching one of the Stanza roles.
    ///
    /// Raised so that login fails with a message saying why, instead of
    /// returning a principal that is authenticated but holds no Stanza
    /// permission and so cannot do anything.
    /// </summary>
    public sealed class FederatedRoleNotAssignedException : Exception
    {
        public FederatedRoleNotAssignedException(string login, IEnumerable<string> expectedRoles)
            : base(BuildMessage(login, expectedRoles))
        {
            Login = login;
            // Null expected roles become an empty list; blank names are kept here but left out of
            // the message.
            ExpectedRoles = (expectedRoles ?? Enumerable.Empty<string>()).ToArray();
        }

        public string Login { get; }

        public IReadOnlyList<string> ExpectedRoles { get; }

        private static string BuildMessage(string login, IEnumerable<string> expectedRoles)
        {
            var names = (expectedRoles ?? Enumerable.Empty<string>())
                .Where(role => !string.IsNullOrWhiteSpace(role))
                .ToArray();

            var who = string.IsNullOrWhiteSpace(login) ? "That account" : $"'{login}'";
            // An empty or all-blank role list changes the guidance to say no roles are defined at
            // all.
            var guidance = names.Length == 0
                ? "No Stanza roles are defined on this server for it to match."
                : $"Ask an administrator to assign one of these roles to you in the identity provider: {string.Join(", ", names)}.";

            return $"{who} signed in successfully, but holds no Stanza role, so it cannot do anything in Stanza. {guidance}";
        }
    }
}
