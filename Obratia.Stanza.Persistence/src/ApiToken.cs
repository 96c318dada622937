/*
 * Persists a user's API token as a hash (unique in the database) with a label, a hint and
 * creation, expiry, revocation and last-use times; IsUsableAt decides whether the token can still
 * be accepted.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;

namespace Obratia.Stanza.Persistence
{
    public class ApiToken
    {
        public Guid Id { get; set; }

        public Guid UserId { get; set; }
        public User User { get; set; } = null!;

        public string Label { get; set; } = null!;
        public string TokenHash { get; set; } = null!;
        public string Hint { get; set; } = null!;
        public DateTime CreatedUtc { get; set; }
        public DateTime? ExpiresUtc { get; set; }
        public DateTime? RevokedUtc { get; set; }
        public DateTime? LastUsedUtc { get; set; }

        public ApiToken()
        {
            Id = Guid.NewGuid();
        }

        /// <summary>
        /// Expiry is exclusive: when ExpiresUtc equals utcNow the token is already unusable.
        /// </summary>
        public bool IsUsableAt(DateTime utcNow) =>
            RevokedUtc == null && (ExpiresUtc == null || ExpiresUtc > utcNow);
    }
}
