using System.Security.Claims;

namespace Obratia.Glimpse.Auth
{
    /// <summary>
    /// Access rules of the file browser: every configured location is open to every user, while
    /// the machine's own drives (local and UNC paths outside the aliases) are open to users who
    /// may manage aliases, and everything is open when no one signs in. Permissions are the host's
    /// permission claims.
    /// </summary>
    public class UserAuthorizer : IUserAuthorizer
    {
        public const string PermissionClaimType = "stanza:permission";
        public const string ManageAliasesPermission = "ManageAliases";
        public const string ManageSystemPermission = "ManageSystem";

        private static bool SignedIn(ClaimsPrincipal principal) => principal?.Identity?.IsAuthenticated == true;

        public bool HasAccess(ClaimsPrincipal principal, string location)
        {
            return true;
        }

        public bool HasAccessToLocalFilePath(ClaimsPrincipal principal, bool isUncPath = false)
        {
            return !SignedIn(principal) || principal.HasClaim(PermissionClaimType, ManageAliasesPermission);
        }

        public bool IsAdministrator(ClaimsPrincipal principal)
        {
            return !SignedIn(principal) || principal.HasClaim(PermissionClaimType, ManageSystemPermission);
        }
    }
}
