/*
 * Works out which actions a principal may perform and under which role names. The source of that
 * answer depends on the kind of principal and on the configured authentication mode. API token
 * principals go through the role of the token owner's database row. Open mode depends on whether
 * the request is local, built-in mode looks the user up by name, and OpenID Connect matches role
 * claims against the stored role names. Current caches the result for the request's user and
 * recomputes only when a different principal object appears, while For always recomputes. Cases
 * that cannot be resolved yield the Denied set.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.Security.Claims;
using Obratia.Stanza.Authentication.ApiTokens;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.Authentication
{
    public class StanzaPermissionResolver : IStanzaPermissionResolver
    {
        private readonly AuthenticationType _authentication;
        private readonly StanzaDbContext _dbContext;
        private readonly IIpAuthentication _ipAuthentication;
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly ILogger<StanzaPermissionResolver> _logger;
        /// <summary>
        /// These three fields form a one-entry cache for Current. _resolved is needed because a
        /// null principal is itself a valid cache key.
        /// </summary>
        private bool _resolved;
        private ClaimsPrincipal _resolvedFor;
        private StanzaPermissionSet _permissions;

        public StanzaPermissionResolver(
            AuthenticationSettings authenticationSettings,
            StanzaDbContext dbContext,
            IIpAuthentication ipAuthentication,
            IHttpContextAccessor httpContextAccessor,
            ILogger<StanzaPermissionResolver> logger)
        {
            _authentication = authenticationSettings.Type;
            _dbContext = dbContext;
            _ipAuthentication = ipAuthentication;
            _httpContextAccessor = httpContextAccessor;
            _logger = logger;
        }

        public StanzaPermissionSet Current
        {
            get
            {
                ClaimsPrincipal principal = _httpContextAccessor.HttpContext?.User;

                // The comparison is by reference, so a replaced User object forces a fresh lookup
                // even if its claims are identical, while changes made to the same object go
                // unnoticed.
                if (!_resolved || !ReferenceEquals(_resolvedFor, principal))
                {
                    _permissions = Resolve(principal);
                    _resolvedFor = principal;
                    _resolved = true;
                }

                return _permissions;
            }
        }

        /// <summary>
        /// Resolve the permission set of an arbitrary principal rather than of the
        /// current request.
        /// </summary>
        public StanzaPermissionSet For(ClaimsPrincipal principal) => Resolve(principal);

        private StanzaPermissionSet Resolve(ClaimsPrincipal principal)
        {
            // A principal minted from a presented API token is resolved through
            // the role of the user who owns the token.
            if (ApiTokenDefaults.IsApiTokenPrincipal(principal))
            {
                return ForApiTokenOwner(principal);
            }

            switch (_authentication)
            {
                case AuthenticationType.None:
                    // Without authentication the grant depends on whether the
                    // request comes from the local host.
                    return new StanzaPermissionSet(
                        PermissionPolicy.ForOpenMode(_ipAuthentication.IsRequestLocalHost(
                            _httpContextAccessor.HttpContext)),
                        roleName: null);

                case AuthenticationType.BuiltIn:
                    // A null principal or identity gives a null name, which ForDatabaseUser turns
                    // into Denied.
                    return ForDatabaseUser(principal?.Identity?.Name);

                case AuthenticationType.OpenIdConnect:
                    return ForFederatedPrincipal(principal);

                // Any mode value without a case here, including an undefined enum value, is logged
                // and denied.
                default:
                    _logger.LogError(
                        "Authentication mode {AuthenticationType} has no permission mapping; denying every action",
                        _authentication);
                    return StanzaPermissionSet.Denied;
            }
        }

        /// <summary>
        /// Looks up the user by exact name, loading its role without change tracking. Blank names,
        /// unknown users and users without a role all get Denied; otherwise the role's stored flags
        /// are cast to ActionType and passed to ForBuiltInRole.
        /// </summary>
        private StanzaPermissionSet ForDatabaseUser(string userName)
        {
            if (string.IsNullOrWhiteSpace(userName))
            {
                return StanzaPermissionSet.Denied;
            }

            User user = _dbContext.Users
                .AsNoTracking()
                .Include(u => u.UserRole)
                .FirstOrDefault(u => u.Name == userName);

            if (user?.UserRole is null)
            {
                return StanzaPermissionSet.Denied;
            }

            return new StanzaPermissionSet(
                PermissionPolicy.ForBuiltInRole((ActionType)user.UserRole.PermissionFlags),
                user.UserRole.Name);
        }

        private StanzaPermissionSet ForApiTokenOwner(ClaimsPrincipal principal)
        {
            var raw = principal.FindFirst(ClaimTypes.NameIdentifier)?.Value;
            // A missing NameIdentifier claim yields null, which TryParse rejects, so such a token
            // is denied just like one with a malformed id.
            if (!Guid.TryParse(raw, out Guid userId))
            {
                _logger.LogWarning(
                    "An API token principal carries no usable owner id; denying every action");
                return StanzaPermissionSet.Denied;
            }

            // Keyed on Id rather than Name, and the role is read at request time.
            User user = _dbContext.Users
                .AsNoTracking()
                .Include(u => u.UserRole)
                .FirstOrDefault(u => u.Id == userId);

            if (user?.UserRole is null)
            {
                _logger.LogDebug(
                    "API token owner {UserId} has no row or no role; denying every action", userId);
                return StanzaPermissionSet.Denied;
            }

            // Unlike the built-in case, the policy receives the configured authentication mode
            // alongside the owner's role flags.
            return new StanzaPermissionSet(
                PermissionPolicy.ForApiToken(
                    (ActionType)user.UserRole.PermissionFlags,
                    _authentication),
                user.UserRole.Name);
        }

        private StanzaPermissionSet ForFederatedPrincipal(ClaimsPrincipal principal)
        {
            // Anonymous principals are denied before any database query is made.
            if (principal?.Identity?.IsAuthenticated is not true)
            {
                return StanzaPermissionSet.Denied;
            }

            // Each Stanza role is matched by name through `principal.IsInRole`.
            var roles = _dbContext.UserRoles
                .AsNoTracking()
                .ToArray();

            // Every stored role is offered as a candidate, with the principal's IsInRole as the
            // predicate. The match reports whether any role matched, the resulting grant and the
            // matched names.
            FederatedRoleMatch match = FederatedRoles.Match(
                roles.Select(userRole => new FederatedRoleCandidate(
                    userRole.Id,
                    userRole.Name,
                    (ActionType)userRole.PermissionFlags)),
                roleName => principal.IsInRole(roleName));

            if (!match.Any)
            {
                _logger.LogDebug(
                    "OpenID user {Login} has no role claim matching a Stanza role name; denying every action",
                    principal.Identity.Name);
                return StanzaPermissionSet.Denied;
            }

            // ForRoles keeps every matched name, unlike the single-name constructor used for
            // built-in and API token users.
            return StanzaPermissionSet.ForRoles(
                PermissionPolicy.ForFederatedRole(match.Granted),
                match.Names);
        }
    }
}
