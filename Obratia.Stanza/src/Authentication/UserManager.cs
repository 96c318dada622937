/*
 * Manages the users and roles stored in StanzaDbContext: adding, renaming, deleting and
 * re-passwording users, and creating, editing and deleting roles whose permissions are kept as an
 * int of OR-ed ActionType flags. Each write is saved through SaveChangesRetryAsync and reports its
 * outcome as a Result, with a Failure message for a broken rule. A fixed Administrator user id and
 * three built-in role ids are protected from deletion. Storing a new password for the
 * Administrator id also notifies IAdminPasswordState. Passwords are kept as the hash, salt and
 * iteration count that Hasher produces.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.Settings;
using Obratia.Stanza.SignalR.Dto;
using Task = System.Threading.Tasks.Task;

namespace Obratia.Stanza.Authentication
{
    public class UserManager : IUserManager
    {
        private readonly ILogger<UserManager> _logger;
        private readonly StanzaDbContext _dbContext;
        private readonly IAdminPasswordState _adminPasswordState;
        /// <summary>
        /// Fixed id of the Administrator user; RemoveUser refuses it, and both password methods
        /// call AdminPasswordUpdated when it is the target.
        /// </summary>
        public static readonly Guid AdministratorId = Guid.Parse("9EE89F9B-CE3F-4661-93F9-4BD998378F5B");
        public const string AdministratorName = "Administrator";
        public const string AdministratorRole = "Administrator";
        /// <summary>
        /// Fixed role ids, all three listed in BuiltInRoles, so they are protected regardless of
        /// their names.
        /// </summary>
        public static readonly Guid AdministratorRoleId = Guid.Parse("AE7631AF-BFBE-4530-B700-F8C76F39DC39");
        public const string CaptionerRole = "Captioner";
        public static readonly Guid CaptionerRoleId = Guid.Parse("88D542A6-F948-438A-AAC9-78B6419C680C");
        public const string ReviewerRole = "Reviewer";
        public static readonly Guid ReviewerRoleId = Guid.Parse("3A360C53-3254-4911-B5FA-AB8EAC17537A");
        /// <summary>
        /// Role ids that RemoveUsersRole and ReassignUserRolesAndRemoveRole always refuse to delete;
        /// the check is by id, so renaming a built-in role keeps it protected.
        /// </summary>
        public static readonly IEnumerable<Guid> BuiltInRoles = new[] { AdministratorRoleId, CaptionerRoleId, ReviewerRoleId };

        public UserManager(ILogger<UserManager> logger, StanzaDbContext dbContext, IAdminPasswordState adminPasswordState)
        {
            _logger = logger;
            _dbContext = dbContext;
            _adminPasswordState = adminPasswordState;
        }

        public async Task<Result> AddUser(string name, string password, Guid roleId)
        {
            // The duplicate-name check runs before the role check, so when both fail the caller
            // sees the name failure.
            if (_dbContext.Users.Any(x => x.Name == name))
            {
                return new Failure("User with this name already exists");
            }

            if (!_dbContext.UserRoles.Any(x => x.Id == roleId))
            {
                return new Failure("No such role");
            }
            
            // The role's existence was just checked, so this lookup finds it in the normal case.
            var role = await _dbContext.UserRoles.FirstOrDefaultAsync(x => x.Id == roleId);

            // The salt and iteration count are stored beside the hash so that PasswordMatchesHash
            // can recompute it later with the same inputs.
            var pwdState = Hasher.HashPassword(password);
            await _dbContext.AddAsync(new User(name, pwdState.PasswordHash, pwdState.Salt, pwdState.IterationCount, role));
            await _dbContext.SaveChangesRetryAsync(_logger, nameof(AddUser));
            _logger.LogInformation("A new user {name} has been added", name);
            return new Success();
        }

        public async Task<Result> RemoveUser(Guid userId)
        {
            var userToRemove = await _dbContext.Users.FirstOrDefaultAsync(user => user.Id == userId);
            if (userToRemove == null)
            {
                return new Failure("No such user");
            }
            
            // The Administrator is protected by id, so renaming that user does not make it
            // removable.
            if (userToRemove.Id == AdministratorId)
            {
                return new Failure("Cannot remove Administrator user");
            }
            
            _dbContext.Users.Remove(userToRemove);
            await _dbContext.SaveChangesRetryAsync(_logger, nameof(RemoveUser));
            _logger.LogInformation("A user with if {id} has been deleted", userToRemove.Id);
            return new Success();
        }

        /// <summary>
        /// Either id failing to resolve gives the same combined failure.
        /// </summary>
        public async Task<Result> UpdateUser(Guid userId, string userName, Guid userRoleId)
        {
            var userToUpdate = await _dbContext.Users.FirstOrDefaultAsync(user => user.Id == userId);
            var userRole = await _dbContext.UserRoles.FirstOrDefaultAsync(role => role.Id == userRoleId);
            if (userToUpdate == null || userRole == null)
            {
                return new Failure("No such user or user's role");
            }

            // The clash check skips the user being updated, so saving a user with its unchanged
            // name passes.
            if (_dbContext.Users.Any(x => x.Name == userName && x.Id != userId))
            {
                return new Failure("User with this name already exists");
            }
            
            userToUpdate.UserRole = userRole;
            userToUpdate.Name = userName;
            _dbContext.Users.Update(userToUpdate);
            await _dbContext.SaveChangesRetryAsync(_logger, nameof(UpdateUser));
            _logger.LogInformation("A user with if {id} has been updated", userToUpdate.Id);
            return new Success();
        }

        public async Task<Result> UpdateUserPassword(Guid userId, string oldPassword, string newPassword)
        {
            var userToUpdate = await _dbContext.Users.FirstOrDefaultAsync(user => user.Id == userId);
            if (userToUpdate == null)
            {
                return new Failure("No such user");
            }

            // The stored salt and iteration count are passed back so the old password is hashed
            // exactly as it was at creation.
            if (!Hasher.PasswordMatchesHash(oldPassword, userToUpdate.PasswordHash, userToUpdate.Salt,
                    userToUpdate.IterationCount))
            {
                return new Failure("Old password is incorrect");
            }
                
            // Each change draws a fresh hash state, replacing the salt and iteration count along
            // with the hash.
            var pwdState = Hasher.HashPassword(newPassword);
            userToUpdate.Salt = pwdState.Salt;
            userToUpdate.PasswordHash = pwdState.PasswordHash;
            userToUpdate.IterationCount = pwdState.IterationCount;
            _dbContext.Users.Update(userToUpdate);
            await _dbContext.SaveChangesRetryAsync(_logger, nameof(UpdateUserPassword));
            _logger.LogInformation("A user with id {id} has been updated", userToUpdate.Id);
            // The notification follows the save, so it only runs after SaveChangesRetryAsync
            // returns without throwing.
            if (userId == AdministratorId)
            {
                _adminPasswordState.AdminPasswordUpdated();
            }

            return new Success();
        }

        public IEnumerable<UserDto> GetUsers()
        {
            // Include loads each user's role so that UserDto.FromUser can read it, and ToArray
            // runs the query before returning.
            return _dbContext.Users.AsNoTracking()
                .Include(u => u.UserRole)
                .Select(UserDto.FromUser).ToArray();
        }

        public async Task<Result> AddUsersRole(string name, ICollection<ActionType> selectedFields)
        {
            if (_dbContext.UserRoles.Any(x => x.Name == name))
            {
                return new Failure("User role with this name already exists");
            }

            // Permissions are OR-ed into one mask. For example, an empty collection gives None,
            // and selecting the same flag twice gives the same mask as selecting it once.
            var selectedFlag = selectedFields.Aggregate(ActionTypeExt.None,
                (accumulator, permission) => accumulator | permission);
            await _dbContext.UserRoles.AddAsync(new UserRole(name, (int)selectedFlag));
            await _dbContext.SaveChangesRetryAsync(_logger, nameof(AddUsersRole));
            _logger.LogInformation("A new user's role {name} has been added", name);
            return new Success();
        }

        public async Task<Result> RemoveUsersRole(Guid roleId)
        {
            // The built-in check comes before the lookup, so a built-in id is refused without
            // querying the database.
            if (BuiltInRoles.Contains(roleId))
            {
                return new Failure("Cannot remove built-in user role");
            }

            var roleToRemove = await _dbContext.UserRoles.FirstOrDefaultAsync(userRole => userRole.Id == roleId);
            if (roleToRemove == null)
            {
                return new Failure("No such User's role");
            }
            
            _dbContext.Remove(roleToRemove);
            await _dbContext.SaveChangesRetryAsync(_logger, nameof(RemoveUsersRole));
            _logger.LogInformation("A user's role with id {id} has been removed", roleToRemove.Id);
            return new Success();
        }

        public async Task<Result> UpdateUsersRole(UserRoleDto updatedRole)
        {
            var roleToUpdate = await _dbContext.UserRoles.FirstOrDefaultAsync(userRole => userRole.Id == updatedRole.Id);
            if (roleToUpdate == null)
            {
                return new Failure("No such User's role");
            }

            // Only enabled privileges are OR-ed, and the result replaces the whole stored mask, so
            // a privilege that is disabled or absent is cleared. For example, enabling A and
            // disabling B on a role that had A|B leaves A.
            var selectedFlag = updatedRole.Privileges.Where(x => x.IsEnabled).Select(x => x.Name)
                .Aggregate(ActionTypeExt.None,
                    (accumulator, permission) => accumulator | permission);
            roleToUpdate.Name = updatedRole.Name;
            roleToUpdate.PermissionFlags = (int)selectedFlag;
            _dbContext.UserRoles.Update(roleToUpdate);
            await _dbContext.SaveChangesRetryAsync(_logger, nameof(UpdateUsersRole));
            _logger.LogInformation("A user's role with id {id} has been updated", roleToUpdate.Id);
            return new Success();
        }

        public IEnumerable<UserRoleDto> GetUserRoles()
        {
            return _dbContext.UserRoles.Select(UserRoleDto.FromUserRole).ToArray();
        }

        public async Task<Result> GetLoggedUserInfo(string userName)
        {
            // A null or empty name fails before any query runs.
            if (string.IsNullOrEmpty(userName))
            {
                return new Failure("There is no logged user");
            }
            
            // The lookup is by name and takes the first match; AddUser and UpdateUser both refuse
            // duplicate names.
            var user = await _dbContext.Users.AsNoTracking()
                .Include(u => u.UserRole)
                .FirstOrDefaultAsync(x => x.Name == userName);
            if (user == null)
            {
                return new Failure("Couldn't find specified user");
            }
            
            return new SuccessWithPayload<UserDto>(UserDto.FromUser(user));
        }

        public async Task<Result> GetUserRole(Guid userId)
        {
            // There are three outcomes: no such user, the role entity as the payload, or a failure
            // when the user has no role.
            var user = await _dbContext.Users.AsNoTracking()
                .Include(u => u.UserRole)
                .FirstOrDefaultAsync(x => x.Id == userId);
            if (user == null)
            {
                return new Failure("Cannot find specified user");
            }
            
            if (user.UserRole != null)
            {
                return new SuccessWithPayload<UserRole>(user.UserRole);
            }

            return new Failure("User has no role assigned");
        }

        /// <summary>
        /// Unlike UpdateUserPassword, this method does not check the old password; it simply
        /// overwrites the hash state.
        /// </summary>
        public async Task<Result> SetUserPassword(Guid userId, string password)
        {
            var userToUpdate = await _dbContext.Users.FirstOrDefaultAsync(user => user.Id == userId);
            if (userToUpdate == null)
            {
                return new Failure("No such user");
            }

            var pwdState = Hasher.HashPassword(password);
            userToUpdate.Salt = pwdState.Salt;
            userToUpdate.PasswordHash = pwdState.PasswordHash;
            userToUpdate.IterationCount = pwdState.IterationCount;
            _dbContext.Users.Update(userToUpdate);
            await _dbContext.SaveChangesRetryAsync(_logger, nameof(SetUserPassword));
            _logger.LogInformation("A user's password with id {id} has been updated by administrator", userToUpdate.Id);
            if (userId == AdministratorId)
            {
                _adminPasswordState.AdminPasswordUpdated();
            }

            return new Success();
        }

        public IEnumerable<string> GetUserRoleFields()
        {
            // The names of the ActionType members are returned as strings; no role data is read.
            return Enum.GetNames<ActionType>();
        }

        public IEnumerable<UserWithRoleIdDto> GetUsersWithRole(Guid roleId)
        {
            // Lists the users currently holding a role, with their role ids, in the shape that
            // ReassignUserRolesAndRemoveRole accepts back.
            return _dbContext.Users.AsNoTracking()
                .Include(u => u.UserRole)
                .Where(user => user.UserRole.Id == roleId)
                .Select(x => UserWithRoleIdDto.FromUser(x))
                .ToArray();
        }

        public async Task<Result> ReassignUserRolesAndRemoveRole(Guid roleId, UserWithRoleIdDto[] usersWithRoleId)
        {
            if (BuiltInRoles.Contains(roleId))
            {
                return new Failure("Cannot remove built-in user role");
            }

            // Any entry that targets the role being deleted rejects the whole request before
            // anything changes.
            if (usersWithRoleId.Any(x => x.RoleId == roleId))
            {
                return new Failure("A user cannot be assigned to the role to be deleted");
            }
            
            try
            {
                // FirstAsync throws when a user id or a role id does not exist; the catch below
                // turns that into a Failure carrying the exception message.
                foreach (var user in usersWithRoleId)
                {
                    var userToUpdate = await _dbContext.Users.FirstAsync(u => u.Id == user.Id);
                    var newRole = await _dbContext.UserRoles.FirstAsync(r => r.Id == user.RoleId);
                    userToUpdate.UserRole = newRole;
                }

                // The role removal and all of the reassignments are saved in one
                // SaveChangesRetryAsync call after the loop, so nothing is written when a lookup
                // throws first.
                var roleToRemove = await _dbContext.UserRoles.FirstAsync(r => r.Id == roleId);
                _dbContext.UserRoles.Remove(roleToRemove);
                await _dbContext.SaveChangesRetryAsync(_logger, nameof(ReassignUserRolesAndRemoveRole));
            }
            catch (Exception ex)
            {
                _logger.LogError(ex,"An exception occurred while reassigning user roles");
                return new Failure(ex.Message);
            }

            return new Success();
        }
    }
}
