/*
 * Groups application settings into one object for transfer: the authentication type, location
 * aliases, export locations, load balancing and OpenID Connect settings. Two flags report whether
 * a restart is needed and whether the admin password must be changed.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Obratia.Stanza.Appsettings.Dto;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.SignalR.Dto;

[SuppressMessage("ReSharper", "InconsistentNaming")]
public class SettingsDto
{
    public AuthenticationType Authentication { get; set; }
    public IReadOnlyCollection<AliasDto> LocationAliases { get; set; }
    public IReadOnlyCollection<ExportLocation> ExportLocations { get; set; }
    public LoadBalanceSettings LoadBalanceSettings { get; set; }
    public bool RestartNeeded { get; set; }
    public bool AdminPasswordChangeNeeded { get; set; }
    public OpenIdConnectSettings OpenIdConnect { get; set; }
}
