/*
 * Every edit below reads one settings key through the writer, changes the stored object in a
 * callback and returns the new state, falling back to a default object or empty list when the key
 * is missing. Aliases and export locations each keep an in-memory timestamp. It starts as the last
 * write time of their settings file and is moved forward on every local edit. Synchronisation sets
 * it to the timestamp of the other node's list. Edits that address an item by id throw
 * ArgumentException when no item has that id, while removals of an unknown id change nothing.
 */
using Obratia.Glimpse.Core.Extensions;
using Obratia.Glimpse.Locations.Aliases;
using Obratia.Stanza.AppSettingsMigrator;
using Obratia.Stanza.Appsettings.Dto;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.AppSettings;

/// <summary>
/// The settings edits of Stanza, each a read-modify-write of one key of the settings files through
/// <see cref="IAppsettingsWriter"/>. Aliases and export locations carry a timestamp of their last change,
/// which load-balanced nodes compare when they synchronise the lists.
/// </summary>
public class StanzaSettingsWriter : IStanzaSettingsWriter
{
    private const string TtsKey = "TtsCredentials";
    private const string AliasesKey = "LocationAliases";
    private const string UserPreferencesKey = "UserPreferences";
    private const string ExportKey = "Export";
    private const string FontsKey = "Fonts";
    private const string SpellingsKey = "Settings";
    private const string AuthenticationKey = "Authentication";
    private const string LoadBalanceKey = "LoadBalance";
    private const string OpenIdConnectKey = "OpenIdConnect";

    private readonly IAppsettingsWriter _writer;
    /// <summary>
    /// Last change of the alias list, local or synchronised; it is not stored in the settings and
    /// starts from the file time after a restart.
    /// </summary>
    private DateTime _aliasesTimestamp;
    private DateTime _exportLocationsTimestamp;

    public StanzaSettingsWriter(IAppsettingsWriter writer)
    {
        _writer = writer;
        // Export locations written without an id (as the settings migration writes the default one) get a new one on
        // every read; they are given a lasting one here.
        if (!GetEncryptedExportLocations().Select(location => location.Id).SequenceEqual(GetEncryptedExportLocations().Select(location => location.Id)))
        {
            _writer.UpdateKey<List<ExportLocation>, int>(ExportKey, locations => locations.Count, new List<ExportLocation>());
        }

        // Aliases live in the locations file and export locations in the general settings file, so
        // each timestamp starts from its own file.
        _aliasesTimestamp = File.GetLastWriteTimeUtc(SettingsFiles.LocationsSettings);
        _exportLocationsTimestamp = File.GetLastWriteTimeUtc(SettingsFiles.GeneralSettings);
    }

    public TtsSettings UpdateTtsAccessKey(string accessKey) => UpdateTts(settings => settings.LegacyAccessKey = accessKey);

    public TtsSettings UpdateTtsSecretKey(string secretKey) => UpdateTts(settings => settings.LegacySecretKey = secretKey);

    public TtsSettings UpdateTtsProjectId(string projectId) => UpdateTts(settings => settings.ProjectId = projectId);

    public TtsSettings UpdateTtsHostName(string hostName) => UpdateTts(settings => settings.HostName = hostName);

    /// <summary>
    /// The four TTS setters share this; the key's default settings are used when no TTS settings
    /// are stored yet.
    /// </summary>
    private TtsSettings UpdateTts(Action<TtsSettings> change) =>
        _writer.UpdateKey<TtsSettings, TtsSettings>(TtsKey, settings =>
        {
            change(settings);
            return settings;
        }, TtsSettings.Default());

    public Alias[] GetAliases() => GetAliasesWrapped().Select(AliasWrapper.Unwrap).ToArray();

    public AliasWrapper[] GetAliasesWrapped() => _writer.GetKey(AliasesKey, new List<AliasWrapper>()).ToArray();

    public Alias[] AddAlias(Alias newAlias) => UpdateAliases(aliases => aliases.Add(newAlias));

