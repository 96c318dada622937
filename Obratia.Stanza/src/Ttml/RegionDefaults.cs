/*
 * Holds string values for TTML region style attributes as read-only statics, one for each
 * attribute name.
 */
namespace Obratia.Stanza.Ttml;

public static class RegionDefaults
{
    public static readonly string backgroundColor = "transparent";
    public static readonly string display = "auto";
    public static readonly string displayAlign = "before";
    public static readonly string extent = "auto";
    /// <summary>
    /// Kept as a string like the others; "1.0" means fully opaque.
    /// </summary>
    public static readonly string opacity = "1.0";
    public static readonly string origin = "auto";
    public static readonly string overflow = "visible";
    public static readonly string padding = "0px";
    public static readonly string showBackground = "whenActive";
    public static readonly string visibility = "visible";
    /// <summary>
    /// "lrtb" is the TTML writingMode for left-to-right, top-to-bottom text.
    /// </summary>
    public static readonly string writingMode = "lrtb";
    public static readonly string zIndex = "auto";
}
