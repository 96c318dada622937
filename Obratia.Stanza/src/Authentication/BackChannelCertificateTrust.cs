using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Obratia.Stanza.Authentication
{
    /// <summary>
    /// Trust for the back-channel legs Stanza drives itself.
    ///
    /// Everything Stanza trusts beyond the system roots is exactly what the operator
    /// configured under OpenIdConnect:CaCertificatePath.
    /// </summary>
    public static class BackchannelCertificateTrust
    {
        /// <summary>
        /// Reads the configured anchors.
        ///
        /// Null when no path is configured — meaning trust the system store.
        /// Throws when a path is configured but unreadable, or names a file
        /// containing nothing usable: silently falling back to the system store
        /// would mask a PEM-versus-DER mistake rather than reporting it.
        /// </summary>
        public static X509Certificate2Collection Load(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return null;
            }

            if (!File.Exists(path))
            {
                throw new FileNotFoundException(
                    $"OpenIdConnect:CaCertificatePath names a file that does not exist: '{path}'", path);
            }

            var certificates = new X509Certificate2Collection();

            // Any PEM import failure is swallowed so that DER is tried next; only the DER failure
            // is reported.
            try
            {
                certificates.ImportFromPemFile(path);
            }
            catch (Exception)
            {
                // Not PEM at all — see the fallback below.
                certificates.Clear();
            }

            // A PEM file with no certificate blocks can import nothing without throwing, so an
            // empty collection also triggers the DER attempt.
            if (certificates.Count == 0)
            {
                try
                {
                    certificates.Import(path);
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException(
                        $"OpenIdConnect:CaCertificatePath '{path}' is not a certificate file Stanza can read. " +
                        "Expected PEM (.pem/.crt) or DER (.cer/.crt).", ex);
                }
            }

            if (certificates.Count == 0)
            {
                throw new InvalidOperationException(
                    $"OpenIdConnect:CaCertificatePath '{path}' contains no certificate.");
            }

            return certificates;
        }

        /// <summary>
        /// An HttpClient handler that trusts the configured anchors on top of
        /// the system store.
        /// </summary>
        public static HttpMessageHandler HandlerFor(X509Certificate2Collection trusted)
        {
            // With no anchors supplied only system-store validation passes, because IsTrusted
            // refuses anything that reports errors.
            var anchors = trusted ?? new X509Certificate2Collection();

            return new HttpClientHandler
            {
                ServerCertificateCustomValidationCallback =
                    (_, certificate, chain, errors) => IsTrusted(certificate, chain, errors, anchors)
            };
        }

        /// <summary>
        /// Whether a back-channel leg may proceed despite the reported errors.
        ///
        /// A site no anchor names keeps every error it had.
        /// </summary>
        public static bool IsTrusted(
            X509Certificate2 certificate,
            X509Chain chain,
            SslPolicyErrors errors,
            X509Certificate2Collection trusted)
        {
            if (errors == SslPolicyErrors.None)
            {
                return true;
            }

            // Anchors are never used to excuse a missing certificate, and with no anchors any
            // error is refused.
            if (certificate == null || trusted == null || trusted.Count == 0)
            {
                return false;
            }

            // Anchors excuse only chain trust errors; a wrong host name or a missing certificate
            // is refused whatever the anchors say.
            if (errors.HasFlag(SslPolicyErrors.RemoteCertificateNameMismatch) ||
                errors.HasFlag(SslPolicyErrors.RemoteCertificateNotAvailable))
            {
                return false;
            }

            // A leaf that is itself one of the anchors is trusted outright.
            foreach (var anchor in trusted)
            {
                // Byte-for-byte comparison of the DER encodings, so a pinned self-signed leaf
                // passes without building a chain.
                if (certificate.RawData.AsSpan().SequenceEqual(anchor.RawData))
                {
                    return true;
                }
            }

            var policy = new X509Chain();
            try
            {
                // Custom root trust means only the configured anchors can end the chain, and the
                // system roots play no part at this step.
                policy.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust;
                // Revocation is not checked for chains that end at a configured anchor.
                policy.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                policy.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;

                foreach (var anchor in trusted)
                {
                    policy.ChainPolicy.CustomTrustStore.Add(anchor);
                }

                // Intermediates the server presented are offered as extra material so the chain
                // can reach an anchor that sits above them.
                if (chain != null)
                {
                    foreach (var element in chain.ChainElements)
                    {
                        policy.ChainPolicy.ExtraStore.Add(element.Certificate);
                    }
                }

                return policy.Build(certificate);
            }
            finally
            {
                policy?.Dispose();
            }
        }

        /// <summary>
        /// The configured anchors together with Stanza's own certificates.
        ///
        /// Null when there is nothing to offer.
        /// </summary>
        public static X509Certificate2Collection Combine(
            X509Certificate2Collection configured, X509Certificate2Collection ownCertificates)
        {
            var offered = new X509Certificate2Collection();
            // Configured anchors come first and own certificates second; duplicates are kept, not
            // removed.
            foreach (var source in new[] { configured, ownCertificates })
            {
                if (source != null)
                {
                    foreach (var certificate in source)
                    {
                        offered.Add(certificate);
                    }
                }
            }

            return offered.Count == 0 ? null : offered;
        }

        /// <summary>Subject and expiry of each anchor, for the configuration report.</summary>
        public static string Describe(X509Certificate2Collection trusted)
        {
            if (trusted == null || trusted.Count == 0)
            {
                return "none";
            }

            var described = new List<string>();
            foreach (var certificate in trusted)
            {
                // The expiry is shown as the date only.
                described.Add($"{certificate.Subject} (expires {certificate.NotAfter:yyyy-MM-dd})");
            }

            return string.Join("; ", described);
        }
    }
}