    public Alias[] EditAliasPartially(AliasDto aliasDto) => UpdateAliases(aliases =>
    {
        var index = aliases.FindIndex(alias => alias.Id == aliasDto.Id);
        if (index < 0)
        {
            throw new ArgumentException($"No alias with id {aliasDto.Id}");
        }

        // Only the editable fields of the DTO are copied, so the stored alias keeps its path, type
        // and credentials.
        aliasDto.ApplyTo(aliases[index]);
    });

    public Alias[] RemoveAlias(Guid aliasId) => UpdateAliases(aliases => aliases.RemoveAll(alias => alias.Id == aliasId));

    public Alias[] EditAliasFully(Alias alias) => UpdateAliases(aliases =>
    {
        var index = aliases.FindIndex(existing => existing.Id == alias.Id);
        if (index < 0)
        {
            throw new ArgumentException($"No alias with id {alias.Id}");
        }

        // The whole alias is replaced in place, keeping its position in the list.
        aliases[index] = alias;
    });

    /// <summary>
    /// The stored list holds wrappers, so it is unwrapped for the change and rebuilt in full from
    /// the changed list; the returned array is the unwrapped list after the change.
    /// </summary>
    private Alias[] UpdateAliases(Action<List<Alias>> change)
    {
        var result = _writer.UpdateKey<List<AliasWrapper>, Alias[]>(AliasesKey, wrapped =>
        {
            var aliases = wrapped.Select(AliasWrapper.Unwrap).ToList();
            change(aliases);
            wrapped.Clear();
            wrapped.AddRange(aliases.Select(Alias.Wrap));
            return aliases.ToArray();
        }, new List<AliasWrapper>());
        // Only reached when the change did not throw, so a failed edit such as an unknown id
        // leaves the timestamp as it was, while a removal that matched nothing still moves it.
        _aliasesTimestamp = DateTime.UtcNow;
        return result;
    }

    public DateTime GetLocationAliasesTimestamp() => _aliasesTimestamp;

    /// <summary>
    /// Merges by id and only adds: with local ids {A, B} and incoming {B, C}, only C is added, and
    /// the local B is kept as it is. Nothing local is removed or overwritten.
    /// </summary>
    public void SynchronizeAliases(List<AliasWrapper> aliases, DateTime timestamp)
    {
        _writer.UpdateKey<List<AliasWrapper>, int>(AliasesKey, current =>
        {
            var known = current.Select(wrapper => AliasWrapper.Unwrap(wrapper).Id).ToHashSet();
            var added = aliases.Where(wrapper => !known.Contains(AliasWrapper.Unwrap(wrapper).Id)).ToList();
            current.AddRange(added);
            return added.Count;
        }, new List<AliasWrapper>());
        // The timestamp of the other node's list is taken instead of the current time, so both
        // nodes report the same timestamp after the merge.
        _aliasesTimestamp = timestamp;
    }

    public UserPreferences UpdateTtsWarningTreshold(float warningTreshold) =>
        UpdateUserPreferences(preferences => preferences.TtsConfidenceWarningThreshold = warningTreshold);

    public UserPreferences UpdateTtsErrorTreshold(float errorTreshold) =>
        UpdateUserPreferences(preferences => preferences.TtsConfidenceErrorThreshold = errorTreshold);

    public UserPreferences UpdateTtsConfidenceInfoShow(bool isInfoShow) =>
        UpdateUserPreferences(preferences => preferences.TtsConfidenceInfoShow = isInfoShow);

    public UserPreferences UpdatePreferredTimeFormat(string timeFormat) =>
        UpdateUserPreferences(preferences => preferences.TimeFormat = timeFormat);

    private UserPreferences UpdateUserPreferences(Action<UserPreferences> change) =>
        _writer.UpdateKey<UserPreferences, UserPreferences>(UserPreferencesKey, preferences =>
        {
            change(preferences);
            return preferences;
        }, UserPreferences.Default());

    /// <summary>
    /// The locations without their stored (encrypted) credentials, for clients.
    /// </summary>
    public ExportLocation[] GetExportLocations()
    {
        var locations = GetEncryptedExportLocations();
        foreach (var location in locations)
        {
            // Credentials are blanked for clients; GetEncryptedExportLocations keeps them as
            // stored.
            location.Username = string.Empty;
            location.Password = string.Empty;
        }

        return locations;
    }

