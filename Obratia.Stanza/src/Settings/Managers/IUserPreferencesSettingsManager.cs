/*
 * Reads user preferences, and updates them asynchronously, returning a UserPreferences.
 */
namespace Obratia.Stanza.Settings.Managers;

public interface IUserPreferencesSettingsManager
{
    Task<UserPreferences> UpdateUserPreferences(UserPreferences userPreferences);
    UserPreferences GetUserPreferences();
}
