using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Security.Cryptography.X509Certificates;
namespace Obratia.Stanza.Certificates;

/// <summary>
/// A PEM-encoded server certificate and its PKCS#8 private key, for Keycloak's HTTPS
/// listener.
/// </summary>
/// <param name="CertificatePem">The certificate, PEM-encoded.</param>
/// <param name="PrivateKeyPem">The key, PEM-encoded as PKCS#8.</param>
/// <param name="HostNames">
/// The DNS names and IP addresses the certificate answers to - Keycloak's public hostname
/// most of all, since TLS is verified by name and a certificate missing it is rejected.
/// </param>
/// <param name="ExpiresUtc">The certificate's NotAfter date.</param>
public sealed record KeycloakCertificatePair(string CertificatePem,
                                             string PrivateKeyPem,
                                             IReadOnlyList<string> HostNames,
                                             DateTime ExpiresUtc)
{
}

/// <summary>
/// The host names a Keycloak server certificate is issued for, and the certificate itself.
/// </summary>
public static class KeycloakCertificate
{
    /// <summary>
    /// Understands what a user actually types - one name or several, separated by commas,
    /// semicolons or new lines, and a URL as readily as a bare name - and turns it into the
    /// list a certificate is issued for.
    /// </summary>
    public static IReadOnlyList<string> ParseHostNames(IEnumerable<string> supplied)
    {
        var names = new List<string>();

        // A null sequence gives an empty list.
        foreach (var entry in supplied ?? Array.Empty<string>())
        {
            if (string.IsNullOrWhiteSpace(entry))
            {
                continue;
            }

            foreach (var part in entry.Split(new[] {',', ';', '\r', '\n'}, StringSplitOptions.RemoveEmptyEntries))
            {
                var name = Normalise(part);

                // Duplicates are compared case-insensitively, and the first spelling and the input
                // order are kept.
                if (!string.IsNullOrEmpty(name) && !names.Contains(name, StringComparer.OrdinalIgnoreCase))
                {
                    names.Add(name);
                }
            }
        }

        return names;
    }

    /// <summary>
    /// Labels start and end with a letter, digit or underscore, with hyphens only inside. One
    /// leading *. allows a wildcard.
    /// </summary>
    static readonly Regex PlausibleDnsName = new(@"^(\*\.)?([A-Za-z0-9_](-*[A-Za-z0-9_])*)(\.[A-Za-z0-9_](-*[A-Za-z0-9_])*)*$", RegexOptions.Compiled);

    /// <summary>
    /// Says why a set of host names is unusable, or <c>null</c> when it is one to issue
    /// reliably against.
    /// </summary>
    public static string Validate(IReadOnlyCollection<string> hostNames)
    {
        if (hostNames == null || hostNames.Count == 0)
        {
            return "Enter the host name or IP address that Stanza will use to reach Keycloak, for example keycloak.example.com or 10.0.0.5.";
        }

        // IPv6 addresses never match the DNS pattern, so they pass only through
        // IPAddress.TryParse.
        var malformed = hostNames.Where(name => !System.Net.IPAddress.TryParse(name, out _) && !PlausibleDnsName.IsMatch(name)).ToArray();

        if (malformed.Length > 0)
        {
            return "Not a host name or IP address: " + string.Join(", ", malformed);
        }

        // One name that is not loopback is enough to pass.
        if (hostNames.All(IsLoopback))
        {
            return "A certificate for localhost only is no use to Stanza, which reaches Keycloak over the network. Add the host name or IP address other machines use.";
        }

        return null;
    }

    /// <summary>
    /// Mints the pair from a self-signed certificate for <paramref name="hostNames"/>.
    /// </summary>
    public static KeycloakCertificatePair Issue(IReadOnlyList<string> hostNames, DateTimeOffset now, TimeSpan? validity = null)
    {
        using var certificate = ServerCertificate.Create(hostNames, now, validity);
        // The key is exported before the certificate and key are disposed, and the pair keeps only
        // strings.
        using var key         = certificate.GetRSAPrivateKey();

        // NotAfter is in local time, hence the conversion.
        return new KeycloakCertificatePair(
        CertificatePem: certificate.ExportCertificatePem(),
        PrivateKeyPem: key.ExportPkcs8PrivateKeyPem(),
        HostNames: hostNames,
        ExpiresUtc: certificate.NotAfter.ToUniversalTime());
    }

    /// <summary>
    /// The launcher arguments that put a worker's Keycloak onto the shared certificate.
    /// </summary>
    public static string SharedKeyStoreArguments(string keyStorePath, string password, int httpsPort = 8443)
    {
        return
            $"--http-host=0.0.0.0 --https-port={httpsPort} " +
            $"--https-key-store-file={Quote(keyStorePath)} " +
            $"--https-key-store-password={Quote(password)}";
    }

    /// <summary>Quotes a value so it stays a single command-line argument.</summary>
    static string Quote(string value)
    {
        // Backslashes directly before a quote are doubled and the quote is escaped, so p"w becomes
        // "p\"w".
        var escaped = Regex.Replace(value ?? string.Empty, @"(\\*)""", "$1$1\\\"");
        // Trailing backslashes are doubled too, so C:\keys\ becomes "C:\keys\\" and the closing
        // quote is not escaped.
        return "\"" + Regex.Replace(escaped, @"(\\+)$", "$1$1") + "\"";
    }

    /// <summary>Accepts a bare name, a bracketed or bare IP, or a URL, and returns the host.</summary>
    static string Normalise(string value)
    {
        var name = value.Trim()
                        .Trim('"', '\'')
                        .TrimEnd('/');

        if (name.Length == 0)
        {
            return null;
        }

        if (name.Contains("://", StringComparison.Ordinal))
        {
            // Uri.Host keeps the brackets of an IPv6 literal. A URL that fails to parse yields
            // null, and the caller drops it.
            return Uri.TryCreate(name, UriKind.Absolute, out var uri) ? uri.Host.Trim('[', ']') : null;
        }

        // [::1]:8443
        if (name.StartsWith('[') && name.Contains(']'))
        {
            return name[1..name.IndexOf(']')];
        }

        // A bare IPv6 address has colons of its own, so it cannot be split on the port.
        if (System.Net.IPAddress.TryParse(name, out _))
        {
            return name;
        }

        var colon = name.LastIndexOf(':');
        // Only an all-digit suffix counts as a port, so keycloak.example.com:8443 gives
        // keycloak.example.com; an empty suffix also passes, so host: gives host.
        if (colon > 0 && name[(colon + 1)..].All(char.IsAsciiDigit))
        {
            name = name[..colon];
        }

        var slash = name.IndexOf('/');
        // A path after a bare name is cut off, so host/auth gives host.
        if (slash > 0)
        {
            name = name[..slash];
        }

        return name.Length == 0 ? null : name;
    }

    static bool IsLoopback(string name)
    {
        return string.Equals(name, "localhost", StringComparison.OrdinalIgnoreCase) || System.Net.IPAddress.TryParse(name, out var ip) && System.Net.IPAddress.IsLoopback(ip);
    }
}
