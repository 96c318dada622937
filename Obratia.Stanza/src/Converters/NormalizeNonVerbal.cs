namespace Obratia.Stanza.Converters;

/// <summary>
///     How non-verbal sound effects are normalized in the generated script.
/// </summary>
public enum NormalizeNonVerbal
{
    /// <summary>Keep effects as produced (the default).</summary>
    Default,

    /// <summary>Remove effects entirely.</summary>
    Remove,

    /// <summary>Wrap effects in parentheses.</summary>
    Parentheses,

    /// <summary>Wrap effects in square brackets.</summary>
    SquareBrackets,
}
