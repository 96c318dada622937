/*
 * Speech-to-text options with one flag, UseGpu, which is on by default.
 */
namespace Obratia.Stanza.Settings
{
  public class SpeechToTextSettings
  {
    public static SpeechToTextSettings Default()
    {
      return new SpeechToTextSettings();
    }

    public bool UseGpu { get; set; } = true;
  }
}
