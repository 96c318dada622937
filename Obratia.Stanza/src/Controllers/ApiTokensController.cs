using System.Security.Claims;
using Microsoft.AspNetCore.Mvc;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Authentication.ApiTokens;

namespace Obratia.Stanza.Controllers;

public class IssueApiTokenRequest
{
	public string? Label { get; set; }

	public int? ExpiresInDays { get; set; }
}

[Route("api/api-tokens")]
public class ApiTokensController : Controller
{
	private readonly IApiTokenManager _apiTokenManager;
	private readonly IUserAuthenticator _userAuthenticator;
	private readonly IUserManager _userManager;

	public ApiTokensController(
		IApiTokenManager apiTokenManager,
		IUserManager userManager,
		IUserAuthenticator userAuthenticator)
	{
		_apiTokenManager = apiTokenManager;
		_userManager = userManager;
		_userAuthenticator = userAuthenticator;
	}

	/// <summary>
	///     The tokens the caller themselves has issued.
	/// </summary>
	[HttpGet]
	public async Task<Result> GetMyTokens()
	{
		// Unlike issuing, listing is allowed for token principals, who see their own owner's
		// tokens.
		var caller = await ResolveCallerAsync();
		if (caller is null)
		{
			return NoIdentity();
		}

		return new SuccessWithPayload<IEnumerable<ApiTokenDto>>(_apiTokenManager.ListForOwner(caller.Value.UserId));
	}

	/// <summary>
	///     Every token on the server – administrators see the lot.
	/// </summary>
	[HttpGet("all")]
	public Result GetAllTokens()
	{
		// Seeing every user's tokens reuses the role-management permission rather than a separate
		// one.
		if (!_userAuthenticator.CanPerformAction(ActionType.ManageUserRoles))
		{
			return new NotAuthorized();
		}

		return new SuccessWithPayload<IEnumerable<ApiTokenDto>>(_apiTokenManager.ListAll());
	}

	/// <summary>
	///     Issues a new token.
	/// </summary>
	[HttpPost]
	[ProducesResponseType(typeof(SuccessWithPayload<IssuedApiTokenDto>), StatusCodes.Status200OK)]
	public async Task<Result> IssueToken([FromBody] IssueApiTokenRequest? request)
	{
		if (request is null)
		{
			return new InvalidCommand("A token request is required.");
		}

		// Checked before the identity lookup, so a disabled installation answers the same for any
		// caller.
		if (!_apiTokenManager.Enabled)
		{
			return new Failure("API tokens are disabled on this installation.");
		}

		// A token issued by a token could not be traced back to a person, so it is never allowed.
		if (this.User.IsApiTokenPrincipal())
		{
			return new NotAuthorized();
		}

		var caller = await ResolveCallerAsync();
		if (caller is null)
		{
			return NoIdentity();
		}

		return await _apiTokenManager.IssueAsync(caller.Value.UserId, request.Label, request.ExpiresInDays);
	}

	[HttpDelete("{tokenId}")]
	public async Task<Result> RevokeToken(Guid tokenId)
	{
		var caller = await ResolveCallerAsync();
		if (caller is null)
		{
			return NoIdentity();
		}

		var canManageEveryone = _userAuthenticator.CanPerformAction(ActionType.ManageUserRoles);

		// A null owner lets an administrator revoke any token; otherwise the manager is given the
		// caller's id to limit revocation to their own tokens.
		return await _apiTokenManager.RevokeAsync(tokenId
		                                         , canManageEveryone ? null : caller.Value.UserId);
	}

	/// <summary>
	///     Finds the Stanza user behind the request.  A token principal carries the id as a claim; a
	///     cookie principal carries the login and has to be looked up.
	/// </summary>
	private async Task<(Guid UserId, string UserName)?> ResolveCallerAsync()
	{
		// A token principal whose id claim is missing or not a Guid falls through to the login
		// lookup below.
		if (this.User.IsApiTokenPrincipal() &&
		    Guid.TryParse(this.User.FindFirst(ClaimTypes.NameIdentifier)?.Value, out var id))
		{
			return (id, this.User.Identity?.Name!);
		}

		var login = this.User.Identity?.Name;
		if (string.IsNullOrEmpty(login))
		{
			return null;
		}

		// Any outcome other than a found user, including failures, yields no identity.
		var user = await _userManager.GetLoggedUserInfo(login);
		return user is SuccessWithPayload<Obratia.Stanza.SignalR.Dto.UserDto> found
			       ? (found.Entity.Id, found.Entity.Name)
			       : null;
	}

	/// <summary>
	/// With authentication set to None there is never a login, so a plain NotAuthorized would hide
	/// the configuration cause.
	/// </summary>
	private Result NoIdentity() =>
		_userAuthenticator.Authentication == AuthenticationType.None
			? new Failure("API tokens need an authentication mode; this installation is set to None.")
			: new NotAuthorized();
}
