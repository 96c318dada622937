/*
 * Checks a role's int permission mask for an ActionType; HasFlag needs every bit of that flag set.
 */
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.Authentication;

public static class UserRoleExt
{
    public static bool HasPermission(this UserRole userRole, ActionType actionType)
    {
        return ((ActionType)userRole.PermissionFlags).HasFlag(actionType);
    }
}
