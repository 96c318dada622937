/*
 * Text-to-speech connection settings. HostName has a default, and the two Legacy keys and
 * ProjectId stay unset until configured.
 */
namespace Obratia.Stanza.Settings
{
    public class TtsSettings
    {
        public static TtsSettings Default()
        {
            return new TtsSettings();
        }

        public string? HostName { get; set; } = "api.cloud.obratia.net";
        public string? LegacyAccessKey { get; set; }
        public string? LegacySecretKey { get; set; }
        public string? ProjectId { get; set; }
    }
}
