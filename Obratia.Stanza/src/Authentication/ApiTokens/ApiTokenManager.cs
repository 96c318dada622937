/*
 * Issues, authenticates, lists and revokes API tokens stored through StanzaDbContext. A new secret
 * comes from ApiTokenSecret, and only its hash and a display hint are saved. When a token is
 * presented, the offered string is hashed again and the row is found by that hash. Revocation sets
 * RevokedUtc instead of deleting the row, so the lists still show revoked tokens as inactive.
 */
using Microsoft.EntityFrameworkCore;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.Authentication.ApiTokens
{
    public partial class ApiTokenManager : IApiTokenManager
    {
        /// <summary>
        /// This limit is checked against the trimmed label, so surrounding spaces don't count
        /// toward it.
        /// </summary>
        private const int MaxLabelLength = 100;

        private static readonly TimeSpan LastUsedWriteInterval = TimeSpan.FromMinutes(5);

        private readonly StanzaDbContext _dbContext;
        private readonly ApiTokenSettings _settings;
        private readonly ILogger<ApiTokenManager> _logger;

        public ApiTokenManager(StanzaDbContext dbContext, ApiTokenSettings settings, ILogger<ApiTokenManager> logger)
        {
            _dbContext = dbContext;
            _settings = settings;
            _logger = logger;
        }

        public bool Enabled => _settings.Enabled;

        /// <summary>
        /// The checks run in order: enabled, label, lifetime, then owner. The first failure returns
        /// its result, and nothing is written. A null lifetime passes both bounds checks, because
        /// comparisons with null are false, and ExpiryFor resolves it later.
        /// </summary>
        public async Task<Result> IssueAsync(Guid ownerUserId, string label, int? requestedLifetimeDays)
        {
            if (!Enabled)
            {
                return new Failure("API tokens are disabled on this installation.");
            }

            // A null label stays null through the conditional access and is refused by the empty
            // check below, as is a label made only of whitespace.
            label = label?.Trim();
            if (string.IsNullOrEmpty(label))
            {
                // A nameless token is one nobody can tell apart from any other when it has to be revoked.
                return new InvalidCommand("A token needs a label.");
            }

            if (label.Length > MaxLabelLength)
            {
                return new InvalidCommand($"A token label may be at most {MaxLabelLength} characters.");
            }

            if (requestedLifetimeDays is <= 0)
            {
                return new InvalidCommand("A token's lifetime must be at least one day.");
            }

            if (requestedLifetimeDays > 3650)
            {
                return new InvalidCommand("A token's lifetime may be at most 3650 days.");
            }

            User? owner = await _dbContext.Users.FirstOrDefaultAsync(user => user.Id == ownerUserId);
            if (owner == null)
            {
                return new NotFound<User>(ownerUserId.ToString());
            }

            // One timestamp serves as the creation time, the base for the expiry and the instant
            // for the IsActive check in the returned record.
            DateTime now = DateTime.UtcNow;
            // The raw secret lives only in this local and in the returned record. The row keeps
            // its SHA-256 hash, which AuthenticateAsync recomputes to find the row, and the
            // leading characters as a hint.
            string secret = ApiTokenSecret.Generate();
            var token = new ApiToken
            {
                UserId = owner.Id,
                Label = label,
                TokenHash = ApiTokenSecret.Hash(secret),
                Hint = ApiTokenSecret.HintFor(secret),
                CreatedUtc = now,
                ExpiresUtc = ExpiryFor(now, requestedLifetimeDays),
            };

            // The secret itself is deliberately not logged.
            await _dbContext.ApiTokens.AddAsync(token);
            await _dbContext.SaveChangesRetryAsync(_logger, nameof(IssueAsync));
            _logger.LogInformation("API token {TokenId} ({Label}) issued for {Owner}, expires {Expiry}",
                token.Id, token.Label, owner.Name, token.ExpiresUtc?.ToString("u") ?? "never");

            // The new row was built with only UserId, so the navigation is set here so that
            // FromApiToken can fill in OwnerName.
            token.User = owner;
            return new SuccessWithPayload<IssuedApiTokenDto>(new IssuedApiTokenDto(ApiTokenDto.FromApiToken(token, now), secret));
        }

        /// <summary>
        ///     The expiry a token created now should carry. Without a configured ceiling this is exactly the caller's request.
        ///     With one, an unspecified request is treated as asking for the ceiling and anything longer is clamped down to it
        ///     rather than refused.
        /// </summary>
        private DateTime? ExpiryFor(DateTime now, int? requestedLifetimeDays)
        {
            int ceiling = ConfiguredMaxLifetimeDays();
            // Zero means no ceiling, whether it was configured that way or came from a negative
            // setting.
            if (ceiling <= 0)
            {
                return requestedLifetimeDays is int days ? now.AddDays(days) : null;
            }

            // With a ceiling of 90, a null request gives 90 days, 365 gives 90 and 30 gives 30.
            // With no ceiling, a null request above yields a token that never expires.
            int effectiveDays = Math.Min(requestedLifetimeDays ?? ceiling, ceiling);
            return now.AddDays(effectiveDays);
        }

        /// <summary>
        ///     The configured ceiling in days. A negative value is ignored, leaving no ceiling, and a value above the absolute
        ///     maximum is clamped to it; both cases log a warning.
        /// </summary>
        private int ConfiguredMaxLifetimeDays()
        {
            // The setting is read and checked on every call, so a bad value logs its warning each
            // time a token is issued.
            int configured = _settings.MaxLifetimeDays;
            if (configured < 0)
            {
                _logger.LogWarning(
                    "ApiTokens:MaxLifetimeDays is {Configured}, which is not a number of days; ignoring it, so tokens are bounded only by the {Ceiling}-day maximum",
                    configured, 3650);
                return 0;
            }

            if (configured > 3650)
            {
                _logger.LogWarning("ApiTokens:MaxLifetimeDays is {Configured}, above the {Ceiling}-day maximum; using {Ceiling}",
                    configured, 3650);
                return 3650;
            }

            return configured;
        }

        /// <summary>
        /// Every refusal returns null: disabled, wrong shape, unknown, revoked or expired, or no
        /// owner. Only the logs tell the cases apart.
        /// </summary>
        public async Task<AuthenticatedApiToken?> AuthenticateAsync(string presentedToken)
        {
            // The shape check comes before Hash, which throws on an empty string. It also skips
            // the database lookup for values that lack the prefix.
            if (!Enabled || !ApiTokenSecret.HasApiTokenShape(presentedToken))
            {
                return null;
            }

            string hash = ApiTokenSecret.Hash(presentedToken);
            // The row is read without tracking and with the owner loaded, because the owner's name
            // is needed for the result.
            ApiToken? token = await _dbContext.ApiTokens.AsNoTracking()
                .Include(apiToken => apiToken.User)
                .FirstOrDefaultAsync(apiToken => apiToken.TokenHash == hash);

            if (token == null)
            {
                return null;
            }

            DateTime now = DateTime.UtcNow;
            if (!token.IsUsableAt(now))
            {
                // A token that is not usable and has no revocation time is reported as expired.
                _logger.LogDebug("API token {TokenId} refused: {Reason}", token.Id, token.RevokedUtc.HasValue ? "revoked" : "expired");
                return null;
            }

            if (token.User == null)
            {
                // Refuse it rather than authenticate a principal we cannot name.
                _logger.LogWarning("API token {TokenId} has no owner row; refusing it", token.Id);
                return null;
            }

            // This runs only for tokens that passed every check.
            await TouchLastUsedAsync(token, now);

            return new AuthenticatedApiToken(token.Id, token.UserId, token.User.Name);
        }

        public IEnumerable<ApiTokenDto> ListForOwner(Guid ownerUserId)
        {
            DateTime now = DateTime.UtcNow;
            // AsEnumerable moves the rest of the work into memory, so FromApiToken runs on loaded
            // entities. ToArray materialises the results before the method returns.
            return _dbContext.ApiTokens.AsNoTracking()
                .Include(token => token.User)
                .Where(token => token.UserId == ownerUserId)
                .OrderByDescending(token => token.CreatedUtc)
                .AsEnumerable()
                .Select(token => ApiTokenDto.FromApiToken(token, now))
                .ToArray();
        }

        public IEnumerable<ApiTokenDto> ListAll()
        {
            DateTime now = DateTime.UtcNow;
            return _dbContext.ApiTokens.AsNoTracking()
                .Include(token => token.User)
                .OrderByDescending(token => token.CreatedUtc)
                .AsEnumerable()
                .Select(token => ApiTokenDto.FromApiToken(token, now))
                .ToArray();
        }

        /// <summary>
        /// A null restrictToOwnerId lifts the ownership check, so any token can be revoked by id. A
        /// value limits the call to that owner's tokens.
        /// </summary>
        public async Task<Result> RevokeAsync(Guid tokenId, Guid? restrictToOwnerId)
        {
            // The row is loaded with tracking, so that setting RevokedUtc below is written by the
            // save.
            ApiToken? token = await _dbContext.ApiTokens.Include(apiToken => apiToken.User)
                .FirstOrDefaultAsync(apiToken => apiToken.Id == tokenId);

            // Asking for another user's token by id gets the same answer as asking for one that does not exist.
            if (token == null || (restrictToOwnerId != null && token.UserId != restrictToOwnerId.Value))
            {
                return new NotFound<ApiToken>(tokenId.ToString());
            }

            // Returning early here keeps the first revocation time unchanged.
            if (token.RevokedUtc != null)
            {
                // Already revoked is already revoked; saying so again would just look like a fault to the caller.
                return new Success();
            }

            token.RevokedUtc = DateTime.UtcNow;
            await _dbContext.SaveChangesRetryAsync(_logger, nameof(RevokeAsync));
            _logger.LogInformation("API token {TokenId} ({Label}) belonging to {Owner} was revoked", token.Id, token.Label, token.User?.Name);
            return new Success();
        }

        public async Task<int> RevokeAllForOwnerAsync(Guid ownerUserId, string reason)
        {
            // Only rows with no revocation time are selected, expired ones included. So the count
            // returned is the number newly revoked, and earlier revocation times stay as they
            // were.
            ApiToken[] live = await _dbContext.ApiTokens
                .Where(token => token.UserId == ownerUserId && token.RevokedUtc == null)
                .ToArrayAsync();
            // With nothing to change, the save and the warning log are both skipped.
            if (live.Length == 0)
            {
                return 0;
            }

            // Every token revoked in this call gets the same timestamp.
            DateTime now = DateTime.UtcNow;
            foreach (ApiToken token in live)
            {
                token.RevokedUtc = now;
            }

            await _dbContext.SaveChangesRetryAsync(_logger, nameof(RevokeAllForOwnerAsync));
            _logger.LogWarning("Revoked {Count} API token(s) belonging to user {OwnerId}: {Reason}", live.Length, ownerUserId, reason);
            return live.Length;
        }
    }
}
