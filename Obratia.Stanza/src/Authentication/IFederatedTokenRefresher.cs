using System.Threading;
using System.Threading.Tasks;

namespace Obratia.Stanza.Authentication
{
    /// <summary>
    /// Calls the identity provider's token endpoint with a refresh token.
    /// </summary>
    public interface IFederatedTokenRefresher
    {
        /// <summary>
        ///     Refreshes the access token using the given refresh token. Never
        ///     throws — transport failures, non-HTTPS endpoints and unparseable
        ///     responses all map to <see cref="FederatedRefreshStatus.Unavailable"/>.
        /// </summary>
        Task<FederatedRefresh> RefreshAsync(string refreshToken, CancellationToken cancellationToken);
    }

}
