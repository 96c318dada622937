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
    TransitionStart,
    TransitionEnd
}
