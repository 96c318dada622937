using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Obratia.Stanza.Certificates;

/// <summary>
/// Whether an existing certificate may stand, or must be replaced.
/// </summary>
public readonly record struct CertificateAssessment(CertificateHealth Health, string Reason)
{
    /// <summary>
    /// True when a fresh certificate should be minted.
    /// Only our own certificates are ever replaced: a certificate someone else issued is
    /// left alone however badly it fits, because overwriting it would trade a problem for
    /// an outage.
    /// </summary>
    public bool ShouldRegenerate
    {
        get
        {
            return Health is CertificateHealth.Missing or CertificateHealth.Expired or CertificateHealth.WrongHostNames;
        }
    }
}

/// <summary>
/// Judges and creates the certificate Manager serves its HTTPS endpoints with.
/// </summary>
/// <remarks>
/// <para>
/// A generated certificate is a standard TLS server certificate: <c>serverAuth</c> and SANs
/// for every name and address this server answers to.
/// </para>
/// <para>
/// A certificate is replaced when it is unusable - absent, expiring, or issued for names this
/// server answers to. A certificate issued by somebody else is never replaced; see
/// <see cref="CertificateAssessment.ShouldRegenerate"/>.
/// </para>
/// </remarks>
public static class ServerCertificate
{
    /// <summary>
    /// How long a generated certificate is good for.
    /// </summary>
    public static readonly TimeSpan Validity = TimeSpan.FromDays(825);

    /// <summary>
    /// How close to expiry a certificate is regenerated.
    /// </summary>
    public static readonly TimeSpan RenewBefore = TimeSpan.FromDays(30);

    /// <summary>
    /// Configuration key carrying extra host names for the certificate.
    /// </summary>
    /// <remarks>
    /// Only required when clients reach the manager by a name this server cannot discover for
    /// itself - a DNS alias, or a public address behind NAT.
    /// </remarks>
    public const string ConfiguredHostNamesSetting = "CertificateHostNames";

    /// <summary>
    /// Decides what to do with an existing certificate.
    /// </summary>
    /// <remarks>
    /// Read together with <see cref="CertificateAssessment.ShouldRegenerate"/>.
    /// </remarks>
    public static CertificateAssessment Assess(X509Certificate2 existing, IReadOnlyCollection<string> hostNames, DateTimeOffset now, bool hostNamesConfigured = true)
    {
        if (existing is null)
        {
            return new(CertificateHealth.Missing, "No certificate file.");
        }

        var selfSigned = IsSelfSigned(existing);

        // Renew ahead of the date rather than at it: a clock a second or two fast, or a
        // request that arrives just before NotAfter, would otherwise hand a worker a
        // certificate that is expired by the time the handshake completes.
        if (existing.NotAfter.ToUniversalTime() <= now.Add(RenewBefore))
        {
            var lapsed = $"expires {existing.NotAfter:yyyy-MM-dd}";

            if (!selfSigned)
            {
                return new(CertificateHealth.NotOurs, $"The certificate {lapsed} and was issued by '{existing.Issuer}'. " +
                                                      "Stanza will not replace a certificate it did not issue; renew it with whoever did.");
            }

            return new(CertificateHealth.Expired, $"The certificate {lapsed}.");
        }

        var covered = MissingHostNames(existing, hostNames);

        if (covered.Count == 0)
        {
            return new(CertificateHealth.Usable, "The certificate is in date and covers this server's addresses.");
        }

        var missing = string.Join(", ", covered);

        // No name was configured, so these were read from the machine itself. Only missing
        // loopback names on a certificate of our own lead to a new one; any other gap is
        // reported and the certificate is kept.
        if (!hostNamesConfigured)
        {
            var loopback = covered.Where(IsLoopbackName).ToArray();

            if (loopback.Length > 0 && selfSigned)
            {
                return new(CertificateHealth.WrongHostNames,
                           "The certificate does not cover: " + string.Join(", ", loopback) + ", " +
                           "which this server always answers to.");
            }

            return new(CertificateHealth.Usable,
                       $"The certificate is in date. It does not cover {missing}, which this server also answers to; " +
                       $"set {ConfiguredHostNamesSetting} if clients use those addresses.");
        }

        if (!selfSigned)
        {
            return new(CertificateHealth.NotOurs,
                       $"The certificate does not cover: {missing}, and was issued by '{existing.Issuer}'. " +
                       $"Stanza will not replace a certificate it did not issue.");
        }

        return new(CertificateHealth.WrongHostNames, "The certificate does not cover: " + missing + ".");
    }

    /// <summary>
    /// The names in <paramref name="hostNames"/> the certificate is not valid for, in order.
    /// </summary>
    public static IReadOnlyCollection<string> MissingHostNames(X509Certificate2 certificate, IReadOnlyCollection<string> hostNames)
    {
        if (hostNames is null || hostNames.Count == 0)
        {
            return Array.Empty<string>();
        }

        var covered = SubjectAlternativeNames(certificate);

        return hostNames.Where(host => !string.IsNullOrWhiteSpace(host))
                        .Where(host => !covered.Contains(host.Trim(), StringComparer.OrdinalIgnoreCase))
                        .Distinct(StringComparer.OrdinalIgnoreCase)
                        .ToArray();
    }

