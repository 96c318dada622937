/*
 * Authenticates requests that carry a Stanza API token in the Authorization Bearer header. The
 * handler reads the credential through BearerCredential and returns no result when it lacks the
 * token shape, leaving the request to other schemes. Otherwise it asks IApiTokenManager to resolve
 * the token. A resolved token becomes a principal with name, owner id and token id claims, tagged
 * with this scheme's name, which IsApiTokenPrincipal later checks for. Challenges answer 401 with
 * a Bearer realm header.
 */
using System.Security.Claims;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Obratia.Stanza.Authentication.ApiTokens;

/// <summary>
/// Authentication scheme name and HTTP shape for Stanza API tokens.
/// </summary>
public static class ApiTokenDefaults
{
    public const string AuthenticationScheme = "StanzaApiToken";

    private const string BearerPrefix = "Bearer ";

    public static string? BearerCredential(Microsoft.AspNetCore.Http.HttpRequest request)
    {
        var value = request.Headers[Microsoft.Net.Http.Headers.HeaderNames.Authorization].ToString();
        // The prefix match ignores case, so "bearer abc" yields "abc"; a missing header becomes an
        // empty string and gives null.
        if (!value.StartsWith(BearerPrefix, StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }

        // Whitespace around the credential is trimmed, so "Bearer  abc " still yields "abc".
        return value[BearerPrefix.Length..].Trim();
    }

    public static bool IsApiTokenPrincipal(this ClaimsPrincipal? principal)
    {
        // True only when some identity is authenticated and stamped with this scheme; a null
        // principal or null identities give false through the == true comparison.
        return principal?.Identities?.Any(identity => identity.IsAuthenticated
                                                      && identity.AuthenticationType == AuthenticationScheme) == true;
    }
}

/// <summary>
/// Authenticates Stanza API tokens sent as Bearer credentials.
/// </summary>
public class ApiTokenAuthenticationHandler : AuthenticationHandler<AuthenticationSchemeOptions>
{
    public const string TokenIdClaimType = "stanza:api-token-id";

    private readonly IApiTokenManager _apiTokenManager;

    public ApiTokenAuthenticationHandler(IOptionsMonitor<AuthenticationSchemeOptions> options,
        ILoggerFactory logger,
        UrlEncoder encoder,
        IApiTokenManager apiTokenManager) : base(options, logger, encoder)
    {
        _apiTokenManager = apiTokenManager;
    }

    protected override async Task<AuthenticateResult> HandleAuthenticateAsync()
    {
        var token = ApiTokenDefaults.BearerCredential(Request);
        // A value without the token shape gives NoResult rather than Fail, so a Bearer credential
        // with a different shape is not rejected by this handler.
        if (!ApiTokenSecret.HasApiTokenShape(token))
        {
            return AuthenticateResult.NoResult();
        }

        var authenticatedToken = await _apiTokenManager.AuthenticateAsync(token!);
        if (authenticatedToken == null)
        {
            // A well-shaped token that the manager cannot resolve fails authentication outright.
            return AuthenticateResult.Fail("The API token is not valid.");
        }

        // Passing the scheme as the authentication type is what makes IsAuthenticated true and
        // lets IsApiTokenPrincipal recognise this identity.
        var identity = new ClaimsIdentity(ApiTokenDefaults.AuthenticationScheme);
        // A null owner name becomes an empty Name claim.
        identity.AddClaim(new Claim(ClaimTypes.Name, authenticatedToken.OwnerName ?? string.Empty));
        identity.AddClaim(new Claim(ClaimTypes.NameIdentifier, authenticatedToken.OwnerId.ToString()));
        identity.AddClaim(new Claim(TokenIdClaimType, authenticatedToken.TokenId.ToString()));

        var principal = new ClaimsPrincipal(identity);
        return AuthenticateResult.Success(new AuthenticationTicket(principal,
            ApiTokenDefaults.AuthenticationScheme));
    }

    protected override Task HandleChallengeAsync(AuthenticationProperties properties)
    {
        Response.StatusCode = StatusCodes.Status401Unauthorized;
        Response.Headers.WWWAuthenticate = "Bearer realm=\"Stanza\"";
        return Task.CompletedTask;
    }
}
