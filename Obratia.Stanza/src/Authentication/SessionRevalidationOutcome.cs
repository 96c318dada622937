/*
 * Packages the decision about an authenticated request's principal with what that decision needs:
 * a replacement principal for Renew and a reason for Reject.
 */
using System.Security.Claims;

namespace Obratia.Stanza.Authentication
{
    /// <summary>
    /// What should be done with an authenticated request's principal.
    /// </summary>
    public sealed record SessionRevalidationOutcome(
        SessionRevalidationDecision Decision,
        ClaimsPrincipal Principal = null,
        string Reason = null)
    {
        public static SessionRevalidationOutcome Renew(ClaimsPrincipal principal) =>
            new(SessionRevalidationDecision.Renew, principal);

        public static SessionRevalidationOutcome Reject(string reason) =>
            new(SessionRevalidationDecision.Reject, Reason: reason);

        /// <summary>
        /// One shared instance serves every Keep result; being a record, it also compares equal to
        /// any other Keep built without a principal or a reason.
        /// </summary>
        public static readonly SessionRevalidationOutcome Keep =
            new(SessionRevalidationDecision.Keep);
    }
}