    public ExportLocation[] GetEncryptedExportLocations() => _writer.GetKey(ExportKey, new List<ExportLocation>()).ToArray();

    /// <summary>
    /// The credentials of a new location are given in plain text and stored encrypted.
    /// </summary>
    public ExportLocation[] AddExportLocation(ExportLocation newExportLocation) => UpdateExportLocations(locations =>
    {
        // The passed location itself is changed, so its plain-text credentials are replaced by the
        // encrypted ones before it is stored.
        newExportLocation.Username = Encrypted(newExportLocation.Username);
        newExportLocation.Password = Encrypted(newExportLocation.Password);
        locations.Add(newExportLocation);
    });

    /// <summary>
    /// An empty username or password keeps the stored one, so a location can be edited without entering
    /// its credentials again.
    /// </summary>
    public ExportLocation[] EditExportLocation(ExportLocation exportLocation) => UpdateExportLocations(locations =>
    {
        var index = locations.FindIndex(location => location.Id == exportLocation.Id);
        if (index < 0)
        {
            throw new ArgumentException($"No export location with id {exportLocation.Id}");
        }

        // For example, an empty username keeps the stored one, which is already encrypted and is
        // copied as it is, while "bob" is encrypted before it is stored.
        exportLocation.Username = string.IsNullOrEmpty(exportLocation.Username)
            ? locations[index].Username
            : Encrypted(exportLocation.Username);
        exportLocation.Password = string.IsNullOrEmpty(exportLocation.Password)
            ? locations[index].Password
            : Encrypted(exportLocation.Password);
        // The whole location is replaced, so every other field comes from the edited location.
        locations[index] = exportLocation;
    });

    public ExportLocation[] RemoveExportLocation(Guid exportLocationId) =>
        UpdateExportLocations(locations => locations.RemoveAll(location => location.Id == exportLocationId));

    private ExportLocation[] UpdateExportLocations(Action<List<ExportLocation>> change)
    {
        var result = _writer.UpdateKey<List<ExportLocation>, ExportLocation[]>(ExportKey, locations =>
        {
            change(locations);
            return locations.ToArray();
        }, new List<ExportLocation>());
        // Like the alias list, the timestamp only moves when the change did not throw.
        _exportLocationsTimestamp = DateTime.UtcNow;
        return result;
    }

    /// <summary>
    /// Null and empty values are stored as an empty string and never encrypted, so an empty
    /// credential stays recognisable as empty.
    /// </summary>
    private static string Encrypted(string value) => string.IsNullOrEmpty(value) ? string.Empty : value.Encrypt();

    /// <summary>
    /// Same add-only merge by id as SynchronizeAliases; locations from the other node are added
    /// exactly as received.
    /// </summary>
    public void SynchronizeExportLocations(List<ExportLocation> exportLocations, DateTime timestamp)
    {
        _writer.UpdateKey<List<ExportLocation>, int>(ExportKey, current =>
        {
            var known = current.Select(location => location.Id).ToHashSet();
            var added = exportLocations.Where(location => !known.Contains(location.Id)).ToList();
            current.AddRange(added);
            return added.Count;
        }, new List<ExportLocation>());
        _exportLocationsTimestamp = timestamp;
    }

    public DateTime GetExportLocationsTimestamp() => _exportLocationsTimestamp;

    public string[] GetFonts() => _writer.GetKey(FontsKey, Array.Empty<string>());

    /// <summary>
    /// Only the first entry for the language is used; a language without an entry gives an empty
    /// array.
    /// </summary>
    public string[] GetGlobalSpellings(string language) =>
        _writer.GetKey(SpellingsKey, new List<Spellings>())
            .FirstOrDefault(spellings => spellings.Language == language)?.Allow.ToArray() ?? Array.Empty<string>();

    public Spellings[] AddGlobalSpelling(string language, string word) =>
        _writer.UpdateKey<List<Spellings>, Spellings[]>(SpellingsKey, all =>
        {
            // A language without an entry gets one on its first word; a word already allowed is
            // not added a second time, but the list is still returned.
            var spellings = all.FirstOrDefault(entry => entry.Language == language);
            if (spellings == null)
            {
                spellings = new Spellings(language);
                all.Add(spellings);
            }

            if (!spellings.Allow.Contains(word))
            {
                spellings.Allow.Add(word);
            }

            return all.ToArray();
        }, new List<Spellings>());

