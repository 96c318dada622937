/*
 * Declares request bodies for user management: adding a user with a password and role id, changing
 * a user's role, replacing an old password with a new one, and a named request carrying selected
 * ActionType values; none of them validate their input.
 */
using Microsoft.AspNetCore.Mvc;
using Serilog;
using Obratia.Stanza.Authentication;
using System;

namespace Obratia.Stanza.Controllers
{
    public class AddUserRequest
    {
        public string? Name { get; set; }
        public string? Password { get; set; }
        public Guid RoleId { get; set; }
    }

    public class UpdateUserRoleRequest
    {
        public string? UserName { get; set; }
        public Guid UserRoleId { get; set; }
    }

    public class ChangePasswordRequest
    {
        public string? OldPassword { get; set; }
        public string? NewPassword { get; set; }
    }

    public class AddUsersRoleRequest
    {
        public string? Name { get; set; }
        
        public ActionType[] ?SelectedFields {get;set;}
    }
}
