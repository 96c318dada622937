/*
 * Declares user and role administration: adding, updating and removing users and roles, changing
 * passwords and looking up roles. Most calls are asynchronous and return a Result.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.Authentication;

public interface IUserManager
{
    #region User methods

    Task<Result> AddUser(string name, string password, Guid roleId);

    Task<Result> RemoveUser(Guid userId);

    Task<Result> UpdateUser(Guid userId, string userName, Guid userRoleId);

    /// <summary>
    /// Unlike SetUserPassword, this variant takes the old password as well as the new one.
    /// </summary>
    Task<Result> UpdateUserPassword(Guid userId, string oldPassword, string newPassword);

    IEnumerable<UserDto> GetUsers();

    #endregion


    #region User roles methods

    /// <summary>
    /// A role is built from a collection of ActionType values. ActionType is a flags enum, so each
    /// selected action is a single bit.
    /// </summary>
    Task<Result> AddUsersRole(string name, ICollection<ActionType> selectedFields);

    Task<Result> RemoveUsersRole(Guid roleId);

    Task<Result> UpdateUsersRole(UserRoleDto updatedRole);

    IEnumerable<UserRoleDto> GetUserRoles();

    #endregion


    Task<Result> GetLoggedUserInfo(string userName);

    Task<Result> GetUserRole(Guid userId);

    Task<Result> SetUserPassword(Guid userId, string password);

    IEnumerable<string> GetUserRoleFields();

    IEnumerable<UserWithRoleIdDto> GetUsersWithRole(Guid roleId);

    /// <summary>
    /// Takes the role id together with user and role-id pairs, in the same DTO shape that
    /// GetUsersWithRole returns.
    /// </summary>
    Task<Result> ReassignUserRolesAndRemoveRole(Guid roleId, UserWithRoleIdDto[] usersWithRoleId);
}
