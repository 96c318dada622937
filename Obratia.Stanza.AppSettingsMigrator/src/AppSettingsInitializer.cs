/*
 * Writes default JSON settings files for the General, Glim and Locations settings when they are
 * absent. CreateSettingsFiles checks each of the three paths from SettingsFiles separately, so a
 * missing file is created while an existing one is left untouched. Each Initialize method logs,
 * serializes a default object from its matching property with the shared Newtonsoft settings, and
 * writes the text to the path. Every default carries version 1.0, which is the from-version
 * Migrator_1_0_To_1_2 uses for General and Migrator_1_5_1_To_1_8_0 uses for Glim.
 */
using System;
using System.IO;
using SettingsGeneral = Obratia.Stanza.AppSettingsMigrator.V1_0.GeneralSettings;
using SettingsGlim = Obratia.Stanza.AppSettingsMigrator.V1_0.GlimSettings;
using SettingsLocations = Obratia.Stanza.AppSettingsMigrator.V1_0.LocationsSettings;

using Newtonsoft.Json;

namespace Obratia.Stanza.AppSettingsMigrator.Migrators;

// This class creates settings only when there is no settings file found
internal static class AppSettingsInitializer
{
    private const string VersionTo = "1.0";

    /// <summary>
    /// The three checks are independent, so their order does not matter.
    /// </summary>
    public static void CreateSettingsFiles()
    {
        if (!File.Exists(SettingsFiles.GeneralSettings))
        {
            InitializeGeneralSettingsFile();
        }

        if (!File.Exists(SettingsFiles.GlimSettings))
        {
            InitializeGlimSettingsFile();
        }

        if (!File.Exists(SettingsFiles.LocationsSettings))
        {
            InitializeLocationsFile();
        }
    }
    
    private static void InitializeGeneralSettingsFile()
    {
        AppSettingsMigrator.Log($"Initializing General settings file ({SettingsFiles.GeneralSettings})...");
            
        // File.CreateText creates or truncates the target, so these methods depend on the caller's
        // File.Exists check to keep existing settings.
        var jsonString = JsonConvert.SerializeObject(DefaultGeneralSettings, NewtonsoftSettings.NewtonsoftJsonSerializerSettings);
        using StreamWriter outputFile = File.CreateText(SettingsFiles.GeneralSettings);
        outputFile.Write(jsonString);
        outputFile.Close();    
    }

    private static void InitializeGlimSettingsFile()
    {
        AppSettingsMigrator.Log($"Initializing Glim settings file ({SettingsFiles.GlimSettings})...");

        var jsonString = JsonConvert.SerializeObject(DefaultGlimSettings, NewtonsoftSettings.NewtonsoftJsonSerializerSettings);
        using StreamWriter outputFile = File.CreateText(SettingsFiles.GlimSettings);
        outputFile.Write(jsonString);
        outputFile.Close();    
    }
    private static void InitializeLocationsFile()
    {
        AppSettingsMigrator.Log($"Initializing Locations settings file ({SettingsFiles.LocationsSettings})...");

        var jsonString = JsonConvert.SerializeObject(DefaultLocations, NewtonsoftSettings.NewtonsoftJsonSerializerSettings);
        using StreamWriter outputFile = File.CreateText(SettingsFiles.LocationsSettings);
        outputFile.Write(jsonString);
        outputFile.Close();    
    }
    
    /// <summary>
    /// Each read builds a fresh object, so the defaults cannot be changed between calls. Locations
    /// starts with an empty alias collection rather than null.
    /// </summary>
    private static SettingsLocations DefaultLocations
    {
        get
        {
            return new SettingsLocations
            {
                Version = VersionTo,
                LocationAliases = Array.Empty<V1_0.AliasWrapper>()
            };
        }
    }

    /// <summary>
    /// Every section is default-constructed, so the JSON holds each section with whatever defaults
    /// those classes define.
    /// </summary>
    private static SettingsGeneral DefaultGeneralSettings
    {
        get
        {
            return new SettingsGeneral
            {
                Version = VersionTo,
                TtsCredentials = new V1_0.TtsCredentials(),
                Avid = new V1_0.AvidSettings(),
                Export = new V1_0.ExportSettings(),
                LongRunningOperations = new V1_0.LongRunningOperationsSettings(),
                UserPreferences = new V1_0.UserPreferences()
            };
        }
    }
    
    private static SettingsGlim DefaultGlimSettings
    {
        get
        {
            return new SettingsGlim
            {
                Version = VersionTo,
                FileBrowser = new V1_0.FileBrowser(),
                Cache = new V1_0.CacheSettings()
                {
                    Disk = new V1_0.CacheSettings.DiskSetting(),
                    Memory = new V1_0.CacheSettings.MemorySettings()
                },
                Encode = new V1_0.EncodeSettings()
                {
                    Levels = [
                        new V1_0.EncodeSettings.Level
                        {
                            // There is one level of width 640 at 2,000,000 bit/s.
                            // Migrator_1_5_1_To_1_8_0 later replaces Levels with three levels and
                            // keeps this one first.
                            Width = 640,
                            Bitrate = 2000000
                        }
                    ]
                }
            };
        }
    }
}
