namespace Obratia.Soa.Resource.Bridge.Interplay;

/// <summary>
///     Locator colors
/// </summary>
public enum LocatorColor
{
    /// <summary>
    ///     Red
    /// </summary>
    Red,

    /// <summary>
    ///     Green
    /// </summary>
    Green,

    /// <summary>
    ///     Blue
    /// </summary>
    Blue,

    /// <summary>
    ///     Magenta
    /// </summary>
    Magenta,

    /// <summary>
    ///     Cyan
    /// </summary>
    Cyan,

    /// <summary>
    ///     Yellow
    /// </summary>
    Yellow,

    /// <summary>
    ///     White
    /// </summary>
    White,

    /// <summary>
    ///     Black
    /// </summary>
    Black
}
