using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace Obratia.Stanza.Authentication;

/// <summary>
/// Answers the visitor, rather than a Microsoft page, when sign-in cannot even begin —
/// because no realm answers at <c>OpenIdConnect:Authority</c>, because the realm's
/// certificate is not trusted, because the authority is plain HTTP while
/// <c>RequireHttpsMetadata</c> is left on.
///
/// <para>
/// Left alone, such an exception reaches ASP.NET Core's generic error handling, which
/// tells the reader nothing about realms, secrets or certificates. Catching here
/// renders the Stanza-styled sign-in-error page instead.
/// </para>
/// </summary>
public sealed class OpenIdConnectFailureMiddleware
{
    private readonly RequestDelegate _next;
    private readonly ILogger<OpenIdConnectFailureMiddleware> _logger;
    private readonly string? _authority;

    public OpenIdConnectFailureMiddleware(
        RequestDelegate next,
        ILogger<OpenIdConnectFailureMiddleware> logger,
        string? authority)
    {
        _next = next;
        _logger = logger;
        _authority = authority;
    }

    public async Task InvokeAsync(HttpContext context)
    {
        try
        {
            await _next(context);
        }
        catch (Exception exception) when (OpenIdConnectSignInFailure.IsConfigurationFailure(exception))
        {
            // Logged before the response-started test, so the failure is recorded even when it is
            // rethrown.
            _logger.LogError(exception,
                "OpenID Connect sign-in could not be started. Authority={Authority}",
                _authority);

            // Once the response has started it can no longer be replaced.
            if (context.Response.HasStarted)
                throw;

            // Clears any headers or status already set downstream before the failure response is
            // written.
            context.Response.Clear();

            await OpenIdConnectSignInFailure.RespondAsync(
                context,
                OpenIdConnectSignInFailure.DescribeUnreachableAuthority(_authority));
        }
    }
}

public static class OpenIdConnectFailureMiddlewareExtensions
{
    /// <summary>
    /// The authority is passed through as a constructor argument of the middleware, so it is fixed
    /// when the pipeline is built.
    /// </summary>
    public static IApplicationBuilder UseOpenIdConnectFailurePage(
        this IApplicationBuilder app, string? authority)
        => app.UseMiddleware<OpenIdConnectFailureMiddleware>(authority);
}
