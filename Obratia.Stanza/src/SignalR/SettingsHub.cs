/*
 * Exposes the settings managers to connected clients and adds one rule. Every method that returns
 * a Result calls its manager only when the caller holds the matching permission; otherwise it
 * returns NotAuthorized. Reads and preference updates call the managers directly. On connect, each
 * client joins the SettingsObservers group, which AdminPasswordState uses to push the password
 * state later, and is sent the current restart and password flags. GetSettings gathers one
 * snapshot from every manager, with the OpenID Connect client secret removed.
 */
using Microsoft.AspNetCore.SignalR;
using Obratia.Glimpse.Locations.Aliases;
using Obratia.Stanza.Appsettings.Dto;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Settings;
using Obratia.Stanza.Settings.Managers;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.SignalR;

/// <summary>
/// The settings page of the main node: authentication, location aliases, export locations, load
/// balancing, fonts, global spellings, cloud speech credentials and editor preferences. Every connected
/// client is told when a restart is needed and when the administrator password must still be changed.
/// </summary>
public class SettingsHub(
    IUserAuthenticator userAuthenticator,
    ISettingsRestartState settingsRestartState,
    IAdminPasswordState adminPasswordState,
    IAuthenticationSettingsManager authenticationSettingsManager,
    IAliasSettingsManager aliasSettingsManager,
    IExportLocationsSettingsManager exportLocationsSettingsManager,
    ILoadBalanceSettingsManager loadBalanceSettingsManager,
    IFontSettingsManager fontSettingsManager,
    ISpellingSettingsManager spellingSettingsManager,
    ITtsSettingsManager ttsSettingsManager,
    IUserPreferencesSettingsManager userPreferencesSettingsManager) : Hub<ISettingsClient>
{
    /// <summary>
    /// AdminPasswordState sends password updates to this group through this constant.
    /// </summary>
    public const string SettingsObservers = "SettingsObservers";

    public override async Task OnConnectedAsync()
    {
        // The client joins the group before the flags are sent, so a change broadcast right after
        // it connects still reaches it.
        await Groups.AddToGroupAsync(Context.ConnectionId, SettingsObservers);
        await Clients.Caller.IsRestartNeeded(settingsRestartState.RestartRequired);
        // Reading AdminPasswordChangeNeeded here may trigger the first database read, because
        // AdminPasswordState caches the value on first use.
        await Clients.Caller.IsAdminPasswordChangeNeeded(adminPasswordState.AdminPasswordChangeNeeded);
    }

    /// <summary>
    /// Each manager is asked separately, so the snapshot is not read as one step. If the worker
    /// node manager is the one injected, LoadBalanceSettings is that node's running settings rather
    /// than the stored ones.
    /// </summary>
    public SettingsDto GetSettings() => new()
    {
        Authentication = authenticationSettingsManager.GetAuthenticationType(),
        LocationAliases = aliasSettingsManager.GetAliases().ToArray(),
        ExportLocations = exportLocationsSettingsManager.GetExportLocations().ToArray(),
        LoadBalanceSettings = loadBalanceSettingsManager.GetLoadBalanceSettings(),
        RestartNeeded = settingsRestartState.RestartRequired,
        AdminPasswordChangeNeeded = adminPasswordState.AdminPasswordChangeNeeded,
        OpenIdConnect = Sanitised(authenticationSettingsManager.GetOpenIdConnect())
    };

    /// <summary>
    /// The with expression copies the record, so the settings the manager returned keep their
    /// secret; null input stays null.
    /// </summary>
    private static OpenIdConnectSettings? Sanitised(OpenIdConnectSettings? settings) => settings == null ? null : settings with { ClientSecret = null };

    /// <summary>
    /// The change is passed as a delegate, so when CanPerformAction says no, nothing reaches the
    /// manager and nothing is written or broadcast.
    /// </summary>
    private Result Allowed(ActionType action, Func<Result> change) =>
        userAuthenticator.CanPerformAction(action) ? change() : new NotAuthorized();

    // Authentication

    public Result UpdateAuthentication(AuthenticationType type) =>
        Allowed(ActionType.ManageSystem, () => authenticationSettingsManager.UpdateAuthentication(type));

    /// <summary>
    /// Changing the authentication mode or the OpenID Connect settings needs ManageSystem, as do
    /// the cloud speech credential methods.
    /// </summary>
    public Result UpdateOpenIdConnect(OpenIdConnectSettings settings) =>
        Allowed(ActionType.ManageSystem, () => authenticationSettingsManager.UpdateOpenIdConnect(settings));

    // Location aliases

    public IEnumerable<AliasDto> GetAliases() => aliasSettingsManager.GetAliases();

    /// <summary>
    /// Every alias change and connection test needs ManageAliases.
    /// </summary>
    public Result AddAlias(Alias alias) => Allowed(ActionType.ManageAliases, () => aliasSettingsManager.AddAlias(alias));

    public Result RemoveLocationAlias(Guid aliasId) => Allowed(ActionType.ManageAliases, () => aliasSettingsManager.RemoveLocationAlias(aliasId));

    public Result EditAliasPartially(AliasDto alias) => Allowed(ActionType.ManageAliases, () => aliasSettingsManager.EditAliasPartially(alias));

    public Result EditAliasFully(Alias alias) => Allowed(ActionType.ManageAliases, () => aliasSettingsManager.EditAliasFully(alias));

    public Result TestAliasDtoConnection(AliasDto alias, int timeoutSeconds) =>
        Allowed(ActionType.ManageAliases, () => aliasSettingsManager.TestAliasDtoConnection(alias, timeoutSeconds));

    public Result TestAliasConnection(Alias alias, int timeoutSeconds) =>
        Allowed(ActionType.ManageAliases, () => aliasSettingsManager.TestAliasConnection(alias, timeoutSeconds));

    // Export locations

    public IEnumerable<ExportLocation> GetExportLocations() => exportLocationsSettingsManager.GetExportLocations();

    /// <summary>
    /// Adding, editing and removing export locations needs ManageExportLocations.
    /// </summary>
    public Result AddExportLocation(ExportLocation exportLocation) =>
        Allowed(ActionType.ManageExportLocations, () => exportLocationsSettingsManager.AddExportLocation(exportLocation));

    public Result EditExportLocation(ExportLocation exportLocation) =>
        Allowed(ActionType.ManageExportLocations, () => exportLocationsSettingsManager.EditExportLocation(exportLocation));

    public Result RemoveExportLocation(Guid exportLocationId) =>
        Allowed(ActionType.ManageExportLocations, () => exportLocationsSettingsManager.RemoveExportLocation(exportLocationId));

    // Load balancing

    public LoadBalanceSettings GetLoadBalanceSettings() => loadBalanceSettingsManager.GetLoadBalanceSettings();

    /// <summary>
    /// Each load balancing change needs ManageLoadBalanceSettings. The manager that runs it decides
    /// whether worker list edits are accepted or refused as main-node-only.
    /// </summary>
    public Result EnableLoadBalancing(bool enable) =>
        Allowed(ActionType.ManageLoadBalanceSettings, () => loadBalanceSettingsManager.EnableLoadBalancing(enable));

    public Result ChangeNodeRole(LoadBalanceSettings.RoleType nodeRole) =>
        Allowed(ActionType.ManageLoadBalanceSettings, () => loadBalanceSettingsManager.ChangeNodeRole(nodeRole));

    public Result AddLoadBalanceWorkerNode(LoadBalanceSettings.Node newNode) =>
        Allowed(ActionType.ManageLoadBalanceSettings, () => loadBalanceSettingsManager.AddLoadBalanceWorkerNode(newNode));

    public Result UpdateLoadBalanceWorkerNode(LoadBalanceSettings.Node node) =>
        Allowed(ActionType.ManageLoadBalanceSettings, () => loadBalanceSettingsManager.UpdateLoadBalanceWorkerNode(node));

    public Result UpdateLoadBalanceMainNode(LoadBalanceSettings.Node node) =>
        Allowed(ActionType.ManageLoadBalanceSettings, () => loadBalanceSettingsManager.UpdateLoadBalanceMainNode(node));

    public Result UpdateLoadBalanceRedirectUri(string uri) =>
        Allowed(ActionType.ManageLoadBalanceSettings, () => loadBalanceSettingsManager.UpdateLoadBalanceRedirectUri(uri));

    public Result RemoveLoadBalanceWorkerNode(Guid nodeId) =>
        Allowed(ActionType.ManageLoadBalanceSettings, () => loadBalanceSettingsManager.RemoveLoadBalanceWorkerNode(nodeId));

    // Fonts and spellings

    public IEnumerable<string> GetFonts() => fontSettingsManager.GetFonts();

    /// <summary>
    /// Reading spellings needs no permission; adding a global spelling needs EditCaptions rather
    /// than a system permission.
    /// </summary>
    public IEnumerable<string> GetGlobalSpellings(string language) => spellingSettingsManager.GetGlobalSpellings(language);

    public Result AddGlobalSpelling(string language, string word) =>
        Allowed(ActionType.EditCaptions, () => spellingSettingsManager.AddGlobalSpelling(language, word));

    // Cloud speech credentials

    public Result UpdateTtsProjectId(string projectId) => Allowed(ActionType.ManageSystem, () => ttsSettingsManager.UpdateTtsProjectId(projectId));

    public Result UpdateTtsAccessKey(string accessKey) => Allowed(ActionType.ManageSystem, () => ttsSettingsManager.UpdateTtsAccessKey(accessKey));

    public Result UpdateTtsSecretKey(string secretKey) => Allowed(ActionType.ManageSystem, () => ttsSettingsManager.UpdateTtsSecretKey(secretKey));

    /// <summary>
    /// TtsLogout is passed as a method group, so the keys and project id are cleared only after the
    /// permission check.
    /// </summary>
    public Result TtsLogout() => Allowed(ActionType.ManageSystem, ttsSettingsManager.TtsLogout);

    // Editor preferences

    public UserPreferences GetUserPreferences() => userPreferencesSettingsManager.GetUserPreferences();

    /// <summary>
    /// Returns the preferences task directly. It has no Result, so there is no NotAuthorized path.
    /// </summary>
    public Task<UserPreferences> UpdateUserPreferences(UserPreferences userPreferences) =>
        userPreferencesSettingsManager.UpdateUserPreferences(userPreferences);
}
