namespace Obratia.Stanza.AppSettingsMigrator;

/// <summary>
/// Full paths of the settings files in <see cref="StanzaData.Path"/>; they follow the data path
/// when it is changed.
/// </summary>
public static class SettingsFiles
{
    public static string GeneralSettings => File("appsettings.general.json");
    public static string GlimSettings => File("appsettings.glim.json");
    public static string LocationsSettings => File("appsettings.locations.json");
    public static string WebServerSettings => File("appsettings.webserver.json");
    public static string SpellingSettings => File("appsettings.spelling.json");

    private static string File(string name) => System.IO.Path.Combine(StanzaData.Path, name);
}
