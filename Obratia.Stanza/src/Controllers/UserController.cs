/*
 * Serves the /user pages for signing in and out, and follows the authenticator's Authentication
 * mode: None sends users home, OpenIdConnect hands sign-in to the identity provider and checks the
 * returned principal in FinishLogin, and any other mode uses the posted login form. Form login
 * checks credentials and, while the account still needs its default password replaced, shows
 * ForcedPasswordChange instead of signing in. ChangeDefaultPassword re-authenticates, validates
 * the new password, and updates the administrator before signing in. Both paths finish in SignIn,
 * which issues the cookie stamped with the authentication epoch. Errors move between steps as
 * URL-encoded "error" query values that the result pages decode.
 */
using Microsoft.AspNetCore.Mvc;
using Obratia.Stanza.Authentication;
using System.Text.RegularExpressions;
using System.Security.Claims;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using System.Web;
using Microsoft.AspNetCore.Authorization;
using Serilog;

namespace Obratia.Stanza.Controllers
{
    /// <summary>
    /// Bound from the login form and sent back to the view after a failed attempt.
    /// </summary>
    public class LogInModel
    {
        public string? UserName { get; set; }
        public string? Password { get; set; }
        public AuthenticationType Authentication { get; set; }
        /// <summary>
        /// Stays false on the first render and is set only after credentials were rejected.
        /// </summary>
        public bool InvalidCredentials { get; set; } = false;
    }

    public class LogOutModel
    {
        public string? Error { get; set; }
    }

    public class SignInErrorModel
    {
        public string? Error { get; set; }
    }

    /// <summary>
    /// OldPassword is filled in from the login attempt, so the change step can authenticate again
    /// with it.
    /// </summary>
    public class ForcedPasswordChangeModel
    {
        public string? UserName { get; set; }
        public string? OldPassword { get; set; }
        public string? NewPassword { get; set; }
        public string? ConfirmPassword { get; set; }
        public string? Error { get; set; }
    }

    [Route("user")]
    public class UserController : Controller
    {
        // Deliberately short but enough - this just guards the forced first-login change
        private const int MinimumPasswordLength = 8;

        private readonly IUserAuthenticator _userAuthenticator;
        private readonly IUserManager _userManager;
        /// <summary>
        /// Used only in SignIn, to stamp the new cookie identity with the user's current epoch.
        /// </summary>
        private readonly AuthenticationEpoch _authenticationEpoch;

        public UserController(IUserAuthenticator userAuthenticator, IUserManager userManager, AuthenticationEpoch authenticationEpoch)
        {
            _userAuthenticator = userAuthenticator;
            _userManager = userManager;
            _authenticationEpoch = authenticationEpoch;
        }

        [HttpGet("login")]
        [AllowAnonymous]
        public IActionResult LogIn()
        {
            // A user who is already signed in, or a node without authentication, has nothing to
            // log in to.
            if (HttpContext.User.Identity?.IsAuthenticated == true || _userAuthenticator.Authentication == AuthenticationType.None)
                return Redirect("/");

            if (_userAuthenticator.Authentication == AuthenticationType.OpenIdConnect)
            {
                // A user who is already authenticated left at the check above, so the else branch
                // is taken only when Identity is null, because null == false is false.
                if(HttpContext.User.Identity?.IsAuthenticated == false)
                {
                    return Challenge("OpenIdConnect");
                }
                else
                {
                    return Redirect("/");   
                }
            }

            // Only the form-based modes reach the view; the mode tells the page how to render.
            return View(new LogInModel { Authentication = _userAuthenticator.Authentication });
        }

        [HttpPost("login")]
        [AllowAnonymous]
        public async Task<IActionResult> LogIn(LogInModel model)
        {
            // Under OpenID Connect posted credentials are ignored, because sign-in goes through
            // the identity provider.
            if (_userAuthenticator.Authentication == AuthenticationType.OpenIdConnect)
                return Redirect("/");

            var result = _userAuthenticator.Authenticate(model.UserName, model.Password);
            if (result.AuthenticationType == AuthenticationType.None)
                return Redirect("/");

            // On failure the form is shown again with the mode and error flag; InvalidCredentials
            // is always true in this branch.
            if (!result.IsAuthenticated)
            {
                model.Authentication = result.AuthenticationType;
                model.InvalidCredentials = !result.IsAuthenticated;
                return View(model);
            }

            // First login with the default credentials: force the administrator to set a real password before
            // signing in. The cookie is only issued on a successful replacement, so the window stays open until the
            // change actually happens.
            if (_userAuthenticator.RequiresPasswordChange(model.UserName))
                return View("ForcedPasswordChange", new ForcedPasswordChangeModel { UserName = model.UserName, OldPassword = model.Password });

            // Reached only after authentication succeeded and no password change is pending.
            return await SignIn(model.UserName!);
        }

