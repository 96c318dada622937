/*
 * Runs the requests that OpenID Connect sign-in makes against an authority and records each step
 * as an Ok, Failed or Skipped check with a detail and a remedy. TestAsync drives the run: it
 * validates the settings, builds an HttpClient with any extra trusted certificates, fetches the
 * discovery document, compares the issuer, probes the client secret at the introspection endpoint
 * and, if a redirect URI is given, probes the authorization endpoint. Every step appends to one
 * shared checks list in that order. A failure in settings, client creation or discovery ends the
 * run early. Result turns the list into a summary that starts with the first failure.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.Authentication;

/// <summary>
/// Answers, before anyone asks, why OpenID Connect sign-in cannot work as configured.
///
/// <para>
/// This class repeats the steps taken against the authority at sign-in — fetch the
/// discovery document, compare the issuer, check the client credential and the
/// redirect URI — and reports each step in words someone can act on. It does no
/// authentication of its own.
/// </para>
/// </summary>
public sealed class OpenIdConnectDiagnostics
{
    /// <summary>
    /// Applied to every request made by the client from CreateClient. Reachability quotes it in
    /// whole seconds when a request is cancelled, so changing it also changes that message ("10
    /// seconds").
    /// </summary>
    private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);
    private const string DiscoveryPath = ".well-known/openid-configuration";

    // Server certificates trusted in addition to the configured CA certificates.
    private readonly X509Certificate2Collection? _ownCertificates;

    /// <summary>
    /// A null or empty collection adds no "own server certificate" source in CreateClient.
    /// </summary>
    public OpenIdConnectDiagnostics(X509Certificate2Collection? ownCertificates = null)
    {
        _ownCertificates = ownCertificates;
    }

    /// <summary>
    /// Each early return builds the result from the checks gathered so far, and Endpoints is filled
    /// only once discovery has succeeded. A null or blank redirectUri skips the redirect probe
    /// without adding any check for it.
    /// </summary>
    public async Task<OpenIdConnectTestResult> TestAsync(
        OpenIdConnectSettings settings,
        CancellationToken cancellationToken = default,
        string? redirectUri = null)
    {
        var checks = new List<OpenIdConnectCheck>();

        // ValidateSettings has already added its Failed check before it returns null, so this
        // pattern both extracts the authority and ends the run.
        if (ValidateSettings(settings, checks) is not { } authority)
            return Result(checks);

        HttpClient client;

        try
        {
            // Loading the CA certificate file can throw. The catch turns any exception from this
            // call into a Certificate trust failure instead of letting it escape TestAsync.
            client = CreateClient(settings, checks);
        }
        catch (Exception ex)
        {
            checks.Add(Failed("Certificate trust",
                ex.Message,
                "Correct OpenIdConnect:CaCertificatePath, or remove it to use the operating system's trust store."));
            return Result(checks);
        }

        // Disposes the client on every return path below, including the early return when
        // discovery fails.
        using (client)
        {
            var discovery = await FetchDiscoveryAsync(client, authority, checks, cancellationToken);

            if (discovery is not { } document)
                return Result(checks);

            // Read before the probes because both the credential check and the redirect check look
            // up their URLs in this dictionary by name.
            var endpoints = ReadEndpoints(document);

            // A mismatched issuer adds a Failed check but does not stop the run, so the later
            // probes still report. Result still chooses the first failure for the summary.
            CheckIssuer(document, authority, checks);

            await CheckClientCredentialsAsync(client, endpoints, settings, checks, cancellationToken);

            await CheckRedirectUriAsync(client, endpoints, settings, redirectUri,
                checks, cancellationToken);

            return Result(checks, endpoints);
        }
    }

    // -----------------------------------------------------------------------------

    private static Uri? ValidateSettings(OpenIdConnectSettings? settings, List<OpenIdConnectCheck> checks)
    {
        // The checks run in a fixed order and return at the first problem, so at most one Settings
        // check is added. A null settings object is reported the same way as a missing Authority.
        if (string.IsNullOrWhiteSpace(settings?.Authority))
        {
            checks.Add(Failed("Settings",
                "No Authority is configured.",
                "Set OpenIdConnect:Authority to your realm's URL, for example "
                    + "https://keycloak.example.com:8443/realms/stanza"));
            return null;
        }

        // Rejects relative addresses and any scheme other than http or https.
        if (!Uri.TryCreate(settings.Authority, UriKind.Absolute, out var authority)
            || (authority.Scheme != Uri.UriSchemeHttp && authority.Scheme != Uri.UriSchemeHttps))
        {
            checks.Add(Failed("Settings",
                $"Authority '{settings.Authority}' is not an http or https URL.",
                "Use the full realm URL, for example "
                    + "https://keycloak.example.com:8443/realms/stanza"));
            return null;
        }

        // Collects both names so that a single message lists every gap, for example "Missing:
        // ClientId, ClientSecret."
        var missing = new List<string>();
        if (string.IsNullOrWhiteSpace(settings.ClientId)) missing.Add("ClientId");
        if (string.IsNullOrWhiteSpace(settings.ClientSecret)) missing.Add("ClientSecret");

        if (missing.Count > 0)
        {
            checks.Add(Failed("Settings",
                $"Missing: {string.Join(", ", missing)}.",
                "ClientId is the client you created in Keycloak ('stanza'); "
                    + "ClientSecret is on that client's Credentials tab."));
            return null;
        }

        // The handler would refuse this configuration outright, with an exception of
        // its own. Naming it here spares the reader hunting for the cause.
        if (authority.Scheme == Uri.UriSchemeHttp && settings.RequireHttpsMetadata)
        {
            checks.Add(Failed("Settings",
                $"Authority is plain HTTP, but RequireHttpsMetadata is true, so Stanza will refuse it at sign-in.",
                "Use an https Authority. Setting RequireHttpsMetadata to false is for "
                    + "development only."));
            return null;
        }

        // Reached only when every test above passes. The message reports that the secret is
        // present but never includes its value.
        checks.Add(Ok("Settings", $"Authority {authority}, client '{settings.ClientId}', secret present."));
        return authority;
    }

    private HttpClient CreateClient(OpenIdConnectSettings settings, List<OpenIdConnectCheck> checks)
    {
        var file = BackchannelCertificateTrust.Load(settings.CaCertificatePath);
        var trusted = BackchannelCertificateTrust.Combine(file, _ownCertificates);

        // These sources feed only the message. The Ok check is added only when at least one source
        // exists, so a run using the default trust store has no Certificate trust entry.
        var sources = new List<string>();
        if (file is not null)
            sources.Add($"the certificate(s) in {settings.CaCertificatePath} — {BackchannelCertificateTrust.Describe(file)}");
        if (_ownCertificates is { Count: > 0 })
            sources.Add("Stanza's own server certificate, for an identity provider on this machine "
                + "sharing it — " + BackchannelCertificateTrust.Describe(_ownCertificates));

        if (sources.Count > 0)
            checks.Add(Ok("Certificate trust",
                "Also trusting " + string.Join("; and ", sources) + "."));

        // When Combine returns null, a default HttpClient is built and the operating system's
        // trust store decides.
        var client = trusted is null ? new HttpClient() : new HttpClient(BackchannelCertificateTrust.HandlerFor(trusted));
        client.Timeout = Timeout;
        return client;
    }

    private static async Task<JsonElement?> FetchDiscoveryAsync(
        HttpClient client,
        Uri authority,
        List<OpenIdConnectCheck> checks,
        CancellationToken cancellationToken)
    {
        var url = new Uri(authority.ToString().TrimEnd('/') + "/" + DiscoveryPath);

        HttpResponseMessage response;

        try
        {
            // Every exception from the request goes to Reachability for classification, including
            // TLS refusals, socket errors and cancellations.
            response = await client.GetAsync(url, cancellationToken);
        }
        catch (Exception ex)
        {
            checks.Add(Reachability(url, ex));
            return null;
        }

        // Checked before the general status test because a 404 shows that the server answered and
        // only the realm path is wrong.
        if (response.StatusCode == HttpStatusCode.NotFound)
        {
            checks.Add(Failed("Discovery document",
                $"{url} returned 404. The server is reachable, but there is no realm at that path.",
                "Check the realm name in Authority. It should end in /realms/<realm>, "
                    + "and the realm must exist in Keycloak."));
            return null;
        }

        if (!response.IsSuccessStatusCode)
        {
            checks.Add(Failed("Discovery document",
                $"{url} returned {(int)response.StatusCode} {response.ReasonPhrase}.",
                "Check that Authority points at an OpenID Connect provider and not at "
                    + "something else."));
            return null;
        }

        var body = await response.Content.ReadAsStringAsync(cancellationToken);

        try
        {
            using var document = JsonDocument.Parse(body);

            // The presence of "issuer" is the only sign that the JSON is a configuration document.
            // Its value is compared later in CheckIssuer.
            if (!document.RootElement.TryGetProperty("issuer", out _))
            {
                checks.Add(Failed("Discovery document",
                    $"{url} answered, but the response is not an OpenID configuration.",
                    "Check that Authority is the realm URL, not the Keycloak home page or an "
                        + "admin URL."));
                return null;
            }

            checks.Add(Ok("Discovery document", $"Read from {url}."));
            // Clone is needed because the document is disposed at the end of this using block, and
            // an uncloned element would still refer to it.
            return document.RootElement.Clone();
        }
        catch (JsonException)
        {
            checks.Add(Failed("Discovery document",
                $"{url} answered, but not with JSON.",
                "A proxy or a captive portal may be answering instead of Keycloak. Check the "
                    + "address and port."));
            return null;
        }
    }

    /// <summary>
    /// Turns a failure to reach the provider into an instruction, rather than naming
    /// the exception type and leaving the reader to guess what to do about it.
    /// </summary>
    private static OpenIdConnectCheck Reachability(Uri url, Exception exception)
    {
        // The order of tests matters: TLS refusal first, then socket errors, then cancellation,
        // then the raw message. Inner searches the whole InnerException chain, so wrapping by
        // HttpRequestException does not hide the cause.
        if (Inner<AuthenticationException>(exception) is { } authentication)
            return Failed("Reachability",
                $"The TLS certificate presented by {url.Host} was refused: {authentication.Message}",
                "If Keycloak runs on this server, point it at Stanza's own keystore instead of giving it "
                    + "a certificate of its own — nothing then needs trusting. If it runs elsewhere, use "
                    + "'Generate a certificate for Keycloak' on this page, which sets the trust for you, "
                    + "or set OpenIdConnect:CaCertificatePath to a copy of the certificate Keycloak presents.");

        if (Inner<SocketException>(exception) is { SocketErrorCode: var code } socket)
        {
            // Maps the socket error to a cause and a remedy. For example, ConnectionRefused on
            // port 8443 reads "Nothing is listening on host:8443." Codes without a case fall to
            // the default, which prints the code by name.
            var (detail, remedy) = code switch
            {
                SocketError.HostNotFound or SocketError.TryAgain or SocketError.NoData =>
                    ($"The host name '{url.Host}' could not be resolved.",
                        "Check the spelling, or use the IP address. The name must resolve on "
                            + "the Stanza server, not just on your own machine."),
                SocketError.ConnectionRefused =>
                    ($"Nothing is listening on {url.Host}:{url.Port}.",
                        "Check that Keycloak is running and that the port in Authority is the one "
                            + "it listens on."),
                SocketError.NetworkUnreachable or SocketError.TimedOut or SocketError.HostUnreachable =>
                    ($"No answer from {url.Host}:{url.Port}.",
                        "A firewall between the Stanza server and Keycloak is the usual cause."),
                _ =>
                    ($"Could not connect to {url.Host}:{url.Port}: {code}.",
                        "Check the address and port in Authority."),
            };

            return Failed("Reachability", detail, remedy);
        }

        // Tests only the outer exception, which is where an HttpClient timeout appears as a
        // TaskCanceledException.
        if (exception is TaskCanceledException or OperationCanceledException)
            return Failed("Reachability",
                $"{url.Host}:{url.Port} did not answer within {Timeout.TotalSeconds:0} seconds.",
                "A firewall between the Stanza server and Keycloak is the usual cause.");

        return Failed("Reachability", exception.Message, "Check Authority, and that Keycloak is running.");
    }

    private static void CheckIssuer(JsonElement discovery, Uri authority, List<OpenIdConnectCheck> checks)
    {
        // A missing or empty issuer adds no check at all and leaves the run to continue.
        var issuer = discovery.TryGetProperty("issuer", out var value) ? value.GetString() : null;

        if (string.IsNullOrEmpty(issuer))
            return;

        if (string.Equals(issuer.TrimEnd('/'), authority.ToString().TrimEnd('/'), StringComparison.OrdinalIgnoreCase))
        {
            checks.Add(Ok("Issuer", $"The provider calls itself {issuer}, which matches Authority."));
            return;
        }

        // This is not cosmetic: the handler validates the issuer of every token it
        // receives against the authority, so a mismatch here is a mismatch at sign-in.
        checks.Add(new OpenIdConnectCheck
        {
            Name = "Issuer",
            Status = OpenIdConnectCheckStatus.Failed,
            Detail = $"The provider calls itself '{issuer}', but Authority is '{authority}'. "
                     + "Stanza checks the issuer on every sign-in, so this will refuse every login.",
            Remedy = $"Set Authority to exactly '{issuer}', or configure Keycloak's hostname so it "
                     + "advertises the address Stanza uses.",
        });
    }

    private static async Task CheckClientCredentialsAsync(
        HttpClient client,
        IReadOnlyDictionary<string, string> endpoints,
        OpenIdConnectSettings settings,
        List<OpenIdConnectCheck> checks,
        CancellationToken cancellationToken)
    {
        // A missing or blank endpoint gives Skipped, and Result does not count Skipped as a
        // failure.
        if (!endpoints.TryGetValue("introspection_endpoint", out var endpoint) || string.IsNullOrWhiteSpace(endpoint))
        {
            checks.Add(Skipped("Client credentials", "This provider advertises no introspection endpoint, so the client secret cannot be checked here."));
            return;
        }

        HttpResponseMessage response;

        try
        {
            // The token is a fixed placeholder. The check judges whether the endpoint accepts the
            // client and its secret, not whether the token is valid. ValidateSettings has already
            // ensured that both values are non-blank.
            var content = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["client_id"] = settings.ClientId,
                ["client_secret"] = settings.ClientSecret,
                ["token"] = "stanza-connection-test",
            });

            response = await client.PostAsync(endpoint, content, cancellationToken);
        }
        catch (Exception ex)
        {
            // Unlike discovery, a transport error here is reported as Skipped rather than Failed,
            // because the provider has already answered once.
            checks.Add(Skipped("Client credentials", "Could not be checked: " + ex.Message));
            return;
        }

        // A success status means the provider authenticated the client, whatever it says about the
        // placeholder token.
        if (response.IsSuccessStatusCode)
        {
            checks.Add(Ok("Client credentials", $"Client '{settings.ClientId}' authenticated successfully."));
            return;
        }

        // Only 400 and 401 are read as a refusal of the client credentials. Every other
        // non-success status falls through to Skipped.
        if (response.StatusCode is HttpStatusCode.BadRequest or HttpStatusCode.Unauthorized)
        {
            checks.Add(Failed("Client credentials",
                $"The provider refused client '{settings.ClientId}' and the configured secret.",
                "Check ClientId, and copy ClientSecret again from the client's Credentials tab in "
                    + "Keycloak. Also check that 'Client authentication' is switched on for that "
                    + "client."));
            return;
        }

        // Anything else decides nothing: many providers reject an introspection request
        // made by a client that may not introspect, even with the right secret.
        checks.Add(Skipped("Client credentials",
            $"The introspection endpoint answered {(int)response.StatusCode}, which says nothing "
            + "either way."));
    }

    private static async Task CheckRedirectUriAsync(
        HttpClient client,
        IReadOnlyDictionary<string, string> endpoints,
        OpenIdConnectSettings settings,
        string? redirectUri,
        List<OpenIdConnectCheck> checks,
        CancellationToken cancellationToken)
    {
        if (string.IsNullOrWhiteSpace(redirectUri))
            return;

        if (!endpoints.TryGetValue("authorization_endpoint", out var endpoint) || string.IsNullOrWhiteSpace(endpoint))
        {
            checks.Add(Skipped("Redirect URI", "This provider advertises no authorization endpoint, so the redirect URI cannot be checked here."));
            return;
        }

        // Each value is escaped separately. The '?' is appended directly, so the advertised
        // endpoint is taken as having no query string of its own.
        var probe = $"{endpoint}?client_id={Uri.EscapeDataString(settings.ClientId)}"
                    + $"&redirect_uri={Uri.EscapeDataString(redirectUri)}"
                    + "&response_type=code&scope=openid&state=stanza-connection-test";

        HttpResponseMessage response;
        string page;

        try
        {
            response = await client.GetAsync(probe, cancellationToken);
            // The body is read even for error statuses, because a refusal is recognised from the
            // wording of the page rather than from the status code.
            page = await response.Content.ReadAsStringAsync(cancellationToken);
        }
        catch (Exception ex)
        {
            checks.Add(Skipped("Redirect URI", "Could not be checked: " + ex.Message));
            return;
        }

        // A page that mentions the redirect URI fails whatever its status, so both a 200 error
        // page and a 400 end in Failed. A non-success status whose page does not mention it falls
        // through to Skipped.
        if (response.IsSuccessStatusCode && !MentionsRedirectUri(page))
        {
            checks.Add(Ok("Redirect URI", $"Keycloak accepts {redirectUri}."));
            return;
        }

        if (MentionsRedirectUri(page))
        {
            checks.Add(Failed("Redirect URI",
                $"The provider refuses to redirect to {redirectUri}, so sign-in will end on its "
                + "error page however correct everything else is.",
                $"In Keycloak, open Clients > '{settings.ClientId}' > Settings and set Root URL and "
                + $"Home URL to Stanza's address, or add {redirectUri} to Valid redirect URIs. "
                + "The address must be the one users actually browse to."));
            return;
        }

        checks.Add(Skipped("Redirect URI",
            $"The authorization endpoint answered {(int)response.StatusCode}, which says nothing "
            + "either way."));
    }

    // -----------------------------------------------------------------------------

    private static bool MentionsRedirectUri(string? body) =>
        !string.IsNullOrEmpty(body)
        && (body.Contains("redirect_uri", StringComparison.OrdinalIgnoreCase)
            || body.Contains("redirect uri", StringComparison.OrdinalIgnoreCase));

    private static IReadOnlyDictionary<string, string> ReadEndpoints(JsonElement discovery)
    {
        // The issuer is also kept here, so Endpoints reports it together with the URLs.
        string[] names =
        [
            "issuer", "authorization_endpoint", "token_endpoint", "userinfo_endpoint",
            "jwks_uri", "end_session_endpoint", "introspection_endpoint"
        ];

        // Entries that are absent or not strings are left out, so callers use TryGetValue. The
        // null-forgiving operator relies on the ValueKind test in the Where clause.
        return names
            .Where(name => discovery.TryGetProperty(name, out var value)
                           && value.ValueKind == JsonValueKind.String)
            .ToDictionary(name => name, name => discovery.GetProperty(name).GetString()!);
    }

    private static OpenIdConnectTestResult Result(
        List<OpenIdConnectCheck> checks,
        IReadOnlyDictionary<string, string>? endpoints = null)
    {
        // The first Failed check in insertion order supplies the summary, for example "Settings:
        // Missing: ClientSecret." A list holding only Ok and Skipped checks counts as success.
        var firstFailure = checks.FirstOrDefault(check => check.Status == OpenIdConnectCheckStatus.Failed);

        return new OpenIdConnectTestResult
        {
            Success = firstFailure == null,
            Summary = firstFailure == null
                ? "The identity provider answered and accepted Stanza's credentials."
                : firstFailure.Name + ": " + firstFailure.Detail,
            Checks = checks,
            Endpoints = endpoints,
        };
    }

    /// <summary>
    /// Connection failures arrive wrapped in outer exceptions, so the exception that
    /// names the actual cause is often buried under one or more others.
    /// </summary>
    private static TException? Inner<TException>(Exception exception)
        where TException : Exception
    {
        // Walks from the outer exception inward and returns the outermost match, or null if
        // nothing in the chain has that type.
        for (Exception? current = exception; current != null; current = current.InnerException)
        {
            if (current is TException match)
                return match;
        }

        return null;
    }

    /// <summary>
    /// Ok and Skipped checks carry an empty Remedy, and only Failed checks carry one.
    /// </summary>
    private static OpenIdConnectCheck Ok(string name, string detail) => new()
    {
        Name = name, Status = OpenIdConnectCheckStatus.Ok, Detail = detail, Remedy = string.Empty,
    };

    private static OpenIdConnectCheck Failed(string name, string detail, string remedy) => new()
    {
        Name = name, Status = OpenIdConnectCheckStatus.Failed, Detail = detail, Remedy = remedy,
    };

    private static OpenIdConnectCheck Skipped(string name, string detail) => new()
    {
        Name = name, Status = OpenIdConnectCheckStatus.Skipped, Detail = detail, Remedy = string.Empty,
    };
}
