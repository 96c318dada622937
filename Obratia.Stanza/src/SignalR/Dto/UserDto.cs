using Obratia.Stanza.Authentication;
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.SignalR.Dto;

/// <summary>
/// A user as clients see it: no password hash, salt or iteration count.
/// </summary>
public class UserDto
{
    public Guid Id { get; set; }
    public string? Name { get; set; }
    public UserRoleDto? UserRole { get; set; }

    public static UserDto FromUser(User user) => new()
    {
        Id = user.Id,
        Name = user.Name,
        UserRole = user.UserRole == null ? null : UserRoleDto.FromUserRole(user.UserRole)
    };
}

/// <summary>
/// The short form of a user shown on projects, such as their assignee.
/// </summary>
public class UserInfoDto
{
    public Guid Id { get; set; }
    public string? Name { get; set; }
    public string? RoleName { get; set; }

    public UserInfoDto()
    {
    }

    public UserInfoDto(Guid id, string? name, string? roleName)
    {
        Id = id;
        Name = name;
        RoleName = roleName;
    }

    public static UserInfoDto FromUser(User user) => new(user.Id, user.Name, user.UserRole?.Name);
}

/// <summary>
/// A role with every action, each marked enabled when the role's permission flags hold it.
/// </summary>
public class UserRoleDto
{
    public Guid Id { get; set; }
    public string? Name { get; set; }
    public List<UserRolePrivilegeDto> Privileges { get; set; } = new();

    public static UserRoleDto FromUserRole(UserRole userRole) => new()
    {
        Id = userRole.Id,
        Name = userRole.Name,
        Privileges = Enum.GetValues<ActionType>()
            .Select(action => new UserRolePrivilegeDto(action, ((ActionType)userRole.PermissionFlags & action) == action))
            .ToList()
    };
}

public record UserRolePrivilegeDto(ActionType Name, bool IsEnabled);

/// <summary>
/// A user and the id of the role they hold; used to move users off a role before it is removed.
/// </summary>
public class UserWithRoleIdDto
{
    public Guid Id { get; set; }
    public string? Name { get; set; }
    public Guid RoleId { get; set; }

    public static UserWithRoleIdDto FromUser(User user) => new()
    {
        Id = user.Id,
        Name = user.Name,
        RoleId = user.UserRole?.Id ?? Guid.Empty
    };
}
