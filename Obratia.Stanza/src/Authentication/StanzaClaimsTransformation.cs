/*
 * Adds a second identity of authentication type "Stanza" to an authenticated principal. That
 * identity holds one permission claim for each action the resolver allows and one role claim for
 * each resolved role name. Unauthenticated principals, and principals that already carry a Stanza
 * identity, are returned unchanged.
 */
using Microsoft.AspNetCore.Authentication;
using System.Security.Claims;

namespace Obratia.Stanza.Authentication
{
    public class StanzaClaimsTransformation : IClaimsTransformation
    {
        private readonly IStanzaPermissionResolver _permissionResolver;

        public StanzaClaimsTransformation(IStanzaPermissionResolver permissionResolver)
        {
            _permissionResolver = permissionResolver;
        }

        public Task<ClaimsPrincipal> TransformAsync(ClaimsPrincipal principal)
        {
            if (principal?.Identity?.IsAuthenticated is not true)
            {
                return Task.FromResult(principal);
            }

            // ASP.NET Core may run claims transformation more than once for the same principal,
            // and this check stops a second Stanza identity with duplicate claims from being
            // added.
            if (principal.Identities.Any(identity => identity.AuthenticationType == "Stanza"))
            {
                return Task.FromResult(principal);
            }

            var permissions = _permissionResolver.For(principal);

            var claimsIdentity = new ClaimsIdentity("Stanza");
            // Each enum value is tested with HasFlag, so any composite value gets a claim only
            // when every bit it covers is granted.
            foreach (ActionType actionType in Enum.GetValues<ActionType>())
            {
                if (permissions.Allows(actionType))
                {
                    claimsIdentity.AddClaim(new Claim("stanza:permission", actionType.ToString()));
                }
            }

            foreach (string roleName in permissions.RoleNames)
            {
                claimsIdentity.AddClaim(new Claim("stanza:role", roleName));
            }

            principal.AddIdentity(claimsIdentity);

            return Task.FromResult(principal);
        }
    }
}
