namespace Obratia.Stanza.Authentication
{
    /// <summary>
    /// What a refresh attempt against the identity provider returned. Only Refreshed keeps the
    /// session alive; the other two values both end it.
    /// </summary>
    public enum FederatedRefreshStatus
    {
        /// <summary>
        /// The IdP returned a new access token; the session can be renewed.
        /// </summary>
        Refreshed,

        /// <summary>
        /// The IdP rejected the refresh token (invalid, revoked, or expired).
        /// The session must be terminated.
        /// </summary>
        Denied,

        /// <summary>
        /// Could not determine the outcome — discovery failed, the token
        /// endpoint is not HTTPS, the request timed out, or the response
        /// was unparseable. Fail safe: terminate the session.
        /// </summary>
        Unavailable,
    }

}
