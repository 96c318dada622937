using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.Authentication
{
    /// <summary>
    /// The fixed credential every install is created with, and may not stay on.
    ///
    /// Refusal and prompting both key on this one definition rather than
    /// restating the string and the comparison.
    /// </summary>
    public static class DefaultAdminPassword
    {
        /// <summary>The password the seeded account is created with.</summary>
        public const string Value = "admin";

        /// <summary>
        /// Whether the account still presents the well-known credential.
        /// </summary>
        public static bool IsInUseBy(User user)
        {
            // A null user counts as not using the default, and the check goes through the stored
            // hash with its own salt and iteration count.
            return user is not null && Hasher.PasswordMatchesHash(Value, user.PasswordHash, user.Salt, user.IterationCount);
        }
    }
}
