/*
 * Exposes drives, locations and whether aliases exist, and finds the alias a path uses, optionally
 * substituting it.
 */
using System.Collections.Generic;

namespace Obratia.Glimpse.Locations
{
    public interface ILocationProvider
    {
        bool LocationAliasesExist { get; }
        IEnumerable<Location> Drives { get; }
        IEnumerable<Location> Locations { get; }
        string SubstituteAlias(string path, out Aliases.Alias aliasDefinition);
        bool TryGetAlias(string path, out Aliases.Alias? alias);
    }
}
