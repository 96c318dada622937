/*
 * Stores the editor preferences field by field through the settings writer, and reads them back as
 * the whole UserPreferences section.
 */
using Obratia.Stanza.AppSettings;

namespace Obratia.Stanza.Settings.Managers;

/// <summary>
/// The caption editor preferences in the "UserPreferences" section.
/// </summary>
public class UserPreferencesSettingsManager(IStanzaSettingsWriter settingsWriter, IAppsettingsWriter appSettingsWriter) : IUserPreferencesSettingsManager
{
    public Task<UserPreferences> UpdateUserPreferences(UserPreferences userPreferences)
    {
        // These are four separate writes. The preferences returned are what the last one, the time
        // format write, gives back.
        settingsWriter.UpdateTtsWarningTreshold(userPreferences.TtsConfidenceWarningThreshold);
        settingsWriter.UpdateTtsErrorTreshold(userPreferences.TtsConfidenceErrorThreshold);
        settingsWriter.UpdateTtsConfidenceInfoShow(userPreferences.TtsConfidenceInfoShow);
        return Task.FromResult(settingsWriter.UpdatePreferredTimeFormat(userPreferences.TimeFormat));
    }

    /// <summary>
    /// UserPreferences.Default() is passed to GetKey as the fallback value.
    /// </summary>
    public UserPreferences GetUserPreferences() => appSettingsWriter.GetKey("UserPreferences", UserPreferences.Default());
}
