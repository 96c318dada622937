using System.Security.Cryptography;
using System.Text;

namespace Obratia.Stanza.Authentication.ApiTokens
{
    /// <summary>
    ///     The shape of the secret and of the value that is allowed to be stored.
    /// </summary>
    public static class ApiTokenSecret
    {
        /// <summary>
        /// The prefix lets HasApiTokenShape reject other strings cheaply, and the hint includes it.
        /// </summary>
        public const string Prefix = "stz_";

        /// <summary>
        ///     The raw token is <c>Prefix</c> plus this many bytes, base64url-encoded. 32 bytes of entropy, so the token is
        ///     unguessable.
        /// </summary>
        public const int SecretByteCount = 32;

        /// <summary>The number of characters after the prefix kept as a hint so tokens can be told apart.</summary>
        public const int HintCharacterCount = 8;

        /// <summary>Produces a fresh, high-entropy token.</summary>
        public static string Generate()
        {
            // A cryptographic random source; with 32 bytes the unpadded base64url body is 43
            // characters.
            var bytes = RandomNumberGenerator.GetBytes(SecretByteCount);
            return Prefix + ToUrlSafeBase64(bytes);
        }

        /// <summary>
        ///     True for a string that looks like one of our tokens and therefore deserves the database lookup.
        /// </summary>
        public static bool HasApiTokenShape(string? presented)
        {
            // A bare prefix with nothing after it is rejected.
            return !string.IsNullOrEmpty(presented) && presented.StartsWith(Prefix, StringComparison.Ordinal) &&
                   presented.Length > Prefix.Length;
        }

        /// <summary>
        ///     The deterministic hash of a token, for storage and for lookup. Unsalted because the token is a high-entropy
        ///     random string, so there is nothing to dictionary-attack, and determinism is what lets presentation find the row.
        /// </summary>
        public static string Hash(string token)
        {
            // Throws on empty input rather than hashing it. AuthenticateAsync has already screened
            // for the token shape.
            if (string.IsNullOrEmpty(token))
            {
                throw new ArgumentException("An API token cannot be empty.", nameof(token));
            }

            // Standard base64 is fine for the stored hash because it never goes into a URL; only
            // the token itself needs the URL-safe form.
            var digest = SHA256.HashData(Encoding.UTF8.GetBytes(token));
            return Convert.ToBase64String(digest);
        }

        /// <summary>
        ///     A short descriptor kept for display: the prefix and the next <see cref="HintCharacterCount" /> characters,
        ///     enough to tell tokens apart.
        /// </summary>
        public static string HintFor(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return string.Empty;
            }

            // Prefix plus 8 gives a 12-character hint such as the prefix and 8 body characters.
            // Min guards against short input.
            int length = Math.Min(Prefix.Length + HintCharacterCount, token.Length);
            return token[..length];
        }

        /// <summary>Base64 with the standard alphabet made URL-safe and the padding dropped, so a token survives a header or a form field intact.</summary>
        private static string ToUrlSafeBase64(byte[] bytes)
        {
            // Thirty-two bytes produce 44 base64 characters with one '=' of padding; trimming the
            // padding leaves 43.
            return Convert.ToBase64String(bytes).Replace('+', '-').Replace('/', '_').TrimEnd('=');
        }
    }
}
