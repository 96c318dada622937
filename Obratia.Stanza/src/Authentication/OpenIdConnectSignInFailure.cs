using System.Web;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Extensions;

namespace Obratia.Stanza.Authentication;

/// <summary>
/// Recognises the exceptions thrown when OpenID Connect sign-in cannot start because
/// of its configuration or an unreachable authority, and says something useful to the
/// visitor when they are thrown.
/// </summary>
public static class OpenIdConnectSignInFailure
{
    /// <summary>
    /// The page that explains a failed sign-in to the visitor.
    /// </summary>
    public const string PagePath = "/user/sign-in-error";

    public static string PageUrlFor(string? problem)
    {
        // A blank problem gives the bare page path with no error query.
        if (!string.IsNullOrWhiteSpace(problem))
            return PagePath + "?error=" + HttpUtility.UrlEncode(problem);

        return PagePath;
    }

    /// <summary>
    /// Navigating visitors get the Stanza-styled HTML page; API and form callers get
    /// a bare status with the message as body text.
    /// </summary>
    public static Task RespondAsync(HttpContext context, string? problem)
    {
        if (Startup.IsHtmlNavigationRequest(context.Request))
        {
            context.Response.Redirect(PageUrlFor(problem));
            return Task.CompletedTask;
        }

        context.Response.StatusCode = StatusCodes.Status401Unauthorized;
        context.Response.ContentType = "text/plain";
        // The 401 status lets non-browser callers tell that sign-in is unavailable without parsing
        // any text.
        return context.Response.WriteAsync(problem ?? "OpenID Connect sign-in is not available.");
    }

    public static bool IsConfigurationFailure(Exception exception)
    {
        // Matching is on message text through the whole inner-exception chain, because the
        // relevant failures arrive wrapped and share no single exception type.
        for (Exception? current = exception; current is not null; current = current.InnerException)
        {
            var message = current.Message ?? string.Empty;

            // Catches the handler's option validation errors, which name the options type in their
            // message.
            if (message.Contains("OpenIdConnectOptions", StringComparison.Ordinal))
                return true;

            // Covers the refusal of plain-HTTP metadata when HTTPS is required.
            if (message.Contains("must use HTTPS", StringComparison.OrdinalIgnoreCase))
                return true;

            // The metadata could not be loaded from the authority.
            if (message.Contains("IDX20803", StringComparison.Ordinal)
                || message.Contains("IDX20807", StringComparison.Ordinal))
                return true;
        }

        return false;
    }

    public static string DescribeUnreachableAuthority(string? authority)
    {
        if (!string.IsNullOrWhiteSpace(authority))
            return "Stanza could not read the OpenID Connect configuration from '" + authority
                + "'. Check that the address is right, that the identity provider is running, "
                + "and that this server trusts its certificate.";

        return "Stanza could not read the OpenID Connect configuration from the identity provider.";
    }
}
