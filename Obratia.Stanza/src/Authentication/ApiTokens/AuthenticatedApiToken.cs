namespace Obratia.Stanza.Authentication.ApiTokens;

/// <summary>
/// A presented API token that passed every check, with the user it acts for.
/// </summary>
public record AuthenticatedApiToken(Guid TokenId, Guid OwnerId, string? OwnerName);
