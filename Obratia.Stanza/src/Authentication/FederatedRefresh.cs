namespace Obratia.Stanza.Authentication
{
    /// <summary>
    /// The answer to "may this request's identity keep working, and with what
    /// tokens".
    ///
    /// <see cref="FederatedRefreshStatus.Denied"/> means the identity was
    /// denied; <see cref="FederatedRefreshStatus.Unavailable"/> means the
    /// authority could not be reached.
    /// </summary>
    public sealed record FederatedRefresh(
        FederatedRefreshStatus Status,
        string AccessToken = null,
        string RefreshToken = null,
        string IdToken = null,
        System.DateTimeOffset? ExpiresAt = null,
        string Reason = null)
    {
        /// <summary>
        /// Only Status and Reason are set; every token field and ExpiresAt stay null, so callers
        /// must check Status before reading tokens.
        /// </summary>
        public static FederatedRefresh Denied(string reason) =>
            new(FederatedRefreshStatus.Denied, Reason: reason);

        /// <summary>
        /// Distinct from Denied: the authority gave no answer, which says nothing about whether the
        /// identity is still allowed.
        /// </summary>
        public static FederatedRefresh Unavailable(string reason) =>
            new(FederatedRefreshStatus.Unavailable, Reason: reason);
    }
}
