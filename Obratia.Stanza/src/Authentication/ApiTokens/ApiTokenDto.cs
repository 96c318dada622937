/*
 * Turns a stored token into display data that leaves out its hash; IssuedApiTokenDto adds the raw
 * secret, which IssueAsync returns alongside the new token.
 */
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.Authentication.ApiTokens
{
    public record ApiTokenDto(
        Guid Id,
        Guid OwnerId,
        string? OwnerName,
        string Label,
        string Hint,
        DateTime CreatedUtc,
        DateTime? ExpiresUtc,
        DateTime? RevokedUtc,
        DateTime? LastUsedUtc,
        bool IsActive)
    {
        /// <summary>
        /// IsActive is computed at the instant passed in, so a list built with one timestamp judges
        /// every row alike.
        /// </summary>
        public static ApiTokenDto FromApiToken(ApiToken token, DateTime utcNow) =>
            new(
                token.Id,
                token.UserId,
                token.User?.Name,
                token.Label,
                token.Hint,
                token.CreatedUtc,
                token.ExpiresUtc,
                token.RevokedUtc,
                token.LastUsedUtc,
                token.IsUsableAt(utcNow));
    }

    public record IssuedApiTokenDto(ApiTokenDto Token, string Secret);
}
