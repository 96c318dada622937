/*
 * Version 1.0 display defaults: confidence warning threshold 0.9, error threshold 0.7, info shown,
 * ampm time.
 */
namespace Obratia.Stanza.AppSettingsMigrator.V1_0;

public class UserPreferences
{
    public float TtsConfidenceWarningThreshold { get; set; } = 0.9F;
    public float TtsConfidenceErrorThreshold { get; set; } = 0.7F;
    public bool TtsConfidenceInfoShow { get; set; } = true;
    public string TimeFormat { get; set; } = "ampm";
}
