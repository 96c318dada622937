using System.Linq;
using System.Threading;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Settings;
using Obratia.Stanza.Settings.Managers;

namespace Obratia.Stanza.Controllers;

/// <summary>
/// Parameters for a connection test against an unsaved authority. <see cref="ClientId"/> and
/// <see cref="ClientSecret"/> may be omitted, in which case the configured values are used.
/// </summary>
public class OpenIdConnectTestRequest
{
    public string Authority { get; set; }
    public string ClientId { get; set; }
    public string ClientSecret { get; set; }
    public bool? RequireHttpsMetadata { get; set; }
    public string CaCertificatePath { get; set; }
}

public class OpenIdConnectSettingsUpdate
{
    public string Authority { get; set; }
    public string ClientId { get; set; }

    /// <summary>Only read on update; never returned.</summary>
    public string ClientSecret { get; set; }

    public bool RequireHttpsMetadata { get; set; } = true;
    public string CaCertificatePath { get; set; }
}

public class OpenIdConnectSettingsDto
{
    public string Authority { get; set; }
    public string ClientId { get; set; }
    public bool ClientSecretConfigured { get; set; }
    public bool RequireHttpsMetadata { get; set; }
    public string CaCertificatePath { get; set; }
}

/// <summary>The server's own certificate as the settings page shows it.</summary>
public class SharedServerCertificateDto
{
    /// <summary>False when no usable server certificate is configured.</summary>
    public bool Available { get; set; }

    public string KeyStorePath { get; set; }
    public string KeyStorePassword { get; set; }
    public string[] HostNames { get; set; }
    public System.DateTime? ExpiresUtc { get; set; }

    /// <summary>Keycloak's startup lines for serving on the server's own keystore.</summary>
    public string KeycloakArguments { get; set; }
}

public class KeycloakCertificateRequest
{
    public string[] HostNames { get; set; }
}

public class KeycloakCertificateDto
{
    public string CertificatePem { get; set; }
    public string PrivateKeyPem { get; set; }
    public string[] HostNames { get; set; }
    public System.DateTime ExpiresUtc { get; set; }
    public string TrustedCopyPath { get; set; }
    public bool TrustConfigured { get; set; }
}

/// <summary>
/// Operator settings exposed to the web UI. These are settings the browser needs that no other
/// authenticated endpoint returns. Kept deliberately small: only what the UI actually requires.
/// </summary>
[Route("api/settings")]
public class SettingsController : Controller
{
    private readonly ILoadBalanceSettingsManager _loadBalanceSettingsManager;
    private readonly IUserAuthenticator _userAuthenticator;
    private readonly IAuthenticationSettingsManager _authenticationSettingsManager;

    /// <summary>The trusted copy of the Keycloak certificate, kept beside the connection settings.</summary>
    private const string TrustedKeycloakCertificateFile = "keycloak-cert.pem";

    public SettingsController(
        ILoadBalanceSettingsManager loadBalanceSettingsManager,
        IUserAuthenticator userAuthenticator,
        IAuthenticationSettingsManager authenticationSettingsManager)
    {
        _loadBalanceSettingsManager = loadBalanceSettingsManager;
        _userAuthenticator = userAuthenticator;
        _authenticationSettingsManager = authenticationSettingsManager;
    }

    /// <summary>Gets the role this server is configured for in a load balancing pair.</summary>
    /// <remarks>
    /// Needed by the login page while the user is signed out, when no other call to the API can
    /// succeed. Returns only the role, which a client could already determine by other means.
    /// </remarks>
    [HttpGet("role")]
    [AllowAnonymous]
    [ProducesResponseType(typeof(SuccessWithPayload<LoadBalanceSettings.RoleType>), 200)]
    public Result GetLoadBalanceRole()
    {
        // This runs with no permission check, so it must return nothing beyond the role.
        return new SuccessWithPayload<LoadBalanceSettings.RoleType>(_loadBalanceSettingsManager.GetLoadBalanceRole());
    }

