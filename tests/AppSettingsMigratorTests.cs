using Newtonsoft.Json.Linq;
using Obratia.Stanza.AppSettingsMigrator;
using Xunit;

namespace Obratia.Tests;

// StanzaData.Path is process-wide: tests that set it share this collection and so never run at once.
[Collection("StanzaData")]
public class AppSettingsMigratorTests : IDisposable
{
    private readonly string _dataPath = Directory.CreateTempSubdirectory("stanza-data-").FullName;

    public AppSettingsMigratorTests() => StanzaData.Path = _dataPath;

    public void Dispose() => Directory.Delete(_dataPath, true);

    private static JObject Read(string file) => JObject.Parse(File.ReadAllText(file));

    // L2: a fresh data folder gets every settings file, migrated to the current versions; the web
    // server file has Kestrel endpoints whose certificate lives in the data folder.
    [Fact]
    public void CreatesAndMigratesSettingsInAFreshDataFolder()
    {
        AppSettingsMigrator.Migrate();

        var general = Read(SettingsFiles.GeneralSettings);
        Assert.Equal("2.6_0", (string?)general["Version"]);
        Assert.Equal("Default", (string?)general["Export"]![0]!["Name"]);
        Assert.Equal("1.8_0", (string?)Read(SettingsFiles.GlimSettings)["Version"]);
        Assert.Equal(3, Read(SettingsFiles.GlimSettings)["Encode"]!["Levels"]!.Count());
        Assert.Equal("1.0", (string?)Read(SettingsFiles.LocationsSettings)["Version"]);
        Assert.True(File.Exists(SettingsFiles.SpellingSettings));

        var https = Read(SettingsFiles.WebServerSettings)["Kestrel"]!["Endpoints"]!["Https"]!;
        Assert.Equal("https://*:7001", (string?)https["Url"]);
        Assert.Equal(Path.Combine(_dataPath, "certificate", "certificate.pfx"), (string?)https["Certificate"]!["Path"]);
    }

    // L2: a version-1.0 General file passes through every step, the missing 8 -> 1.4_0 one included,
    // and keeps what the user had set.
    [Fact]
    public void MigratesAnOldVersion1File()
    {
        File.WriteAllText(SettingsFiles.GeneralSettings,
            "{\"Version\":\"1.0\",\"TtsCredentials\":{\"ProjectId\":\"p1\"},\"Export\":{\"Name\":\"Default\",\"Path\":\"/srv/export\",\"UpdateInterval\":30}}");

        AppSettingsMigrator.Migrate();

        var general = Read(SettingsFiles.GeneralSettings);
        Assert.Equal("2.6_0", (string?)general["Version"]);
        Assert.Equal("p1", (string?)general["TtsCredentials"]!["ProjectId"]);
        var export = Assert.Single(general["Export"]!);
        Assert.Equal("/srv/export", (string?)export["Path"]);
        Assert.Equal(30, (int)export["UpdateInterval"]!);
        Assert.Equal("{ProgramName}_export", (string?)export["DefaultFilename"]);
        Assert.Empty(general["LoadBalance"]!["WorkersNodes"]!);
        Assert.Equal("None", (string?)general["Authentication"]!["Type"]);
        Assert.Equal(90, (int)general["ApiTokens"]!["MaxLifetimeDays"]!);
        foreach (var section in new[] { "Fonts", "Workers", "SpeechToText", "Speechmatics", "ForwardedHeaders", "OpenIdConnect" })
            Assert.NotNull(general[section]);
    }

    // A version-1.5_0 export location keeps the file name pattern the user set.
    [Fact]
    public void KeepsTheExportFilenameOfAVersion1_5_0File()
    {
        File.WriteAllText(SettingsFiles.GeneralSettings,
            "{\"Version\":\"1.5_0\",\"Export\":[{\"Name\":\"Default\",\"Path\":\"/srv/export\",\"UpdateInterval\":30,\"DefaultFilename\":\"{ProgramName}_final\"}]}");

        AppSettingsMigrator.Migrate();

        Assert.Equal("{ProgramName}_final", (string?)Read(SettingsFiles.GeneralSettings)["Export"]![0]!["DefaultFilename"]);
    }

    // A settings file already at the current version is left as it is, user values and layout included.
    [Fact]
    public void LeavesACurrentSettingsFileAlone()
    {
        const string current = "{ \"Version\": \"2.6_0\", \"Fonts\": [\"Arial\"], \"Authentication\": { \"Type\": \"BuiltIn\" } }";
        File.WriteAllText(SettingsFiles.GeneralSettings, current);

        AppSettingsMigrator.Migrate();

        Assert.Equal(current, File.ReadAllText(SettingsFiles.GeneralSettings));
    }
}
