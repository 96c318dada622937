/*
 * Defines checks on a claims principal: access to a location or to local file paths, and
 * administrator status.
 */
using System.Security.Claims;

namespace Obratia.Glimpse.Auth
{
    public interface IUserAuthorizer
    {
        bool HasAccess(ClaimsPrincipal principal, string location);
        bool HasAccessToLocalFilePath(ClaimsPrincipal principal, bool isUncPath = false);
        bool IsAdministrator(ClaimsPrincipal principal);
    }
}
