/*
 * Six vision interval presets, Placebo to VeryFast, serialized to JSON by name.
 */
using System.Text.Json.Serialization;

namespace Obratia.AutoFrame.Engine;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum VisionIntervalPresets
{
    Placebo,
    VerySlow,
    Slow,
    Medium,
    Fast,
    VeryFast
}
