/*
 * An immutable value pairing the granted action flags with zero or more role names; Denied grants
 * ActionTypeExt.None and carries no role. Empty role input is stored as null and surfaced as an
 * empty list, so RoleNames is never null, even for a default instance.
 */
namespace Obratia.Stanza.Authentication
{
    public readonly struct StanzaPermissionSet
    {
        private readonly IReadOnlyList<string> _roleNames;

        public static StanzaPermissionSet Denied => new(ActionTypeExt.None, roleName: null);

        public StanzaPermissionSet(ActionType granted, string roleName)
        {
            Granted = granted;
            _roleNames = string.IsNullOrEmpty(roleName) ? null : new[] { roleName };
        }

        public static StanzaPermissionSet ForRoles(ActionType granted, IReadOnlyList<string> roleNames)
        {
            return new StanzaPermissionSet(granted, roleNames);
        }

        private StanzaPermissionSet(ActionType granted, IReadOnlyList<string> roleNames)
        {
            Granted = granted;
            _roleNames = roleNames is { Count: > 0 } ? roleNames : null;
        }

        public ActionType Granted { get; }

        public IReadOnlyList<string> RoleNames => _roleNames ?? Array.Empty<string>();

        /// <summary>
        /// The first role name, or null when there is none.
        /// </summary>
        public string RoleName => RoleNames.Count > 0 ? RoleNames[0] : null;

        public string DescribeRoles() => RoleNames.Count == 0 ? "(none)" : string.Join(", ", RoleNames);

        /// <summary>
        /// HasFlag requires every bit of the requested value, so asking about a combination of
        /// actions succeeds only if all of them are granted.
        /// </summary>
        public bool Allows(ActionType actionType) => Granted.HasFlag(actionType);
    }
}
