/*
 * Exposes user and role management to SignalR clients by passing each call to the user manager.
 * Calls that change users go through Allowed with the ManageUsers action, and calls that change
 * roles go through it with ManageUserRoles. The reads are passed on without that check. A refused
 * change comes back as a NotAuthorized result rather than as a hub exception.
 */
using Microsoft.AspNetCore.SignalR;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.SignalR;

/// <summary>
/// User and role management for the signed-in user, with the same permission checks as the users API.
/// </summary>
public class UserHub(IUserManager userManager, IUserAuthenticator userAuthenticator) : Hub
{
    /// <summary>
    /// Runs the change only when the authenticator allows the action. The lambda defers the manager
    /// call, so a refused action never reaches the manager and yields NotAuthorized instead.
    /// </summary>
    private async Task<Result> Allowed(ActionType action, Func<Task<Result>> change) =>
        userAuthenticator.CanPerformAction(action) ? await change() : new NotAuthorized();

    /// <summary>
    /// The name comes from the connection's user; with no signed-in identity the manager gets null.
    /// </summary>
    public Task<Result> GetLoggedUserInfo() => userManager.GetLoggedUserInfo(Context.User?.Identity?.Name);

    public IEnumerable<UserDto> GetUsers() => userManager.GetUsers();

    public Task<Result> AddUser(string name, string password, Guid roleId) =>
        Allowed(ActionType.ManageUsers, () => userManager.AddUser(name, password, roleId));

    public Task<Result> RemoveUser(Guid userId) => Allowed(ActionType.ManageUsers, () => userManager.RemoveUser(userId));

    public Task<Result> UpdateUser(Guid userId, string userName, Guid userRoleId) =>
        Allowed(ActionType.ManageUsers, () => userManager.UpdateUser(userId, userName, userRoleId));

    public Task<Result> UpdateUserPassword(Guid userId, string oldPassword, string newPassword) =>
        Allowed(ActionType.ManageUsers, () => userManager.UpdateUserPassword(userId, oldPassword, newPassword));

    public Task<Result> SetUserPassword(Guid userId, string password) =>
        Allowed(ActionType.ManageUsers, () => userManager.SetUserPassword(userId, password));

    public Task<Result> GetUserRole(Guid userId) => userManager.GetUserRole(userId);

    public IEnumerable<UserRoleDto> GetUserRoles() => userManager.GetUserRoles();

    public IEnumerable<string> GetUserRoleFields() => userManager.GetUserRoleFields();

    public IEnumerable<UserWithRoleIdDto> GetUsersWithRole(Guid roleId) => userManager.GetUsersWithRole(roleId);

    /// <summary>
    /// The selected fields are ActionType values, the same kind that Allowed checks.
    /// </summary>
    public Task<Result> AddUsersRole(string name, ICollection<ActionType> selectedFields) =>
        Allowed(ActionType.ManageUserRoles, () => userManager.AddUsersRole(name, selectedFields));

    public Task<Result> RemoveUsersRole(Guid roleId) => Allowed(ActionType.ManageUserRoles, () => userManager.RemoveUsersRole(roleId));

    public Task<Result> UpdateUsersRole(UserRoleDto updatedRole) =>
        Allowed(ActionType.ManageUserRoles, () => userManager.UpdateUsersRole(updatedRole));

    public Task<Result> ReassignUserRolesAndRemoveRole(Guid roleId, UserWithRoleIdDto[] usersWithRoleId) =>
        Allowed(ActionType.ManageUserRoles, () => userManager.ReassignUserRolesAndRemoveRole(roleId, usersWithRoleId));
}