    /// <summary>The configured OpenID Connect provider. The client secret is never returned.</summary>
    [HttpGet("openid-connect")]
    [ProducesResponseType(typeof(SuccessWithPayload<OpenIdConnectSettingsDto>), 200)]
    public Result GetOpenIdConnectSettings()
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.ManageSystem))
            return new NotAuthorized();

        // The secret is reduced to a flag, so the real value never leaves the server through this
        // endpoint.
        return new SuccessWithPayload<OpenIdConnectSettingsDto>(Sanitised(ConfiguredSettings()));
    }

    /// <summary>Replaces the OpenID Connect settings. Takes effect once the service is restarted.</summary>
    [HttpPut("openid-connect")]
    [ProducesResponseType(typeof(SuccessWithPayload<OpenIdConnectSettingsDto>), 200)]
    public Result UpdateOpenIdConnectSettings([FromBody] OpenIdConnectSettingsUpdate update)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.ManageSystem))
            return new NotAuthorized();

        // A missing or unparsable body binds to null and is rejected before the manager sees it.
        if (update == null)
            return new Failure("No OpenID Connect settings were supplied");

        Result saved = _authenticationSettingsManager.UpdateOpenIdConnect(new OpenIdConnectSettings
        {
            Authority = update.Authority,
            ClientId = update.ClientId,
            ClientSecret = update.ClientSecret,
            RequireHttpsMetadata = update.RequireHttpsMetadata,
            CaCertificatePath = update.CaCertificatePath
        });

        // Any non-Success result from the manager is passed through unchanged, including its
        // message.
        if (saved is not Success)
            return saved;

        // The settings are read back after saving, so the response shows what was stored rather
        // than what was sent.
        return new SuccessWithPayload<OpenIdConnectSettingsDto>(Sanitised(ConfiguredSettings()));
    }

    private static OpenIdConnectSettingsDto Sanitised(OpenIdConnectSettings settings)
    {
        return new OpenIdConnectSettingsDto
        {
            Authority = settings.Authority,
            ClientId = settings.ClientId,
            ClientSecretConfigured = !string.IsNullOrWhiteSpace(settings.ClientSecret),
            RequireHttpsMetadata = settings.RequireHttpsMetadata,
            CaCertificatePath = settings.CaCertificatePath
        };
    }

    /// <summary>Tests the OpenID Connect provider without signing anyone in.</summary>
    [HttpPost("openid-connect/test")]
    [ProducesResponseType(typeof(SuccessWithPayload<OpenIdConnectTestResult>), 200)]
    public async System.Threading.Tasks.Task<Result> TestOpenIdConnect(
        [FromBody] OpenIdConnectTestRequest request,
        CancellationToken cancellationToken)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.ManageSystem))
            return new NotAuthorized();

        OpenIdConnectSettings configured = ConfiguredSettings();

        // Values not supplied keep the configured ones, so the provider can be retested without
        // retyping credentials it already holds. The stored secret is only used for the configured
        // authority; a different authority must be tested with a secret supplied in the request.
        string authority = Fallback(request?.Authority, configured.Authority);
        bool configuredAuthority = SameAuthority(authority, configured.Authority);

        OpenIdConnectSettings candidate = new OpenIdConnectSettings
        {
            Authority = authority,
            ClientId = Fallback(request?.ClientId, configured.ClientId),
            ClientSecret = configuredAuthority
                ? Fallback(request?.ClientSecret, configured.ClientSecret)
                : request?.ClientSecret,
            RequireHttpsMetadata = request?.RequireHttpsMetadata ?? configured.RequireHttpsMetadata,
            CaCertificatePath = Fallback(request?.CaCertificatePath, configured.CaCertificatePath)
        };

        OpenIdConnectDiagnostics diagnostics = new OpenIdConnectDiagnostics(OwnServerCertificates());

        // When this request's address yields usable client URLs, the redirect URI is included in the test.
        KeycloakClientUrls urls = ClientUrls();

        OpenIdConnectTestResult result = await diagnostics.TestAsync(
            candidate,
            cancellationToken,
            urls.Usable ? urls.RedirectUri : null);

        return new SuccessWithPayload<OpenIdConnectTestResult>(result);
    }

    /// <summary>The redirect URIs Keycloak should be seeded with, built from this request.</summary>
    private KeycloakClientUrls ClientUrls() => KeycloakClientUrls.For(Request?.Scheme, Request?.Host.Value);

    /// <summary>
    /// The server's own certificate, offered as the client certificate for both ends of an
    /// OpenID Connect connection.
    /// </summary>
    private static System.Security.Cryptography.X509Certificates.X509Certificate2Collection OwnServerCertificates()
    {
        return Certificates.ServerCertificateMaintenance.ConfiguredCertificates(
            AppSettingsMigrator.SettingsFiles.WebServerSettings, null, null);
    }

    /// <summary>Keeps a certificate being replaced, so a deployed trust anchor is never silently destroyed.</summary>
    private static void KeepPrevious(string path)
    {
        if (!System.IO.File.Exists(path))
            return;

        // The timestamp has second resolution. Two replacements in the same second share a name,
        // and the overwrite flag on Move replaces the earlier backup.
        string ts = System.DateTime.UtcNow.ToString("yyyyMMddHHmmss");
        System.IO.File.Move(path, $"{path}.replaced-{ts}", true);
    }

    private OpenIdConnectSettings ConfiguredSettings()
    {
        // A provider that is not configured reads as an empty settings object, so callers never
        // have to check for null.
        return _authenticationSettingsManager.GetOpenIdConnect() ?? new OpenIdConnectSettings();
    }

    private static string Fallback(string supplied, string configured)
    {
        // Whitespace-only input counts as not supplied, so "  " falls back to the configured
        // value.
        return string.IsNullOrWhiteSpace(supplied) ? configured : supplied;
    }

    private static bool SameAuthority(string candidate, string configured)
    {
        // An empty authority on either side never counts as the configured one, so a blank
        // configuration never releases a secret.
        if (string.IsNullOrWhiteSpace(candidate) || string.IsNullOrWhiteSpace(configured))
            return false;

        return string.Equals(candidate.Trim().TrimEnd('/'), configured.Trim().TrimEnd('/'), System.StringComparison.Ordinal);
    }

    /// <summary>The server's own certificate and how Keycloak should be started to serve it.</summary>
    [HttpGet("openid-connect/server-certificate")]
    [ProducesResponseType(typeof(SuccessWithPayload<SharedServerCertificateDto>), 200)]
    public Result GetServerCertificate()
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.ManageSystem))
            return new NotAuthorized();

        Certificates.ConfiguredCertificateFile file =
            Certificates.ServerCertificateMaintenance.ConfiguredFiles(AppSettingsMigrator.SettingsFiles.WebServerSettings, null, null)
                .FirstOrDefault();

        System.Security.Cryptography.X509Certificates.X509Certificate2Collection certificates = OwnServerCertificates();

        // Every certificate loaded is disposed, including on the unavailable and exception paths.
        // Nothing returned keeps a reference to them, because only the derived values are copied
        // out.
        try
        {
            // Both a configured file and at least one loadable certificate are needed. Either
            // missing reports Available = false rather than an error.
            if (file is null || certificates.Count == 0)
                return new SuccessWithPayload<SharedServerCertificateDto>(new SharedServerCertificateDto { Available = false });

            // Only the first certificate in the collection describes the server. Host names and
            // expiry come from it alone.
            System.Security.Cryptography.X509Certificates.X509Certificate2 first = certificates[0];

            return new SuccessWithPayload<SharedServerCertificateDto>(new SharedServerCertificateDto
            {
                Available = true,
                KeyStorePath = file.Path,
                KeyStorePassword = file.Password,
                HostNames = Certificates.ServerCertificate.SubjectAlternativeNames(first).ToArray(),
                ExpiresUtc = first.NotAfter.ToUniversalTime(),
                KeycloakArguments = Certificates.KeycloakCertificate.SharedKeyStoreArguments(file.Path, file.Password, 8443)
            });
        }
        finally
        {
            foreach (System.Security.Cryptography.X509Certificates.X509Certificate2 certificate in certificates)
                certificate.Dispose();
        }
    }

    /// <summary>
    /// Issues a certificate for Keycloak and makes StanZA trust it.
    /// </summary>
    /// <remarks>
    /// The trusted copy is written before settings are saved: a saved trust anchor pointing at a
    /// missing file would make every sign-in fail from then on.
    /// </remarks>
    [HttpPost("openid-connect/keycloak-certificate")]
    [ProducesResponseType(typeof(SuccessWithPayload<KeycloakCertificateDto>), 200)]
    public Result GenerateKeycloakCertificate([FromBody] KeycloakCertificateRequest request)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.ManageSystem))
            return new NotAuthorized();

        // Host names are parsed, then validated, before anything is issued. A validation message
        // is returned as a Failure, and nothing is written.
        System.Collections.Generic.IReadOnlyList<string> hosts = Certificates.KeycloakCertificate.ParseHostNames(request?.HostNames);
        string rejected = Certificates.KeycloakCertificate.Validate(hosts);
        if (rejected != null)
            return new Failure(rejected);

        Certificates.KeycloakCertificatePair pair;
        try
        {
            pair = Certificates.KeycloakCertificate.Issue(hosts, System.DateTimeOffset.UtcNow);
        }
        catch (System.Exception ex)
        {
            // Any issuing error is reported as a Failure with its message. No file or setting has
            // been changed at this point.
            return new Failure($"The certificate could not be created: {ex.Message}");
        }

        string trustPath = System.IO.Path.Combine(AppSettingsMigrator.StanzaData.Path, TrustedKeycloakCertificateFile);

        try
        {
            // The new copy is written beside trustPath first, and the previous trusted copy is only
            // renamed once that write has succeeded. A failed write therefore leaves the old file at
            // trustPath; a replaced certificate survives under its .replaced name.
            string pendingPath = trustPath + ".new";
            System.IO.File.WriteAllText(pendingPath, pair.CertificatePem);
            KeepPrevious(trustPath);
            System.IO.File.Move(pendingPath, trustPath, true);
        }
        catch (System.Exception ex)
        {
            // A failure to write the trusted copy still returns success with the issued pair, so
            // the key the caller just received is not lost. TrustConfigured is false and settings
            // are not touched, so no saved anchor points at a missing file.
            return new SuccessWithPayload<KeycloakCertificateDto>(new KeycloakCertificateDto
            {
                CertificatePem = pair.CertificatePem,
                PrivateKeyPem = pair.PrivateKeyPem,
                HostNames = pair.HostNames.ToArray(),
                ExpiresUtc = pair.ExpiresUtc,
                TrustedCopyPath = $"could not be saved: {ex.Message}",
                TrustConfigured = false
            });
        }

        OpenIdConnectSettings configured = ConfiguredSettings();

        // ClientSecret is null here, so only the trust anchor changes. Whether null keeps the
        // stored secret depends on UpdateOpenIdConnect, which this code does not show.
        bool trusted = _authenticationSettingsManager.UpdateOpenIdConnect(new OpenIdConnectSettings
        {
            Authority = configured.Authority,
            ClientId = configured.ClientId,
            ClientSecret = null,
            RequireHttpsMetadata = configured.RequireHttpsMetadata,
            CaCertificatePath = trustPath
        }) is Success;

        // TrustConfigured reports whether the settings save succeeded. On false, the trusted copy
        // is on disk but the settings are unchanged.
        return new SuccessWithPayload<KeycloakCertificateDto>(new KeycloakCertificateDto
        {
            CertificatePem = pair.CertificatePem,
            PrivateKeyPem = pair.PrivateKeyPem,
            HostNames = pair.HostNames.ToArray(),
            ExpiresUtc = pair.ExpiresUtc,
            TrustedCopyPath = trustPath,
            TrustConfigured = trusted
        });
    }
}