    /// <summary>
    /// Every name and address the certificate claims to answer to.
    /// </summary>
    public static ISet<string> SubjectAlternativeNames(X509Certificate2 certificate)
    {
        var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        if (certificate is null)
        {
            return names;
        }

        foreach (var extension in certificate.Extensions)
        {
            if (extension.Oid?.Value != "2.5.29.17")
            {
                continue;
            }

            // Format(false) renders the list separated by commas, each item "DNS Name=host"
            // on Windows, "DNS:host" on Linux, or a bare value, so all three are accepted.
            foreach (var line in extension.Format(false).Split(',', StringSplitOptions.RemoveEmptyEntries))
            {
                var value = line.Contains('=') ? line[(line.IndexOf('=') + 1)..] : line[(line.IndexOf(':') + 1)..];

                if (!string.IsNullOrWhiteSpace(value))
                {
                    names.Add(value.Trim());
                }
            }
        }

        return names;
    }

    /// <summary>
    /// True for <c>localhost</c> and the loopback addresses.
    /// </summary>
    public static bool IsLoopbackName(string name)
    {
        return string.Equals(name, "localhost", StringComparison.OrdinalIgnoreCase) ||
               IPAddress.TryParse(name, out var address) && IPAddress.IsLoopback(address);
    }

    /// <summary>
    /// True when a certificate is its own issuer, which is what Stanza's generated
    /// certificates are and what anything issued by a CA is not.
    /// </summary>
    public static bool IsSelfSigned(X509Certificate2 certificate)
    {
        return certificate is not null && string.Equals(certificate.Subject, certificate.Issuer, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Creates a self-signed certificate for <paramref name="hostNames"/>.
    /// </summary>
    public static X509Certificate2 Create(IReadOnlyCollection<string> hostNames, DateTimeOffset now, TimeSpan? validity = null)
    {
        var hosts = (hostNames ?? Array.Empty<string>()).Where(host => !string.IsNullOrWhiteSpace(host))
                                                        .Select(host => host.Trim())
                                                        .Distinct(StringComparer.OrdinalIgnoreCase)
                                                        .ToArray();

        if (hosts.Length == 0)
        {
            throw new ArgumentException("A certificate needs at least one host name.", nameof(hostNames));
        }

        using var rsa = RSA.Create(2048);

        // The subject carries the primary name.
        var request = new CertificateRequest($"CN={hosts[0]}", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);

        var sans = new SubjectAlternativeNameBuilder();
        foreach (var host in hosts)
        {
            if (IPAddress.TryParse(host, out var address))
            {
                sans.AddIpAddress(address);
            }
            else
            {
                sans.AddDnsName(host);
            }
        }

        request.CertificateExtensions.Add(sans.Build(critical: false));

        // basicConstraints and keyUsage are critical, as RFC 5280 requires of them.
        request.CertificateExtensions.Add(new X509BasicConstraintsExtension(certificateAuthority: false,
                                                                            hasPathLengthConstraint: false,
                                                                            pathLengthConstraint: 0,
                                                                            critical: true));

        request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment, critical: true));

        request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection
        {
            new("1.3.6.1.5.5.7.3.1") // id-kp-serverAuth
        }, critical: false));

        // Back-dated a minute for clock skew between this machine and anything that verifies
        // the handshake.
        return request.CreateSelfSigned(now.AddMinutes(-1), now.Add(validity ?? Validity));
    }

    /// <summary>
    /// Host names worth putting in a generated certificate: the machine's own DNS name, its
    /// non-loopback addresses, and localhost.
    /// </summary>
    public static IReadOnlyCollection<string> LocalHostNames()
    {
        var names = new List<string>();

        void Add(string name)
        {
            if (!string.IsNullOrWhiteSpace(name) && !names.Contains(name, StringComparer.OrdinalIgnoreCase))
            {
                names.Add(name);
            }
        }

        try
        {
            Add(Dns.GetHostName());

            var properties = IPGlobalProperties.GetIPGlobalProperties();
            if (!string.IsNullOrWhiteSpace(properties.DomainName))
            {
                Add(properties.HostName + "." + properties.DomainName);
            }
        }
        catch (Exception)
        {
            // No resolver entry for this host is an ordinary configuration, not a fault, and
            // the addresses and localhost below still give a certificate that works.
        }

        try
        {
            foreach (var address in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                if (address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(address))
                {
                    Add(address.ToString());
                }
            }
        }
        catch (Exception)
        {
            // As above.
        }

        Add("localhost");
        Add("127.0.0.1");

        return names;
    }
}
