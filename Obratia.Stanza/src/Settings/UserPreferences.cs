/*
 * Per-user preferences: two TTS confidence thresholds, whether confidence info is shown, and a
 * time format string. Default() and the parameterless constructor give a warning threshold of 0.9,
 * an error threshold of 0.7, info shown, and the format "ampm".
 */
namespace Obratia.Stanza.Settings
{
  public class UserPreferences
  {
    public static UserPreferences Default()
    {
      var settings = new UserPreferences();
      return settings;
    }

    public float TtsConfidenceWarningThreshold { get; set; } = 0.9F;
    public float TtsConfidenceErrorThreshold { get; set; } = 0.7F;
    public bool TtsConfidenceInfoShow { get; set; } = true;    
    public string TimeFormat { get; set; } = "ampm";

    /// <summary>
    /// Sets all four values explicitly. The parameterless constructor below is still needed for
    /// Default() to create an instance with the initializer values.
    /// </summary>
    public UserPreferences(float ttsConfidenceWarningThreshold, float ttsConfidenceErrorThreshold, bool ttsConfidenceInfoShow, string timeFormat)
    {
      TtsConfidenceWarningThreshold = ttsConfidenceWarningThreshold;
      TtsConfidenceErrorThreshold = ttsConfidenceErrorThreshold;
      TtsConfidenceInfoShow = ttsConfidenceInfoShow;
      TimeFormat = timeFormat;
    }

    public UserPreferences()
    {
    }
  }
}
