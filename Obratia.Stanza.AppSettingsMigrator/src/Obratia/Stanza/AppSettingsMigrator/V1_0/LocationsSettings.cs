/*
 * Holds the Locations settings: a version string and a collection of location aliases.
 */
using System.Collections.Generic;

namespace Obratia.Stanza.AppSettingsMigrator.V1_0;

public class LocationsSettings
{
    public string Version { get; set; }
    public IReadOnlyCollection<AliasWrapper> LocationAliases { get; set; }
}
