/*
 * Defines user accounts with a password hash, salt, iteration count and optional role, roles that
 * carry an integer of permission flags, and a snapshot holding just a user's id and name.
 */
using System;

namespace Obratia.Stanza.Persistence;

public class User
{
    public Guid Id { get; set; }
    public string? Name { get; set; }
    public string? PasswordHash { get; set; }
    public string? Salt { get; set; }
    public int IterationCount { get; set; }
    public UserRole? UserRole { get; set; }
    
    /// <summary>
    /// Each new User gets a fresh random Guid Id, through either constructor.
    /// </summary>
    public User() 
        => Id = Guid.NewGuid();

    public User(string name, string passwordHash, string salt, int iterationCount, UserRole userRole) : this()
    {
        Name = name;
        PasswordHash = passwordHash;
        Salt = salt;
        IterationCount = iterationCount;
        UserRole = userRole;
    }
}

public class UserRole
{
    public Guid Id { get; set; }
    public string? Name { get; set; }
    public int PermissionFlags { get; set; }

    public UserRole()
        => Id = Guid.NewGuid();

    public UserRole(string name, int permissionFlags) : this()
    {
        Name = name;
        PermissionFlags = permissionFlags;
    }
}


public class UserSnapshot
{
    public Guid UserId { get; set; }
    public string? Name { get; set; }

    public UserSnapshot(Guid userId, string? name)
    {
        UserId = userId;
        Name = name;
    }
	
    /// <summary>
    /// Copies only the id and name, leaving out the credentials and the role.
    /// </summary>
    public static UserSnapshot FromUser(User user)
        => new(user.Id, user.Name);
}