        /// <summary>
        /// Completes the forced first-login password change and completes the sign-in. Re-authenticates with the
        /// current password rather than trusting the model, so this endpoint cannot be abused to change an arbitrary
        /// user's password.
        /// </summary>
        [HttpPost("change-default-password")]
        [AllowAnonymous]
        public async Task<IActionResult> ChangeDefaultPassword(ForcedPasswordChangeModel model)
        {
            // An unbindable post yields a null model; an empty one fails the checks below instead
            // of throwing.
            model ??= new ForcedPasswordChangeModel();

            // The endpoint works only while a change is still required; after the default has been
            // replaced, every call is sent back to the login page.
            if (!_userAuthenticator.RequiresPasswordChange(model.UserName))
                return Redirect("/user/login");

            // The current password is verified again here, because the model comes from the
            // client.
            var result = _userAuthenticator.Authenticate(model.UserName, model.OldPassword);
            if (!result.IsAuthenticated)
                return ForcedPasswordChangeError(model, "Invalid credentials");

            // The length check counts characters, so "abc12345" (8) passes and "abc1234" (7) is
            // rejected.
            if (string.IsNullOrEmpty(model.NewPassword) || model.NewPassword.Length < MinimumPasswordLength)
                return ForcedPasswordChangeError(model, $"The new password must be at least {MinimumPasswordLength} characters long");

            // Reject the well-known default explicitly - required password changing is mechanism only, the policy
            // decision (never leave admin/admin in place) lives here
            if (model.NewPassword == "admin")
                return ForcedPasswordChangeError(model, "The new password must be different from the default one");

            // All checks run before the update, so a rejected request leaves the stored password
            // unchanged.
            if (model.NewPassword != model.ConfirmPassword)
                return ForcedPasswordChangeError(model, "The two passwords do not match");

            // The update always targets the administrator record, and passes the verified old
            // password for the manager's own check.
            var changed = await _userManager.UpdateUserPassword(UserManager.AdministratorId, model.OldPassword, model.NewPassword);
            // Any result type other than Success is logged with its ResultType, and the user sees
            // a generic message.
            if (changed is not Success)
            {
                Log.Warning("Forced administrator password change failed: {result}", changed.ResultType);
                return ForcedPasswordChangeError(model, "The password could not be changed");
            }

            Log.Information("The default administrator password has been replaced");

            return await SignIn(model.UserName!);
        }

        /// <summary>
        /// Clears the new and confirmation fields so they are not rendered back, but keeps UserName
        /// and OldPassword so the next attempt can authenticate again.
        /// </summary>
        private IActionResult ForcedPasswordChangeError(ForcedPasswordChangeModel model, string error)
        {
            model.Error = error;
            model.NewPassword = null;
            model.ConfirmPassword = null;
            return View("ForcedPasswordChange", model);
        }

        /// <summary>
        /// Final step of OpenID Connect sign-in. A wrong mode or an unauthenticated caller goes to
        /// logout, success goes home, a refused role goes to logout with the reason, and any other
        /// failure goes to logout with a generic message.
        /// </summary>
        [HttpGet("oidc-finish-login")]
        public IActionResult FinishLogin()
        {
            if (_userAuthenticator.Authentication != AuthenticationType.OpenIdConnect ||
                HttpContext.User.Identity?.IsAuthenticated != true)
                return Redirect("/user/logout");

            try
            {
                if (_userAuthenticator.Authenticate(HttpContext.User).IsAuthenticated)
                    return Redirect("/");
            }
            catch (FederatedRoleNotAssignedException ex)
            {
                // Expected and recoverable - the IdP user isn't in any group granted access to Stanza. 
                // Redirect to /user/logout with Error data passed to UI.
                Log.Warning("OpenID sign-in refused: {Reason}", ex.Message);
                // The exception message is URL-encoded so it arrives as a single "error" query
                // value for the logged-out page.
                return Redirect("/user/logout?error=" + HttpUtility.UrlEncode(ex.Message));
            }
            catch (Exception ex)
            {
                // If the IdP is down or the token can't be validated, surface the problem by
                // redirecting to /user/logout with a readable message.
                Log.Error(ex, "OpenID sign-in failed for {Login}", HttpContext.User.Identity?.Name);
                return Redirect("/user/logout?error=" + HttpUtility.UrlEncode("Sign-in failed. Check the Stanza log for details."));
            }

            // Reached when the principal was checked without error but was not accepted; the user
            // is signed out with no message.
            return Redirect("/user/logout");
        }

