/*
 * Decides, from inside cookie validation, whether a federated session is kept as it is, renewed or
 * rejected. RevalidateAsync reads two round-trip timestamps kept in the cookie's property items,
 * and when a check is due it trades the stored refresh token with the provider. It then branches
 * on the answer: a refresh rebuilds the role claims and passes them to the caller's synchronize
 * callback, a denial rejects, and anything else is judged against a grace period that runs from
 * the last confirmation. MarkConfirmed seeds both timestamps at sign-in. Renewed moves both
 * forward, while Defer moves only the next-check time, so the grace clock keeps running.
 */
namespace Obratia.Stanza.Authentication
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Security.Claims;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Authentication;
    using Serilog;
    using Obratia.Stanza.Authentication.ApiTokens;

    /// <summary>
    /// Re-checks a federated session against the identity provider from inside
    /// the authentication cookie's validation.
    /// </summary>
    public sealed class FederatedSessionRevalidator
    {
        /// <summary>
        /// Performs the refresh-token exchange; its status picks the branch in RevalidateAsync.
        /// </summary>
        private readonly IFederatedTokenRefresher _refresher;

        /// <summary>
        /// Supplies Enabled, Interval, Retry and Grace, which together set every timing decision
        /// here.
        /// </summary>
        private readonly SessionRevalidationSettings _settings;

        /// <summary>
        /// Passed to FederatedRoleClaims.Extract so that role claims are read for this client.
        /// </summary>
        private readonly string _clientId;

        /// <summary>
        /// Every timestamp comes from this clock, so a test can pass its own TimeProvider to
        /// control when checks fall due.
        /// </summary>
        private readonly TimeProvider _clock;

        /// <summary>
        /// Initialises a new instance of the <see cref="FederatedSessionRevalidator"/> class.
        /// </summary>
        public FederatedSessionRevalidator(
            IFederatedTokenRefresher refresher,
            SessionRevalidationSettings settings,
            string clientId,
            TimeProvider? clock = null)
        {
            _refresher = refresher;
            _settings = settings;
            _clientId = clientId;
            // Falls back to the system clock when none is given.
            _clock = clock ?? TimeProvider.System;
        }

        /// <summary>
        /// Records that the session's roles were confirmed at the moment of
        /// sign-in, because the tokens that signed the user in are those tokens.
        /// </summary>
        public void MarkConfirmed(AuthenticationProperties? properties)
        {
            // Without properties there is nowhere to record the stamps, so nothing is written.
            if (properties == null)
            {
                return;
            }

            DateTimeOffset now = _clock.GetUtcNow();
            // The sign-in itself counts as the first confirmation, which starts the grace clock.
            Write(properties, "stanza:revalidated-at", now);
            // With a 15-minute Interval and a sign-in at 10:00, the first re-check falls due at
            // 10:15.
            Write(properties, "stanza:revalidate-after", now + _settings.Interval);
        }

        /// <summary>
        /// Re-checks the session, when one is due.
        /// </summary>
        /// <param name="principal">The signed-in identity.</param>
        /// <param name="properties">The cookie's settings, which carry the stored tokens.</param>
        /// <param name="synchronize">Brings Stanza's records in step with the refreshed identity; may veto the session.</param>
        /// <param name="cancellationToken">A token to cancel the work with.</param>
        public async Task<SessionRevalidationOutcome> RevalidateAsync(
            ClaimsPrincipal? principal,
            AuthenticationProperties? properties,
            Func<ClaimsPrincipal, bool>? synchronize,
            CancellationToken cancellationToken = default)
        {
            // A disabled setting, or a missing principal or properties, leaves the session
            // untouched.
            if (!_settings.Enabled || principal == null || properties == null)
            {
                return SessionRevalidationOutcome.Keep;
            }

            if (ApiTokenDefaults.IsApiTokenPrincipal(principal))
            {
                // These are not sessions and carry no stored tokens.
                return SessionRevalidationOutcome.Keep;
            }

            DateTimeOffset now = _clock.GetUtcNow();
            // Read before any refresh so the Unavailable path can measure grace from the last
            // successful confirmation; it is null when the item is missing or does not parse.
            DateTimeOffset? confirmedAt = Read(properties, "stanza:revalidated-at");

            // While the check is not yet due, no provider call is made.
            if (!SessionRevalidationPolicy.IsDue(now, Read(properties, "stanza:revalidate-after")))
            {
                return SessionRevalidationOutcome.Keep;
            }

            // The refresh token comes from the tokens saved in the cookie's properties at sign-in
            // or by Store.
            string? refreshToken = properties.GetTokenValue("refresh_token");
            if (string.IsNullOrEmpty(refreshToken))
            {
                Log.Error(
                    "Cannot re-check the session of {Login} against the identity provider: the sign-in saved no refresh token. Session revalidation is not protecting this installation. Check that the Keycloak client is a confidential client with Standard Flow enabled.",
                    principal.Identity?.Name ?? "(unnamed)");
                // Treated as unreachable rather than denied, so the session lasts until the grace
                // period runs out.
                return this.Unavailable(principal, properties, FederatedRefresh.Unavailable("the sign-in saved no refresh token"), now, confirmedAt);
            }

            FederatedRefresh refreshed;
            try
            {
                // The cancellation token is passed on to the refresher.
                refreshed = await _refresher.RefreshAsync(refreshToken, cancellationToken);
            }
            catch (Exception ex)
            {
                // RefreshAsync is supposed to report "could not reach" as an
                // outcome rather than throw, but a transport that slips through
                // must still not lose a session that might be perfectly valid.
                Log.Warning(ex, "Could not re-check a session against the identity provider");
                // The exception's message becomes the reason logged on the grace path.
                refreshed = FederatedRefresh.Unavailable(ex.Message);
            }

            // Only Refreshed and Denied are named; every other status goes through the grace
            // check.
            return refreshed.Status switch
            {
                FederatedRefreshStatus.Refreshed => this.Apply(principal, properties, refreshed, synchronize, now),
                FederatedRefreshStatus.Denied => Denied(principal, refreshed),
                _ => this.Unavailable(principal, properties, refreshed, now, confirmedAt),
            };
        }

        private static SessionRevalidationOutcome Denied(ClaimsPrincipal principal, FederatedRefresh refreshed)
        {
            // The one answer that ends a session, because it is the only
            // answer that says the identity has been withdrawn rather than
            // that somebody could not reach it.
            Log.Information(
                "Ending the session of {Login}: the identity provider no longer accepts it ({Reason}).",
                principal.Identity?.Name ?? "(unnamed)",
                refreshed.Reason ?? "refused");
            // The provider's reason is passed on when it gives one, otherwise a fixed description
            // is used.
            return SessionRevalidationOutcome.Reject(refreshed.Reason ?? "the identity provider refused the session");
        }

        private SessionRevalidationOutcome Unavailable(
            ClaimsPrincipal principal,
            AuthenticationProperties properties,
            FederatedRefresh refreshed,
            DateTimeOffset now,
            DateTimeOffset? confirmedAt)
        {
            // The policy decides from the current time, the last confirmation and the Grace
            // setting; when it says grace is spent, the session is rejected even though nothing
            // was denied.
            if (SessionRevalidationPolicy.GraceExhausted(now, confirmedAt, _settings.Grace))
            {
                Log.Warning(
                    "Ending the session of {Login}: the identity provider has been unreachable for longer than the {Grace} grace period, so there is no longer any basis for it ({Reason}).",
                    principal.Identity?.Name ?? "(unnamed)",
                    _settings.Grace,
                    refreshed.Reason ?? "unreachable");
                return SessionRevalidationOutcome.Reject("the identity provider could not be reached for longer than the grace period");
            }

            // Keep the session, and look again soon.
            Log.Debug(
                "Could not re-check the session of {Login} ({Reason}); it stands until {Deadline}.",
                principal.Identity?.Name ?? "(unnamed)",
                refreshed.Reason ?? "unreachable",
                confirmedAt + _settings.Grace);
            // With a 1-minute Retry, a failure at 10:20 schedules the next attempt for 10:21 and
            // leaves the confirmation time unchanged.
            return Defer(properties, now, _settings.Retry);
        }

        private SessionRevalidationOutcome Apply(
            ClaimsPrincipal principal,
            AuthenticationProperties properties,
            FederatedRefresh refreshed,
            Func<ClaimsPrincipal, bool>? synchronize,
            DateTimeOffset now)
        {
            // When no identity can carry the roles, nothing is stored and the check is retried
            // later.
            ClaimsIdentity? identity = RoleIdentityOf(principal);
            if (identity == null)
            {
                return Defer(properties, now, _settings.Retry);
            }

            // Claims are taken from both the access token and the ID token, so a role that appears
            // in either one counts.
            Claim[] fresh = FederatedRoleClaims.ClaimsOfAccessToken(refreshed.AccessToken)
                .Concat(FederatedRoleClaims.ClaimsOfAccessToken(refreshed.IdToken))
                .ToArray();

            // An empty list is treated as missing information, not as a loss of roles.
            IReadOnlyList<string> roles = FederatedRoleClaims.Extract(fresh, _clientId);
            if (roles.Count == 0)
            {
                // The new tokens might not carry roles at all — for instance if
                // Keycloak omits them and the provider profile reads no userinfo.
                // That is not evidence the user lost their roles; only a denial is.
                Log.Warning(
                    "The identity provider renewed the session of {Login} but the new tokens carried no readable role claims; leaving the session's existing roles alone.",
                    principal.Identity?.Name ?? "(unnamed)");
                // The new tokens are still saved and the stamps renewed, but the principal keeps
                // the roles it had.
                this.Store(properties, refreshed);
                return Renewed(properties, principal, now);
            }

            // The new principal is built before synchronize runs, so the callback sees the
            // refreshed roles.
            ClaimsPrincipal refreshedPrincipal = WithRoles(principal, identity, roles);

            try
            {
                // A missing callback skips this step, while a false result rejects the session.
                if (synchronize != null && !synchronize(refreshedPrincipal))
                {
                    Log.Information(
                        "Ending the session of {Login}: Stanza's records no longer permit it.",
                        principal.Identity?.Name ?? "(unnamed)");
                    return SessionRevalidationOutcome.Reject("Stanza's records no longer permit the session");
                }
            }
            catch (FederatedRoleNotAssignedException refused)
            {
                // The provider is reachable and still holds this user, so there
                // is nothing to grace: Stanza's own copy no longer permits them.
                Log.Information(
                    "Ending the session of {Login}: {Reason}",
                    principal.Identity?.Name ?? "(unnamed)",
                    refused.Message);
                // The exception's message becomes the rejection reason.
                return SessionRevalidationOutcome.Reject(refused.Message);
            }
            catch (Exception ex)
            {
                // Any other failure keeps the session and retries; no tokens are stored, so the
                // earlier refresh token stays in the cookie.
                Log.Error(ex, "Could not apply a refreshed identity to Stanza's records; the session stands");
                return Defer(properties, now, _settings.Retry);
            }

            // Tokens are saved only after synchronize has accepted the identity.
            this.Store(properties, refreshed);

            Log.Debug(
                "Re-checked the session of {Login}; roles are now {Roles}",
                principal.Identity?.Name ?? "(unnamed)",
                string.Join(", ", roles));

            // Renews with the rebuilt principal, so the cookie carries the new role claims.
            return Renewed(properties, refreshedPrincipal, now);
        }

        private static ClaimsPrincipal WithRoles(
            ClaimsPrincipal principal,
            ClaimsIdentity identity,
            IReadOnlyList<string> names)
        {
            // Drops every claim whose type appears in IsRoleStatement, and every claim of the
            // identity's own role type (compared without regard to case); all other claims carry
            // over.
            List<Claim> kept = identity.Claims.Where(claim => !IsRoleStatement(claim.Type)
                && !string.Equals(claim.Type, identity.RoleClaimType, StringComparison.OrdinalIgnoreCase)).ToList();

            // Keeps the authentication type and the name and role claim types, so role checks on
            // the rebuilt identity read the new claims.
            ClaimsIdentity rebuilt = new ClaimsIdentity(
                kept,
                identity.AuthenticationType,
                identity.NameClaimType,
                identity.RoleClaimType);

            foreach (string name in names)
            {
                // Each extracted name becomes one claim of the identity's role claim type.
                rebuilt.AddClaim(new Claim(rebuilt.RoleClaimType, name));
            }

            ClaimsPrincipal refreshed = new ClaimsPrincipal(rebuilt);
            // The rebuilt identity comes first; the principal's other identities are added after
            // it by reference, in their original order.
            foreach (ClaimsIdentity other in principal.Identities.Where(candidate => !ReferenceEquals(candidate, identity)))
            {
                refreshed.AddIdentity(other);
            }

            return refreshed;
        }

        /// <summary>
        /// The claim types that carry role information in provider tokens; all of them are replaced
        /// rather than merged.
        /// </summary>
        private static bool IsRoleStatement(string claimType) => claimType == "role"
            || claimType == "realm_access"
            || claimType == "resource_access"
            || claimType == "roles"
            || claimType == "groups";

        /// <summary>
        /// Prefers the first identity whose role claim type is "role" (any case), and otherwise
        /// uses the principal's primary identity if it is a ClaimsIdentity.
        /// </summary>
        private static ClaimsIdentity? RoleIdentityOf(ClaimsPrincipal? principal)
            => principal?.Identities.FirstOrDefault(identity => string.Equals(identity.RoleClaimType, "role", StringComparison.OrdinalIgnoreCase))
                ?? principal?.Identity as ClaimsIdentity;

        private void Store(AuthenticationProperties properties, FederatedRefresh refreshed)
        {
            // Works on a copy of the stored tokens, then writes the whole set back at the end.
            List<AuthenticationToken> tokens = properties.GetTokens().ToList();

            void Replace(string name, string? value)
            {
                // An empty value leaves the stored token in place; for example, a refresh response
                // with no new refresh token keeps the old one.
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }

                // Removing before adding leaves at most one token of each name.
                tokens.RemoveAll(token => token.Name == name);
                tokens.Add(new AuthenticationToken { Name = name, Value = value });
            }

            Replace("access_token", refreshed.AccessToken);
            Replace("refresh_token", refreshed.RefreshToken);
            Replace("id_token", refreshed.IdToken);
            if (refreshed.ExpiresAt.HasValue)
            {
                // Stored in round-trip format, the same form used for the stanza stamps.
                Replace("expires_at", refreshed.ExpiresAt.Value.ToString("o", CultureInfo.InvariantCulture));
            }

            // Writes back the merged list, so tokens that were not replaced are kept.
            properties.StoreTokens(tokens);
        }

        private SessionRevalidationOutcome Renewed(
            AuthenticationProperties properties,
            ClaimsPrincipal principal,
            DateTimeOffset now)
        {
            Write(properties, "stanza:revalidated-at", now);
            Write(properties, "stanza:revalidate-after", now + _settings.Interval);
            // Passes the principal on, so the cookie is reissued with it.
            return SessionRevalidationOutcome.Renew(principal);
        }

        private static SessionRevalidationOutcome Defer(
            AuthenticationProperties properties,
            DateTimeOffset now,
            TimeSpan retry)
        {
            // Does not reset the confirmation time, so the grace keeps running:
            // a Keycloak that has been unreachable for an hour is still unreachable.
            Write(properties, "stanza:revalidate-after", now + retry);
            // Passes no principal while still renewing, so only the moved stamp is written into
            // the cookie.
            return SessionRevalidationOutcome.Renew(null);
        }

        private static void Write(AuthenticationProperties properties, string item, DateTimeOffset value)
        {
            // The round-trip "o" format keeps the offset, which Read parses back with
            // RoundtripKind.
            properties.Items[item] = value.ToString("o", CultureInfo.InvariantCulture);
        }

        private static DateTimeOffset? Read(AuthenticationProperties properties, string item)
        {
            // Returns null when the item is absent or does not parse, for example in a cookie
            // issued before MarkConfirmed stored anything.
            return properties.Items.TryGetValue(item, out string? value)
                && DateTimeOffset.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out DateTimeOffset parsed)
                    ? parsed
                    : null;
        }
    }
}
