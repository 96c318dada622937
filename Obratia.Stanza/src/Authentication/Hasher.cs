namespace Obratia.Stanza.Authentication
{
    using System;
    using System.Security.Cryptography;
    using Microsoft.AspNetCore.Cryptography.KeyDerivation;

    /// <summary>
    /// Password generation and verification.
    /// </summary>
    public static class Hasher
    {
        /// <summary>Bytes of random salt generated for a new password.</summary>
        public const int PasswordSaltSize = 64;

        /// <summary>Bytes of password-based-key-derivation output stored per password.</summary>
        public const int PasswordHashSize = 64;

        /// <summary>
        /// PBKDF2 iteration count for new passwords.
        /// </summary>
        public const int IterationCount = 100000;

        /// <summary>
        /// Hashes a password with a new random salt.
        /// </summary>
        public static (string Salt, string PasswordHash, int IterationCount) HashPassword(string password)
        {
            byte[] salt = RandomNumberGenerator.GetBytes(PasswordSaltSize);

            // HashPassword and PasswordMatchesHash must use the same PRF; the iteration count is
            // returned so it can be stored next to each hash.
            byte[] hash = KeyDerivation.Pbkdf2(
                password: password,
                salt: salt,
                prf: KeyDerivationPrf.HMACSHA512,
                iterationCount: IterationCount,
                numBytesRequested: PasswordHashSize);

            return (Salt: Convert.ToBase64String(salt), PasswordHash: Convert.ToBase64String(hash), IterationCount);
        }

        /// <summary>
        /// Reports whether a password produces the given salt and hash.
        /// </summary>
        public static bool PasswordMatchesHash(string password, string passwordHash, string salt, int iterationCount)
        {
            // An empty password never matches.
            if (string.IsNullOrEmpty(password))
            {
                return false;
            }

            // A stored salt or hash that is not valid base64 throws FormatException rather than
            // returning false.
            byte[] hash = Convert.FromBase64String(passwordHash);
            byte[] saltBytes = Convert.FromBase64String(salt);

            // Iterations and output length come from the stored record, so hashes made with older
            // settings still verify.
            byte[] check = KeyDerivation.Pbkdf2(
                password: password,
                salt: saltBytes,
                prf: KeyDerivationPrf.HMACSHA512,
                iterationCount: iterationCount,
                numBytesRequested: hash.Length);

            // Compared in constant time, so timing does not show how many leading bytes matched.
            return CryptographicOperations.FixedTimeEquals(hash, check);
        }
    }
}
