/*
 * Decides whether a sign-in succeeds under the authentication type configured at construction: no
 * check at all, a stored salted password hash, or the OpenID Connect principal of the current HTTP
 * request. For OpenID, the identity's role claims are matched against the role records in the
 * database. With no match, sign-in is refused and the user's API tokens are revoked. Otherwise an
 * existing user's stored role is updated to the primary match, or a new user is created with a
 * random password. Permission and licence checks are passed on to the permission resolver, the IP
 * check and the permission policy. Asynchronous user and token calls are blocked on until they
 * finish.
 */
using System;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Obratia.Stanza.Authentication.ApiTokens;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.Authentication
{
    public class UserAuthenticator : IUserAuthenticator
    {
        private readonly StanzaDbContext _dbContext;
        private readonly IIpAuthentication _ipAuthentication;
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly IUserManager _userManager;
        private readonly IStanzaPermissionResolver _permissionResolver;
        private readonly IApiTokenManager _apiTokenManager;

        public UserAuthenticator(
            AuthenticationSettings authenticationSettings,
            StanzaDbContext dbContext,
            IIpAuthentication ipAuthentication,
            IHttpContextAccessor httpContextAccessor,
            IUserManager userManager,       
            IStanzaPermissionResolver permissionResolver,
            IApiTokenManager apiTokenManager)
        {
            _dbContext = dbContext;
            // The type is read once here and exposed through a get-only property, so this instance
            // never sees a later change to the settings.
            Authentication = authenticationSettings.Type;
            _ipAuthentication = ipAuthentication;
            _httpContextAccessor = httpContextAccessor;
            _userManager = userManager;
            _permissionResolver = permissionResolver;
            _apiTokenManager = apiTokenManager;
        }

        public AuthenticationResult Authenticate(string login, string password)
        {
            // Under OpenID the login and password arguments are ignored, and a current HTTP
            // request is required.
            switch (Authentication)
            {
                case AuthenticationType.None:
                    // nothing to check
                    return AuthenticationResult(true);
                case AuthenticationType.BuiltIn:
                    // An unknown login gives a false result rather than an exception; the hash
                    // check uses the salt and iteration count stored with that user.
                    var user = _dbContext.Users.FirstOrDefault(x => x.Name == login);
                    return AuthenticationResult(
                        user is not null && Hasher.PasswordMatchesHash(password, user.PasswordHash, user.Salt, user.IterationCount));
                case AuthenticationType.OpenIdConnect:
                    var claims = new ClaimsPrincipal(_httpContextAccessor.HttpContext!.User);
                    return Authenticate(claims);
                default:
                    // Any enum value other than the three handled ones throws instead of returning
                    // a result.
                    throw new ArgumentOutOfRangeException($"{nameof(AuthenticationType)}: '{Authentication}' not handled.");
            }
        }

        public AuthenticationResult Authenticate(ClaimsPrincipal claimsPrincipal)
        {
            // A token principal is rejected outright, so a request carrying only an API token
            // cannot create users or rewrite roles here.
            if (ApiTokenDefaults.IsApiTokenPrincipal(claimsPrincipal))
            {
                throw new Exception("An API token is not an OpenID sign-in and cannot complete one.");
            }

            string login = claimsPrincipal.Identity!.Name!;

            // Every role record the administrator has defined, matched against
            // the role claims of the identity.
            UserRole[] roleRecords = _dbContext.UserRoles.AsNoTracking().ToArray();
            // Role flags are cast to ActionType so the match can compare the permissions of
            // several matched roles, not just their names; the principal's IsInRole decides which
            // candidates apply.
            FederatedRoleMatch match = FederatedRoles.Match(
                roleRecords.Select(role => new FederatedRoleCandidate(role.Id, role.Name, (ActionType) role.PermissionFlags)),
                claimsPrincipal.IsInRole);

            // No role claim names a Stanza role. The stored role is left in place,
            // but the user's API tokens are revoked and the sign-in is refused.
            if (!match.Any)
            {
                // The user is loaded with its role only so the warning can name the role being
                // kept; for an unknown login nothing is revoked, but sign-in is still refused.
                User? staleUser = _dbContext.Users.Include(dbUser => dbUser.UserRole).FirstOrDefault(x => x.Name == login);
                if (staleUser is not null)
                {
                    int revoked = RevokeApiTokens(staleUser, "the OpenID identity no longer grants a Stanza role");
                    Serilog.Log.Warning("OpenID user {login} has no role claim matching a Stanza role name; stored role {role} left in place and {count} API token(s) revoked",
                        login, staleUser.UserRole?.Name, revoked);
                }

                // The exception carries every defined role name, so the caller can report which
                // claim values would have been accepted.
                throw new FederatedRoleNotAssignedException(login, roleRecords.Select(role => role.Name));
            }

            // A user row records one role, so API tokens keep only whichever is
            // primary. Say so, or an integration that sends no cookie quietly gets
            // narrower access than the person holds.
            if (match.PrimaryIsNarrowerThanUnion)
            {
                Serilog.Log.Warning("OpenID user {login} holds roles {roles}, whose permissions do not nest. Their browser session gets the union; their API tokens get {primary} alone, because a user row records one role.",
                    login, string.Join(", ", match.Names), match.Primary?.Name);
            }

            // This line is reached only after match.Any was true, and Value is read on that basis.
            FederatedRoleCandidate primaryRole = match.Primary.Value;

            // The role is included so SynchronizeFederatedRole can compare the stored role's Id
            // with the match without another query.
            User? user = _dbContext.Users.Include(dbUser => dbUser.UserRole).FirstOrDefault(x => x.Name == login);

            // already exists in database?
            if (user is not null)
            {
                Serilog.Log.Debug("User {login} already exists in db", login);
                SynchronizeFederatedRole(user, primaryRole);
                return AuthenticationResult(true);
            }

            // generate a random password
            string generatedPassword = Convert.ToBase64String(System.Security.Cryptography.RandomNumberGenerator.GetBytes(32));

            // Blocking on Result waits for AddUser to finish; an exception thrown inside arrives
            // wrapped in an AggregateException.
            Result saveResult = Task.Run(async () =>
            {
                var result = await _userManager.AddUser(login, generatedPassword, primaryRole.Id);
                return result;
            }).Result;

            // Any outcome other than Success aborts the sign-in, and no user is reported as
            // authenticated.
            if (saveResult.ResultType != ResultType.Success)
            {
                throw new Exception($"Error {saveResult} creating new user {login} with role {primaryRole.Name}");
            }

            Serilog.Log.Information("OpenID first login for user {login} with role(s) {roles}; stored as {primary}={id}",
                login, string.Join(", ", match.Names), primaryRole.Name, primaryRole.Id);
            return AuthenticationResult(true);
        }

        // Every login rewrites the stored role from the identity token. An
        // administrator who regrants a role at the gateway takes effect at the
        // next sign-in, without anyone having to delete and recreate the user.
        private void SynchronizeFederatedRole(User user, FederatedRoleCandidate matchingRole)
        {
            // When the stored role already has the matched Id, nothing is written; a user with no
            // role falls through and is assigned one.
            if (user.UserRole is not null && user.UserRole.Id == matchingRole.Id)
            {
                return;
            }

            // The role is loaded again through the context because the candidate came from an
            // untracked query, and only a tracked entity can be attached to the tracked user.
            UserRole? newRole = _dbContext.UserRoles.FirstOrDefault(role => role.Id == matchingRole.Id);
            if (newRole is null)
            {
                // The matched role is gone from the database. Leave the user's
                // role alone rather than hand them nothing.
                Serilog.Log.Warning("Stanza role {role} vanished while re-syncing OpenID user {login}; leaving their role alone", matchingRole.Name, user.Name);
                return;
            }

            Serilog.Log.Information("OpenID user {login} changed role: {oldRole} -> {newRole}",
                user.Name, user.UserRole?.Name ?? "(none)", newRole.Name);

            user.UserRole = newRole;
            _dbContext.Users.Update(user);
            // The change is saved at once, so the new role holds even if later steps of the
            // request fail.
            _dbContext.SaveChanges();
        }

        /// <summary>
        /// Failures are logged and counted as zero, so a refused sign-in still goes on to throw its
        /// own exception instead of this one.
        /// </summary>
        private int RevokeApiTokens(User user, string reason)
        {
            try
            {
                return Task.Run(async () => await _apiTokenManager.RevokeAllForOwnerAsync(user.Id, reason)).Result;
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "Could not revoke API tokens for {login}", user.Name);
                return 0;
            }
        }

        public bool BuiltInUserExists(string login)
        {
            // Counts any user row with that exact name, OpenID-created ones included, whatever the
            // configured authentication type.
            return _dbContext.Users.Any(x => x.Name == login);
        }

        public bool RequiresPasswordChange(string login)
        {
            // Password changes only apply to BuiltIn authentication. 
            if (Authentication != AuthenticationType.BuiltIn || string.IsNullOrWhiteSpace(login))
                return false;

            // The administrator is found by its fixed Id, not by name, so the check follows a
            // renamed administrator.
            var adminUser = _dbContext.Users
                .AsNoTracking()
                .FirstOrDefault(user => user.Id == UserManager.AdministratorId);
            // The name comparison ignores case: with an administrator named "Admin", the login
            // "admin" passes on to the default-password check.
            if (adminUser is null || !string.Equals(adminUser.Name, login, StringComparison.OrdinalIgnoreCase))
                return false;

            // The target user must be administrator AND still using the default password.
            return DefaultAdminPassword.IsInUseBy(adminUser);
        }

        private AuthenticationResult AuthenticationResult(bool isAuthenticated)
        {
            // Every result carries the configured type as well as the outcome.
            return new AuthenticationResult(isAuthenticated, Authentication);
        }

        /// <summary>
        /// The configured type of authentication.
        /// </summary>
        public AuthenticationType Authentication { get; }

        public bool CanPerformAction(ActionType actionType)
        {
            // Asks the resolver for the permissions that apply at the moment of the call.
            return _permissionResolver.Current.Allows(actionType);
        }

        public bool IsRequestFromLocalHost(HttpContext context){
            return _ipAuthentication.IsRequestLocalHost(context);
        }

        /// <summary>
        /// Whether the granted permissions and a local-host request allow licence administration is
        /// decided by PermissionPolicy, not here.
        /// </summary>
        public bool CanAdministerLicense(HttpContext context)
        {
            return PermissionPolicy.AllowsLicenseAdministration(
                _permissionResolver.Current.Granted,
                IsRequestFromLocalHost(context));
        }
    }
}
