namespace Obratia.Stanza.Authentication
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Chooses which of the roles a federated identity is now a member of
    /// becomes that user's Stanza role.
    /// </summary>
    /// <remarks>
    /// A federated user can be a member of several Keycloak roles, Stanza's own
    /// plus the application roles other products grant. Stanza has exactly one
    /// role per user, so of the ones this user holds, take the one carrying the
    /// most permissions — the one with the most to lose if it is taken away — and
    /// break a tie deterministically by name.
    /// </remarks>
    public static class FederatedRoles
    {
        /// <summary>
        /// Chooses the role the user is now a member of, and every role that
        /// qualifies.
        /// </summary>
        /// <param name="roles">All of the roles Stanza knows to exist.</param>
        /// <param name="isInRole">Whether the user is a member of the named role.</param>
        /// <returns>The match, or <see cref="FederatedRoleMatch.None"/> when there is none.</returns>
        public static FederatedRoleMatch Match(
            IEnumerable<FederatedRoleCandidate>? roles,
            Func<string, bool>? isInRole)
        {
            // A missing list or membership test means nothing can be matched, so it returns the
            // empty match rather than throwing.
            if (roles == null || isInRole == null)
            {
                return FederatedRoleMatch.None;
            }

            // Unnamed or blank roles are dropped before isInRole is ever called. Most permission
            // bits first, then name ignoring case, so held[0] is the chosen role: roles with 3
            // bits and 5 bits pick the 5-bit one, and two 5-bit roles "Editor" and "admin" pick
            // "admin".
            FederatedRoleCandidate[] held = roles
                .Where(role => !string.IsNullOrWhiteSpace(role.Name))
                .Where(role => isInRole(role.Name))
                .OrderByDescending(role => CountPermissions(role.Permissions))
                .ThenBy(role => role.Name, StringComparer.OrdinalIgnoreCase)
                .ToArray();

            if (held.Length == 0)
            {
                return FederatedRoleMatch.None;
            }

            // The union covers every role held, not only the chosen one, so the match also reports
            // everything the user could do across all of them.
            ActionType combined = held.Aggregate(ActionTypeExt.None,
                (union, role) => union | role.Permissions);

            return new FederatedRoleMatch(held, combined, held[0]);
        }

        private static int CountPermissions(ActionType permissions)
        {
            // Only the low 32 bits are counted, since the value is cast to uint before counting.
            return global::System.Numerics.BitOperations.PopCount((uint)permissions);
        }
    }
}
