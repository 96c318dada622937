using System;
using System.Collections.Generic;
using Obratia.Glimpse.Locations.Aliases;
using Obratia.Stanza.Appsettings.Dto;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.AppSettings;

/// <summary>
/// Each update method returns the whole settings section it touched, so callers get the current
/// state without a second read.
/// </summary>
public interface IStanzaSettingsWriter
{
    TtsSettings UpdateTtsAccessKey(string accessKey);

    TtsSettings UpdateTtsSecretKey(string secretKey);

    TtsSettings UpdateTtsProjectId(string projectId);

    TtsSettings UpdateTtsHostName(string hostName);


    /// <summary>
    /// Alias edits return the full alias array after the change rather than just the edited item.
    /// </summary>
    Alias[] GetAliases();

    AliasWrapper[] GetAliasesWrapped();

    Alias[] AddAlias(Alias newAlias);

    /// <summary>
    /// The partial edit takes a DTO, while EditAliasFully replaces the whole alias.
    /// </summary>
    Alias[] EditAliasPartially(AliasDto aliasDto);

    Alias[] RemoveAlias(Guid aliasId);

    Alias[] EditAliasFully(Alias alias);

    /// <summary>
    /// Timestamp of the alias list, passed along with SynchronizeAliases so copies of the list can
    /// be compared.
    /// </summary>
    DateTime GetLocationAliasesTimestamp();

    /// <summary>
    /// Finds all aliases that would be added when synchronizing given aliases (all aliases that are not present in the current alias list).
    /// Aliases are compared based on their <see cref="Alias.Id"/>.
    /// </summary>
    /// <param name="aliases"></param>
    /// <param name="timestamp"></param>
    void SynchronizeAliases(List<AliasWrapper> aliases, DateTime timestamp);


    /// <summary>
    /// Warning and error thresholds are set separately; no ordering between them is enforced by
    /// this interface.
    /// </summary>
    UserPreferences UpdateTtsWarningTreshold(float warningTreshold);

    UserPreferences UpdateTtsErrorTreshold(float errorTreshold);

    UserPreferences UpdateTtsConfidenceInfoShow(bool isInfoShow);

    UserPreferences UpdatePreferredTimeFormat(string timeFormat);


    ExportLocation[] GetExportLocations();

    /// <summary>
    /// Separate from GetExportLocations; the name says these come back in encrypted form, for
    /// example to send to other nodes.
    /// </summary>
    ExportLocation[] GetEncryptedExportLocations();
    
    ExportLocation[] AddExportLocation(ExportLocation newExportLocation);

    ExportLocation[] EditExportLocation(ExportLocation exportLocation);

    ExportLocation[] RemoveExportLocation(Guid exportLocationId);

    /// <summary>
    /// Finds all export locations that would be added when synchronizing given export locations (all export locations that are not present in the current exportLocations list).
    /// Export locations are compared based on their <see cref="ExportLocation.Id"/>.
    /// </summary>
    /// <param name="exportLocations"></param>
    /// <param name="timestamp"></param>
    void SynchronizeExportLocations(List<ExportLocation> exportLocations, DateTime timestamp);

    /// <summary>
    /// Pairs with SynchronizeExportLocations, which takes a timestamp for the same list.
    /// </summary>
    DateTime GetExportLocationsTimestamp();


    string[] GetFonts();

    string[] GetGlobalSpellings(string language);

    Spellings[] AddGlobalSpelling(string language, string word);


    AuthenticationSettings UpdateAuthentication(AuthenticationType type);


    /// <summary>
    /// Load balancing settings: the node role, the worker list and the main node; each update
    /// returns the full settings.
    /// </summary>
    LoadBalanceSettings EnableLoadBalancing(bool enable);
    LoadBalanceSettings ChangeNodeRole(LoadBalanceSettings.RoleType nodeRole);
    LoadBalanceSettings AddLoadBalanceWorkerNode(LoadBalanceSettings.Node newNode);
    LoadBalanceSettings UpdateLoadBalanceWorkerNode(LoadBalanceSettings.Node nodeToUpdate);
    LoadBalanceSettings UpdateLoadBalanceMainNode(LoadBalanceSettings.Node nodeToUpdate);
    LoadBalanceSettings UpdateLoadBalanceRedirectUri(string redirectUri);
    LoadBalanceSettings RemoveLoadBalanceWorkerNode(Guid nodeId);
    LoadBalanceSettings GetLoadBalanceSettings();
    AuthenticationType GetAuthenticationType();

    /// <summary>
    /// Returns the persisted OpenID Connect configuration. The client secret
    /// is never returned by the API — use <see cref="OpenIdConnectSettings.HasClientSecret"/>
    /// to determine whether one has been stored.
    /// </summary>
    OpenIdConnectSettings GetOpenIdConnect();

    /// <summary>
    /// Lets callers check for a stored configuration without reading the full settings.
    /// </summary>
    bool HasOpenIdConnect();

    /// <summary>
    /// Persists the OpenID Connect configuration. If
    /// <see cref="OpenIdConnectSettings.ClientSecret"/> is empty or null, the
    /// previously stored secret is preserved — that lets the admin UI save
    /// non-secret field edits without having to re-enter the secret.
    /// </summary>
    OpenIdConnectSettings UpdateOpenIdConnect(OpenIdConnectSettings settings);
}
