using System.Text.Json;
using Microsoft.AspNetCore.Authentication.OpenIdConnect;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.Protocols.OpenIdConnect;
using Obratia.Stanza.Authentication;

namespace Obratia.Stanza.Authentication;

/// <summary>
/// Exchanges a refresh token with the identity provider, reusing the OpenID Connect
/// middleware's configuration (so the provider's published token endpoint is used)
/// and its backchannel (so the provider's certificate is still trusted however
/// Stanza was configured to trust it).
/// </summary>
public sealed class OpenIdConnectTokenRefresher : IFederatedTokenRefresher
{
    private readonly IOptionsMonitor<OpenIdConnectOptions> _options;

    public OpenIdConnectTokenRefresher(IOptionsMonitor<OpenIdConnectOptions> options)
    {
        _options = options;
    }

    public async Task<FederatedRefresh> RefreshAsync(string refreshToken, CancellationToken cancellationToken)
    {
        // Named options are read on every call, so a configuration reload applies to the next
        // refresh.
        var options = _options.Get(OpenIdConnectDefaults.AuthenticationScheme);

        if (options?.ConfigurationManager is null || options.Backchannel is null)
            return FederatedRefresh.Unavailable("OpenID Connect is not configured in this process");

        // This can throw when the metadata cannot be fetched; the exception goes to the caller
        // rather than becoming Unavailable.
        var configuration = await options.ConfigurationManager.GetConfigurationAsync(cancellationToken);

        if (string.IsNullOrEmpty(configuration?.TokenEndpoint))
            return FederatedRefresh.Unavailable("the identity provider publishes no token endpoint");

        using var request = new HttpRequestMessage(HttpMethod.Post, configuration.TokenEndpoint)
        {
            Content = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["grant_type"] = "refresh_token",
                ["refresh_token"] = refreshToken,
                ["client_id"] = options.ClientId ?? string.Empty,
                ["client_secret"] = options.ClientSecret ?? string.Empty,
            })
        };

        using var response = await options.Backchannel.SendAsync(request, cancellationToken);
        var body = await response.Content.ReadAsStringAsync(cancellationToken);

        if (response.IsSuccessStatusCode)
            return Parse(body);

        // The provider's own statement that this refresh token will never work. Only an
        // answer of this kind means the session is over — a provider that is down,
        // rate-limiting or erroring says nothing about whether the user still has one,
        // and must not end a sign-in that would have recovered on its own.
        var error = ErrorOf(body);

        return string.Equals(error, "invalid_grant", StringComparison.Ordinal)
            ? FederatedRefresh.Denied("the identity provider reports the session is no longer valid")
            : FederatedRefresh.Unavailable(Describe(response.StatusCode, error));
    }

    private static FederatedRefresh Parse(string body)
    {
        try
        {
            using var document = JsonDocument.Parse(body);
            var root = document.RootElement;

            var accessToken = String(root, "access_token");

            if (string.IsNullOrEmpty(accessToken))
                return FederatedRefresh.Unavailable("the token endpoint returned no access token");

            // A missing or non-integer expires_in leaves the expiry unknown rather than guessing
            // one. For example, 300 means five minutes from the moment the answer is parsed.
            DateTimeOffset? expiresAt = root.TryGetProperty("expires_in", out var expiresIn)
                                            && expiresIn.TryGetInt32(out var seconds)
                ? DateTimeOffset.UtcNow.AddSeconds(seconds)
                : null;

            return new FederatedRefresh(
                FederatedRefreshStatus.Refreshed,
                accessToken,
                String(root, "refresh_token"),
                String(root, "id_token"),
                expiresAt);
        }
        catch (JsonException)
        {
            return FederatedRefresh.Unavailable("the token endpoint's answer could not be read");
        }
    }

    private static string? ErrorOf(string body)
    {
        try
        {
            using var document = JsonDocument.Parse(body);
            return String(document.RootElement, "error");
        }
        catch (JsonException)
        {
            return null;
        }
    }

    private static string? String(JsonElement element, string name)
    {
        // Guards against a non-object root, such as a JSON array or string, where TryGetProperty
        // would throw.
        return element.ValueKind == JsonValueKind.Object
               && element.TryGetProperty(name, out var value)
               && value.ValueKind == JsonValueKind.String
            ? value.GetString()
            : null;
    }

    private static string Describe(System.Net.HttpStatusCode status, string? error)
    {
        return string.IsNullOrEmpty(error)
            ? $"the token endpoint answered {(int)status}"
            : $"the token endpoint answered {(int)status} ({error})";
    }
}
