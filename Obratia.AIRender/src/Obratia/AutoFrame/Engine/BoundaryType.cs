using System.Text.Json.Serialization;

namespace Obratia.AutoFrame.Engine;

/// <summary>
/// Serialised by name; None is the default value.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum BoundaryType
{
    None,
    HardCut,
    /// <summary>The name the boundary detector gives a hard cut.</summary>
    SceneCut = HardCut,
    TransitionStart,
    TransitionEnd
}