    public AuthenticationSettings UpdateAuthentication(AuthenticationType type) =>
        _writer.UpdateKey<AuthenticationSettings, AuthenticationSettings>(AuthenticationKey, settings =>
        {
            settings.Type = type;
            return settings;
        }, AuthenticationSettings.Default());

    public LoadBalanceSettings EnableLoadBalancing(bool enable) => UpdateLoadBalance(settings => settings.Enabled = enable);

    public LoadBalanceSettings ChangeNodeRole(LoadBalanceSettings.RoleType nodeRole) => UpdateLoadBalance(settings => settings.Role = nodeRole);

    public LoadBalanceSettings AddLoadBalanceWorkerNode(LoadBalanceSettings.Node newNode) =>
        UpdateLoadBalance(settings => settings.WorkersNodes.Add(newNode));

    public LoadBalanceSettings UpdateLoadBalanceWorkerNode(LoadBalanceSettings.Node nodeToUpdate) => UpdateLoadBalance(settings =>
    {
        // An unknown worker node id throws here, while RemoveLoadBalanceWorkerNode ignores an
        // unknown id.
        var index = settings.WorkersNodes.FindIndex(node => node.Id == nodeToUpdate.Id);
        if (index < 0)
        {
            throw new ArgumentException($"No worker node with id {nodeToUpdate.Id}");
        }

        settings.WorkersNodes[index] = nodeToUpdate;
    });

    public LoadBalanceSettings UpdateLoadBalanceMainNode(LoadBalanceSettings.Node nodeToUpdate) =>
        UpdateLoadBalance(settings => settings.MainNode = nodeToUpdate);

    public LoadBalanceSettings UpdateLoadBalanceRedirectUri(string redirectUri) =>
        UpdateLoadBalance(settings => settings.RedirectUri = redirectUri);

    public LoadBalanceSettings RemoveLoadBalanceWorkerNode(Guid nodeId) =>
        UpdateLoadBalance(settings => settings.WorkersNodes.RemoveAll(node => node.Id == nodeId));

    public LoadBalanceSettings GetLoadBalanceSettings() => _writer.GetKey(LoadBalanceKey, LoadBalanceSettings.Default());

    private LoadBalanceSettings UpdateLoadBalance(Action<LoadBalanceSettings> change) =>
        _writer.UpdateKey<LoadBalanceSettings, LoadBalanceSettings>(LoadBalanceKey, settings =>
        {
            change(settings);
            return settings;
        }, LoadBalanceSettings.Default());

    public AuthenticationType GetAuthenticationType() =>
        _writer.GetKey(AuthenticationKey, AuthenticationSettings.Default()).Type;

    /// <summary>
    /// With no stored settings this returns the null default, so callers that need settings check
    /// HasOpenIdConnect first.
    /// </summary>
    public OpenIdConnectSettings GetOpenIdConnect() => _writer.GetKey<OpenIdConnectSettings>(OpenIdConnectKey, null);

    /// <summary>
    /// True only when settings are stored and name an authority.
    /// </summary>
    public bool HasOpenIdConnect() => GetOpenIdConnect() is { Authority: not null };

    public OpenIdConnectSettings UpdateOpenIdConnect(OpenIdConnectSettings settings) =>
        _writer.UpdateKey<OpenIdConnectSettings, OpenIdConnectSettings>(OpenIdConnectKey, stored =>
        {
            stored.Authority = settings.Authority;
            stored.ClientId = settings.ClientId;
            // An empty secret keeps the stored one, as with export location credentials; every
            // other field is overwritten, with null included.
            if (!string.IsNullOrEmpty(settings.ClientSecret))
            {
                stored.ClientSecret = settings.ClientSecret;
            }

            stored.RequireHttpsMetadata = settings.RequireHttpsMetadata;
            stored.CaCertificatePath = settings.CaCertificatePath;
            return stored;
        }, new OpenIdConnectSettings());
}
