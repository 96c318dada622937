using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obratia.Stanza.Authentication.ApiTokens;

/// <summary>
/// When Enabled is false, callers should treat tokens as not available.
/// </summary>
public interface IApiTokenManager
{
    bool Enabled { get; }

    /// <summary>
    /// Issues a new token. The caller must own the role carried by the bearer principal and must
    /// already have passed a permission gate that covers everything the new token can carry —
    /// minting never re-checks permissions itself.
    /// </summary>
    Task<Result> IssueAsync(Guid ownerUserId, string label, int? requestedLifetimeDays);

    /// <summary>
    /// Resolves a bearer value to its owner. Returns null for anything unknown, expired,
    /// revoked, or belonging to a deleted user — every would-be caller reads the same null.
    /// </summary>
    Task<AuthenticatedApiToken> AuthenticateAsync(string presentedToken);

    /// <summary>
    /// Owner listing backs the self-service view; ListAll lists the tokens of every user.
    /// </summary>
    IEnumerable<ApiTokenDto> ListForOwner(Guid ownerUserId);

    IEnumerable<ApiTokenDto> ListAll();

    /// <summary>
    /// Revokes a token. restrictToOwnerId is non-null on the self-service endpoint so revoking
    /// someone else's token is indistinguishable from revoking a token that does not exist.
    /// </summary>
    Task<Result> RevokeAsync(Guid tokenId, Guid? restrictToOwnerId);

    /// <summary>
    /// Revokes every active token owned by the given user. Called by password reset so a
    /// compromised account is fully contained in one step, and from the user-deleted cascade.
    /// </summary>
    Task<int> RevokeAllForOwnerAsync(Guid ownerUserId, string reason);
}
