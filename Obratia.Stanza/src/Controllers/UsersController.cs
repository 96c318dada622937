/*
 * Serves the api/users endpoints, which list users and roles, report the caller's sign-in state,
 * issue JSON Web Tokens, and manage users, roles and passwords. Each add, remove, update or
 * password action first asks the injected authenticator whether the caller may perform ManageUsers
 * or ManageUserRoles. A refusal returns NotAuthorized; otherwise the action passes the user
 * manager's Result straight back. Both token endpoints go through RefuseCredentialExchange, which
 * blocks principals that came from an API token. They also share GenerateJsonWebToken, which signs
 * a two-hour HMAC-SHA256 token using settings read once in the constructor.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.Tokens;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Authentication.ApiTokens;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.Controllers;

[Route("api/users")]
public class UsersController : Controller
{
    private readonly IUserManager _userManager;
    private readonly IUserAuthenticator _userAuthenticator;
    private readonly JwtSettings _jwtSettings;

    public UsersController(
        IUserManager userManager,
        IUserAuthenticator userAuthenticator,
        IOptions<JwtSettings> jwtSettings
    )
    {
        _userManager = userManager;
        _userAuthenticator = userAuthenticator;
        // Options are unwrapped once here, so the signing key and issuer stay fixed for the life
        // of this controller instance.
        _jwtSettings = jwtSettings.Value;
    }

    [HttpGet("")]
    public IEnumerable<UserDto> GetUsers()
    {
        return _userManager.GetUsers();
    }

    [HttpGet("me")]
    [AllowAnonymous]
    public ActionResult<AuthenticationResult> GetAuthentication()
    {
        // Anonymous callers get a normal JSON body rather than a 401. A missing Identity yields
        // null for both IsAuthenticated and Name. AuthenticationType comes from the authenticator,
        // not from the principal.
        return Json(
            new
            {
                IsAuthenticated = this.HttpContext.User.Identity?.IsAuthenticated,
                Name = this.HttpContext.User.Identity?.Name,
                AuthenticationType = _userAuthenticator.Authentication,
            }
        );
    }

    // Mints a session JWT for the current caller (cookie or bearer). Lets clients like the
    // CLI exchange a long-lived API token for a short-lived session token to send on
    // subsequent requests.
    [HttpGet("token")]
    [ApiExplorerSettings(IgnoreApi = false)]
    public ActionResult<JwtResult> GetToken()
    {
        // A null Identity counts as unauthenticated through the ?? false fallback.
        if (!(User.Identity?.IsAuthenticated ?? false))
        {
            return Unauthorized();
        }

        // An authenticated API-token caller stops here with a 403 instead of receiving a fresh
        // session token.
        var refusal = RefuseCredentialExchange();
        if (refusal != null)
        {
            return refusal;
        }

        var token = GenerateJsonWebToken(User.Identity?.Name);
        return Ok(new { token });
    }

    /// <summary>
    /// Returns null to let the caller continue when the current principal did not come from an API
    /// token, and otherwise returns a ready 403 with a machine-readable error code.
    /// </summary>
    private ActionResult? RefuseCredentialExchange()
    {
        if (!ApiTokenDefaults.IsApiTokenPrincipal(User))
        {
            return null;
        }

        return StatusCode(
            StatusCodes.Status403Forbidden,
            new
            {
                error = "api_token_cannot_be_exchanged",
                message =
                    "An API token cannot be exchanged for a session token. Sign in to obtain one, or use the API token directly.",
            }
        );
    }

    [HttpPost("jwt-login")]
    [AllowAnonymous]
    [ApiExplorerSettings(IgnoreApi = false)]
    public ActionResult<JwtResult> JwtLogin([FromBody] JwtLogInModel model)
    {
        // A missing body is replaced with an empty model, so Authenticate receives null
        // credentials instead of the method dereferencing a null model.
        if (model == null)
        {
            model = new JwtLogInModel();
        }

        // This runs before any credential check, so a request that carries an API token is refused
        // even if its posted username and password are valid.
        var refusal = RefuseCredentialExchange();
        if (refusal != null)
        {
            return refusal;
        }

        Authentication.AuthenticationResult auth;
        // Any exception from Authenticate becomes a 401 rather than escaping as a server error.
        try
        {
            auth = _userAuthenticator.Authenticate(model.UserName, model.Password);
        }
        catch (Exception)
        {
            return Unauthorized();
        }

        // When the authenticator reports AuthenticationType.None, the caller is redirected to the
        // site root and no token is issued.
        if (auth.AuthenticationType == AuthenticationType.None)
        {
            return Redirect("/");
        }

        if (!auth.IsAuthenticated)
        {
            return Unauthorized();
        }

        // With OpenIdConnect the name comes from the already signed-in principal and the posted
        // UserName is ignored. For example, an OpenIdConnect request with no signed-in user yields
        // a null name and ends in the 401 below.
        var userName =
            auth.AuthenticationType == AuthenticationType.OpenIdConnect
                ? User.Identity?.Name
                : model.UserName;

        if (string.IsNullOrEmpty(userName))
        {
            return Unauthorized();
        }

        // The web UI performs the forced password change through the cookie /user/login
        // endpoint. JWT sign-in cannot carry that flow, so refuse until the user has
        // rotated their password there. This also keeps the seeded default password from
        // minting a token before the operator gets a chance to change it.
        if (_userAuthenticator.RequiresPasswordChange(userName))
        {
            return StatusCode(
                StatusCodes.Status403Forbidden,
                new
                {
                    error = "password_change_required",
                    message = "Sign in through /user/login and set a new password first.",
                }
            );
        }

        var token = GenerateJsonWebToken(userName);

        return Ok(new { token });
    }

    private string GenerateJsonWebToken(string? userName)
    {
        // The signing key is the UTF-8 byte encoding of the configured key string, and the same
        // key must validate incoming bearer tokens.
        var key = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(_jwtSettings.Key));
        var credentials = new SigningCredentials(key, SecurityAlgorithms.HmacSha256);
        // The token carries only the Name claim, so role and permission checks on later requests
        // must look the user up by that name.
        var claims = new List<Claim>()
        {
            new Claim(ClaimTypes.Name, userName),
        };

        // The issuer doubles as the audience. Expiry is two hours after minting, so a token made
        // at 10:00 expires at 12:00, and clients must repeat the login or token call after that.
        var token = new JwtSecurityToken(
            _jwtSettings.Issuer,
            _jwtSettings.Issuer,
            claims,
            expires: DateTime.Now.AddMinutes(120),
            signingCredentials: credentials
        );

        return new JwtSecurityTokenHandler().WriteToken(token);
    }

    [HttpGet("{userId}/role")]
    [ProducesResponseType(typeof(SuccessWithPayload<UserRole>), 200)]
    public async Task<Result> GetUserRole(Guid userId)
    {
        var result = await _userManager.GetUserRole(userId);
        return result;
    }

    [HttpGet("roles")]
    public IEnumerable<UserRoleDto> GetUserRoles()
    {
        return _userManager.GetUserRoles();
    }

    [HttpPost("")]
    public async Task<Result> AddUser([FromBody] AddUserRequest request)
    {
        // The permission check comes before the manager call, so an unauthorized caller causes no
        // change to the user store.
        if (!_userAuthenticator.CanPerformAction(ActionType.ManageUsers))
        {
            return new NotAuthorized();
        }

        var addUserResult = await _userManager.AddUser(request.Name, request.Password, request.RoleId);
        return addUserResult;
    }

    [HttpDelete("{userId}")]
    public async Task<Result> RemoveUser(Guid userId)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.ManageUsers))
        {
            return new NotAuthorized();
        }

        var removeUserResult = await _userManager.RemoveUser(userId);
        return removeUserResult;
    }

    [HttpPost("{userId}/set-role")]
    public async Task<Result> UpdateUserRole(Guid userId, [FromBody] UpdateUserRoleRequest request)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.ManageUsers))
        {
            return new NotAuthorized();
        }

        // Despite the set-role route, both the user name and the role id from the body are
        // forwarded to UpdateUser.
        var updateUserRoleResult = await _userManager.UpdateUser(userId, request.UserName, request.UserRoleId);
        return updateUserRoleResult;
    }

    [HttpPost("{userId}/change-password/")]
    public async Task<Result> UpdateUserPassword(
        Guid userId,
        [FromBody] ChangePasswordRequest request
    )
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.ManageUsers))
        {
            return new NotAuthorized();
        }

        // The user id from the route and both passwords from the body are forwarded together.
        var updateUserPasswordResult = await _userManager.UpdateUserPassword(
            userId,
            request.OldPassword,
            request.NewPassword
        );
        return updateUserPasswordResult;
    }

    /// <summary>
    /// This is the request body for jwt-login. A property omitted from the JSON stays null.
    /// </summary>
    public class JwtLogInModel
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// Add a new role
    /// </summary>
    [HttpPost("roles")]
    public async Task<Result> AddUsersRole([FromBody] AddUsersRoleRequest request)
    {
        // Role definitions are guarded by ManageUserRoles, which is a separate permission from the
        // ManageUsers check on user endpoints.
        if (!_userAuthenticator.CanPerformAction(ActionType.ManageUserRoles))
        {
            return new NotAuthorized();
        }

        // The role name and its SelectedFields are passed through unchanged.
        var addedRoleAsync = await _userManager.AddUsersRole(request.Name, request.SelectedFields);
        return addedRoleAsync;
    }

    /// <summary>
    /// Remove users role
    /// </summary>
    [HttpDelete("roles/{userRoleId}")]
    public async Task<Result> RemoveUsersRole(Guid userRoleId)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.ManageUserRoles))
        {
            return new NotAuthorized();
        }

        var removedRole = await _userManager.RemoveUsersRole(userRoleId);
        return removedRole;
    }

    /// <summary>
    /// Update user roles
    /// </summary>
    [HttpPut("role/{userRoleId}")]
    public async Task<Result> UpdateUsersRole([FromBody] UserRoleDto updatedRole)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.ManageUserRoles))
        {
            return new NotAuthorized();
        }

        var updatedRoleResult = await _userManager.UpdateUsersRole(updatedRole);
        return updatedRoleResult;
    }

    [HttpPost("{userId}/set-password")]
    public async Task<Result> SetUserPassword(Guid userId, [FromBody] string password)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.ManageUsers))
        {
            return new NotAuthorized();
        }

        // Unlike change-password, this endpoint sends no old password. The body is bound as a bare
        // JSON string.
        var addedUserPasswordResult = await _userManager.SetUserPassword(userId, password);
        return addedUserPasswordResult;
    }
}
