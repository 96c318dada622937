namespace Obratia.Glimpse.Core.Extensions;

/// <summary>
/// Encrypts and decrypts stored alias credentials with the locations' Encryption.
/// </summary>
public static class EncryptionExt
{
    public static string Encrypt(this string value) => Locations.Encryption.Encrypt(value);

    public static string Decrypt(this string encrypted) => Locations.Encryption.Decrypt(encrypted);
}
