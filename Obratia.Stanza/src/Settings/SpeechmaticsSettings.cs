/*
 * A Url and Token pair, both unset unless configured.
 */
namespace Obratia.Stanza.Settings
{
    public class SpeechmaticsSettings
    {
        public string? Url { get; set; }
        public string? Token { get; set; }
    }
}
