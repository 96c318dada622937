namespace Obratia.Stanza.Authentication
{
    /// <summary>
    /// What session revalidation concluded: keep the session, renew it, or reject it.
    /// </summary>
    public enum SessionRevalidationDecision
    {
        /// <summary>
        /// Validation skipped or session not yet due for re-check.
        /// </summary>
        Keep,

        /// <summary>
        /// Session still valid; lifetime extended.
        /// </summary>
        Renew,

        /// <summary>
        /// Session cannot be trusted; terminate.
        /// </summary>
        Reject
    }
}
