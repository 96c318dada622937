using System;

namespace Obratia.Stanza.Authentication
{
    /// <summary>
    /// Pure timing rules for federated session revalidation: whether the next
    /// attempt is due, and whether the grace period since the last confirmed
    /// revalidation has run out.
    /// </summary>
    public static class SessionRevalidationPolicy
    {
        public const string ConfirmedAtItem = "stanza:revalidated-at";
        public const string NextAttemptItem = "stanza:revalidate-after";

        /// <summary>
        /// With no recorded next attempt, revalidation is always due, so a fresh session is checked
        /// at once.
        /// </summary>
        public static bool IsDue(DateTimeOffset now, DateTimeOffset? nextAttempt) =>
            nextAttempt is null || now >= nextAttempt.Value;

        /// <summary>
        /// A session never confirmed counts as exhausted; the boundary is strict, so exactly grace
        /// elapsed still passes.
        /// </summary>
        public static bool GraceExhausted(DateTimeOffset now, DateTimeOffset? confirmedAt, TimeSpan grace) =>
            confirmedAt is null || now - confirmedAt.Value > grace;
    }
}
