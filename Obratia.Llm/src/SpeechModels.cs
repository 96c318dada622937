/*
 * Lists speech model sizes, written to JSON by name.
 */
using System.Text.Json.Serialization;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum SpeechModels
{
    Base,
    Tiny,
    Small,
    Medium,
    /// <summary>
    /// LargeV1 shares LargeV2's value 4, so LargeV3 is 5.
    /// </summary>
    LargeV2, LargeV1 = LargeV2, LargeV3, LargeV3Turbo
}
