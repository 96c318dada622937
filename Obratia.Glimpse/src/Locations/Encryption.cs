/*
 * Converts strings to Base64 AES ciphertext and back, using one key and IV held in static fields
 * for every call. Encrypt sends text through a StreamWriter into a CryptoStream over memory.
 * Decrypt reverses this by decoding Base64 and reading through a decrypting CryptoStream.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace Obratia.Glimpse.Locations;

internal static class Encryption
{
    // Placeholder key material; supply the real values.
    private static readonly byte[] Key = new byte[32];
    /// <summary>
    /// 16 bytes is the AES block size, and the 32-byte Key above selects AES-256.
    /// </summary>
    private static readonly byte[] IV = new byte[16];

    internal static string Encrypt(string value)
    {
        return Convert.ToBase64String(EncryptStringToBytes_Aes(value, Key, IV));
    }

    internal static string Decrypt(string encrypted)
    {
        return DecryptStringFromBytes_Aes(Convert.FromBase64String(encrypted), Key, IV);
    }

    private static byte[] EncryptStringToBytes_Aes(string plainText, byte[] key, byte[] iv)
    {
        // An empty string is rejected like null, so Encrypt("") throws instead of returning an
        // empty ciphertext.
        if (string.IsNullOrEmpty(plainText))
            throw new ArgumentNullException(nameof(plainText));
        if (key == null || key.Length == 0)
            throw new ArgumentNullException(nameof(key));
        if (iv == null || iv.Length == 0)
            throw new ArgumentNullException(nameof(iv));

        using var aes = Aes.Create();
        aes.Key = key;
        aes.IV = iv;
        var encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

        using var output = new MemoryStream();
        // The writer and the crypto stream must be disposed before ToArray. Disposal flushes the
        // writer and makes the CryptoStream write its final padded block; without it the output
        // would be cut short.
        using (var cryptoStream = new CryptoStream(output, encryptor, CryptoStreamMode.Write))
        using (var writer = new StreamWriter(cryptoStream))
        {
            writer.Write(plainText);
        }
        return output.ToArray();
    }

    private static string DecryptStringFromBytes_Aes(byte[] cipherText, byte[] key, byte[] iv)
    {
        if (cipherText == null || cipherText.Length == 0)
            throw new ArgumentNullException(nameof(cipherText));
        if (key == null || key.Length == 0)
            throw new ArgumentNullException(nameof(key));
        if (iv == null || iv.Length == 0)
            throw new ArgumentNullException(nameof(iv));

        using var aes = Aes.Create();
        aes.Key = key;
        aes.IV = iv;
        var decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

        using var input = new MemoryStream(cipherText);
        using var cryptoStream = new CryptoStream(input, decryptor, CryptoStreamMode.Read);
        using var reader = new StreamReader(cryptoStream);
        return reader.ReadToEnd();
    }
}
