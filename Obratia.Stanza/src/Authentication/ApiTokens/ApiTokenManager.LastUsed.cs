using Microsoft.EntityFrameworkCore;
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.Authentication.ApiTokens
{
    public partial class ApiTokenManager
    {
        /// <summary>
        /// Records when a token was last used, at most once per LastUsedWriteInterval. The token was read
        /// without tracking, so the row is updated by id.
        /// </summary>
        private async Task TouchLastUsedAsync(ApiToken token, DateTime now)
        {
            if (token.LastUsedUtc != null && now - token.LastUsedUtc.Value < LastUsedWriteInterval)
            {
                return;
            }

            await _dbContext.ApiTokens
                .Where(apiToken => apiToken.Id == token.Id)
                .ExecuteUpdateAsync(setters => setters.SetProperty(apiToken => apiToken.LastUsedUtc, now));
            token.LastUsedUtc = now;
        }
    }
}
