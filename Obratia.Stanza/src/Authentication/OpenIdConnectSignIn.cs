namespace Obratia.Stanza.Authentication;

using System.Threading.Tasks;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.Protocols.OpenIdConnect;

/// <summary>
/// Reports that Stanza's OpenID Connect sign-in is configured in a form sign-in cannot work with.
/// </summary>
public sealed record OpenIdConnectConfigurationProblem(string Description);

/// <summary>
/// Answers sign-in with a visible error, naming the <see cref="OpenIdConnectConfigurationProblem">problem</see>,
/// rather than a challenge that always fails.
/// </summary>
/// <remarks>
/// Stands in for the OpenID Connect handler when its configuration cannot work, so that an administrator
/// who attempts to sign in is told why rather than being sent into a sign-in that cannot succeed.
/// </remarks>
public sealed class MisconfiguredOpenIdConnectHandler :
    AuthenticationHandler<AuthenticationSchemeOptions>,
    IAuthenticationSignOutHandler
{
    private readonly OpenIdConnectConfigurationProblem _problem;

    /// <summary>
    /// Initialises a new instance of the <see cref="MisconfiguredOpenIdConnectHandler"/> class.
    /// </summary>
    public MisconfiguredOpenIdConnectHandler(
        IOptionsMonitor<AuthenticationSchemeOptions> options,
        ILoggerFactory logger,
        System.Text.Encodings.Web.UrlEncoder encoder,
        OpenIdConnectConfigurationProblem problem)
        : base(options, logger, encoder)
    {
        _problem = problem;
    }

    /// <remarks>
    /// Says there were no credentials rather than that there was a failure.
    /// </remarks>
    protected override Task<AuthenticateResult> HandleAuthenticateAsync()
    {
        // NoResult lets other schemes authenticate the request, so a broken sign-in setup does not
        // fail requests that carry no credentials.
        return Task.FromResult(AuthenticateResult.NoResult());
    }

    protected override Task HandleChallengeAsync(AuthenticationProperties properties)
    {
        // Every challenge is answered with the problem instead of a redirect to a provider that
        // cannot complete it.
        Logger.LogWarning("A sign-in was attempted but OpenID Connect is not configured: {Problem}", _problem.Description);
        return OpenIdConnectSignInFailure.RespondAsync(Context, _problem.Description);
    }

    /// <summary>
    /// Sign-out still works, so an existing cookie can be cleared while sign-in is misconfigured.
    /// </summary>
    public Task SignOutAsync(AuthenticationProperties? properties)
    {
        // Without a redirect of its own, sign-out lands on the logged-out page.
        Context.Response.Redirect(
            string.IsNullOrEmpty(properties?.RedirectUri) ? "/user/logged-out" : properties.RedirectUri);
        return Task.CompletedTask;
    }
}
