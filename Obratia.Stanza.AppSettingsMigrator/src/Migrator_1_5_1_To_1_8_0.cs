/*
 * Moves both the General and Glim settings to 1.8_0. General only has its version changed, while
 * Glim has its Encode section rewritten with several bitrate levels.
 */
using Newtonsoft.Json.Linq;

namespace Obratia.Stanza.AppSettingsMigrator.Migrators
{
    internal class Migrator_1_5_1_To_1_8_0
    {
        const string VersionFrom = "1.5_1";
        const string VersionTo = "1.8_0";

        public static void Migrate()
        {
            AppSettingsMigrator.Log($"Migrations: '{VersionFrom}' -> '{VersionTo}' started.");
            MigrateGeneral();
            MigrateGlim();
            AppSettingsMigrator.Log($"Migrations: '{VersionFrom}' -> '{VersionTo}' ended.");
        }

        private static void MigrateGeneral()
        {
            SingleFileMigrator.MigrateVersionOnly(SettingsFiles.GeneralSettings, VersionFrom, VersionTo);
        }

        private static void MigrateGlim()
        {
            // Glim is matched at 1.0, the version AppSettingsInitializer writes, rather than at
            // this class's VersionFrom.
            SingleFileMigrator.MigrateJson(SettingsFiles.GlimSettings, "1.0", VersionTo,
                UpdateGlimSettings);
        }

        private static JObject UpdateGlimSettings(JObject other)
        {
            AppSettingsMigrator.Log($"Update Encode settings for variable bitrates");
            // This read uses the default serializer, unlike the write below. Encode fields that
            // V1_0.EncodeSettings lacks are dropped when it is written back, while the Gpu fields
            // carry over.
            var encode = other["Encode"]?.ToObject<V1_0.EncodeSettings>() ?? new V1_0.EncodeSettings();
            // Existing levels are replaced by three fixed ones, with the bitrate halving at each
            // smaller width: 640 at 2,000,000, 480 at 1,000,000 and 360 at 500,000.
            encode.Levels = [
                new V1_0.EncodeSettings.Level
                    {
                        Width = 640,
                        Bitrate = 2000000
                    },
                new V1_0.EncodeSettings.Level
                {
                    Width = 480,
                    Bitrate = 1000000
                },
                new V1_0.EncodeSettings.Level
                {
                    Width = 360,
                    Bitrate = 500000
                }
                ];
            // These four values are forced whatever the file held.
            encode.ShowBestQuality = false;
            encode.ShowDeinterlace = false;
            encode.Preset = "veryfast";
            encode.Subtitle = false;

            other["Encode"] = JObject.FromObject(encode, NewtonsoftSettings.NewtonsoftJsonSerializer);
            return other;
        }
    }
}
