using System;
using System.Collections.Generic;
using System.Linq;


namespace Obratia.Stanza.Authentication
{
    /// <summary>
    /// A role the data layer recognises, reduced to what federated matching
    /// needs. Keeping this independent of the persistence entities keeps the
    /// decision pure.
    /// </summary>
    public readonly record struct FederatedRoleCandidate(Guid Id, string Name, ActionType Permissions);

    /// <summary>
    /// The outcome of matching a federated login's claimed roles against the
    /// data layer: the matched roles, the permissions granted by their union,
    /// and the primary role, if any.
    /// </summary>
    public sealed record FederatedRoleMatch(IReadOnlyList<FederatedRoleCandidate> Matched, ActionType Granted, FederatedRoleCandidate? Primary)
    {
        /// <summary>Nothing claimed matched a role the data layer knows.</summary>
        public static FederatedRoleMatch None { get; } = new FederatedRoleMatch(Array.Empty<FederatedRoleCandidate>(), ActionTypeExt.None, null);

        /// <summary>
        /// True when at least one claimed role matched a known role.
        /// </summary>
        public bool Any => Matched.Count > 0;

        public IReadOnlyList<string> Names => Matched.Select(role => role.Name).ToArray();

        /// <summary>
        /// Whether the union grants permissions the primary role does not.
        /// False when there is no primary role.
        /// </summary>
        public bool PrimaryIsNarrowerThanUnion => Primary is { } role && (Granted & ~role.Permissions) != ActionTypeExt.None;
    }
}