        /// <summary>
        /// Signs the user out of the JWT_OR_COOKIE and Cookies schemes (and of OpenIdConnect when it is used),
        /// then sends them to the logged-out page.
        /// </summary>
        [HttpGet("logout")]
        public async Task LogOut()
        {
            // Under OpenID Connect the local schemes are cleared first, and the provider's
            // sign-out then carries the redirect to the logged-out page.
            if (_userAuthenticator.Authentication == AuthenticationType.OpenIdConnect)
            {
                await HttpContext.SignOutAsync("JWT_OR_COOKIE");
                await HttpContext.SignOutAsync(CookieAuthenticationDefaults.AuthenticationScheme);

                var authInfo = "/user/logged-out";
                // Any error from FinishLogin is passed on, so the logged-out page can still show
                // why sign-in was refused.
                if (HttpContext.Request.Query.TryGetValue("error", out var error))
                    authInfo += $"?error={error}";

                await HttpContext.SignOutAsync("OpenIdConnect",
                    new AuthenticationProperties { RedirectUri = authInfo });
            }
            else
            {
                // Without OpenID Connect the Cookies sign-out carries the redirect to the
                // logged-out page.
                await HttpContext.SignOutAsync("JWT_OR_COOKIE");
                await HttpContext.SignOutAsync(CookieAuthenticationDefaults.AuthenticationScheme, new AuthenticationProperties { RedirectUri = "/user/logged-out" });
            }
        }

        /// <summary>
        /// Shows the decoded "error" query value, or an empty string when there is none.
        /// </summary>
        [HttpGet("sign-in-error")]
        [AllowAnonymous]
        public IActionResult SignInError()
        {
            var errorString = String.Empty;
            if(HttpContext.Request.Query.TryGetValue("error", out var error))
            {
                errorString = HttpUtility.UrlDecode(error.ToString());
            }
            return View( new SignInErrorModel { Error = errorString });
        }

        /// <summary>
        /// Same decoding as SignInError; an absent "error" value gives an empty message.
        /// </summary>
        [HttpGet("logged-out")]
        [AllowAnonymous]
        public IActionResult LoggedOut()
        {
            var errorString = String.Empty;
            if(HttpContext.Request.Query.TryGetValue("error", out var error))
            {
                errorString = HttpUtility.UrlDecode(error.ToString());
            }
            return View(new LogOutModel { Error = errorString });
        }

        /// <summary>
        /// Issues the cookie and picks where to send the user. The identity carries only a Name
        /// claim plus the epoch stamp, so an epoch change made later invalidates the cookie.
        /// </summary>
        private async Task<RedirectResult> SignIn(string userName)
        {
            var claims = new List<Claim>()
            {
                new Claim(ClaimTypes.Name, userName)
            };
            var claimsIdentity = new ClaimsIdentity(claims, CookieAuthenticationDefaults.AuthenticationScheme);
            // Bind the cookie to the current users epoch so role/reset changes invalidate it later
            _authenticationEpoch.Stamp(claimsIdentity);
            var principal = new ClaimsPrincipal(new[] { claimsIdentity });
            await HttpContext.SignInAsync(principal);
            // Pulls ReturnUrl out of the Referer query, matching case-sensitively and up to the
            // next "&". For example "/user/login?ReturnUrl=%2Fsettings%3Ftab%3D2&x=1" captures
            // "%2Fsettings%3Ftab%3D2", which decodes to "/settings?tab=2".
            var regex = new Regex("[?&]ReturnUrl=([^&]+)");
            var refOrigin = HttpContext.Request.Headers.Referer;
            var ru = String.Empty;
            if (!string.IsNullOrEmpty(refOrigin.ToString()))
            {
                var match = regex.Match(refOrigin);
                // When there is no match, Groups[1].Value is an empty string, so the default
                // redirect is used.
                var returnUrl = match.Groups[1]?.Value;
                if (!string.IsNullOrEmpty(returnUrl))
                {
                    ru = HttpUtility.UrlDecode(returnUrl);
                }
            }

            // IsLocalUrl rejects absolute and protocol-relative URLs, so only paths on this site
            // are followed; anything else falls back to "/".
            return Redirect(string.IsNullOrEmpty(ru) || !Url.IsLocalUrl(ru) ? "/" : ru);
        }
    }
}
