using Obratia.Stanza.Authentication;

namespace Obratia.Stanza.Authentication;

/// <summary>
/// Decides which admin actions each authentication mode grants. Keep these decisions
/// here, in one place, rather than inside individual handlers.
/// </summary>
public static class PermissionPolicy
{
    /// <summary>
    /// Actions that, in open mode, only a request from this machine is granted.
    /// </summary>
    public static ActionType LocalHostOnlyActions =>
          ActionType.ManageUsers
        | ActionType.ManageAliases
        | ActionType.ManageUserRoles
        | ActionType.ManageExportLocations
        | ActionType.ManageLoadBalanceSettings
        | ActionType.ManageSessions
        | ActionType.ManageSystem
        | ActionType.DownloadApplicationLogsAndConfig;

    /// <summary>
    /// Actions that a role assigned by the identity provider never grants.
    /// </summary>
    public static ActionType ExternallyManagedActions => ActionType.ManageUsers;

    /// <summary>
    /// Grants everything to a local request, and everything but
    /// <see cref="LocalHostOnlyActions"/> to any other.
    /// </summary>
    public static ActionType ForOpenMode(bool isLocalRequest) =>
        isLocalRequest
            ? ActionTypeExt.All
            : ActionTypeExt.All & ~LocalHostOnlyActions;

    /// <summary>
    /// Built-in role flags pass through untouched.
    /// </summary>
    public static ActionType ForBuiltInRole(ActionType roleFlags) => roleFlags;

    /// <summary>
    /// Removes <see cref="ExternallyManagedActions"/> from a federated role's flags.
    /// </summary>
    public static ActionType ForFederatedRole(ActionType roleFlags) =>
        roleFlags & ~ExternallyManagedActions;

    /// <summary>
    /// License administration needs either a local request or the ManageSystem action.
    /// </summary>
    public static bool AllowsLicenseAdministration(ActionType granted, bool isLocalRequest)
    {
        // Local requests are allowed whatever was granted.
        return isLocalRequest || granted.HasFlag(ActionType.ManageSystem);
    }

    /// <summary>
    /// Any mode other than built-in or OpenID Connect grants a token nothing, open mode included.
    /// </summary>
    public static ActionType ForApiToken(ActionType roleFlags, AuthenticationType mode) =>
        mode switch
        {
            AuthenticationType.BuiltIn => ForBuiltInRole(roleFlags),
            AuthenticationType.OpenIdConnect => ForFederatedRole(roleFlags),
            _ => ActionTypeExt.None,
        };
}
