namespace Obratia.Glimpse.Core.Settings;

/// <summary>
/// Overlay position and size are stored as ratios of the frame, not pixels.
/// </summary>
public class OverlaySettings
{
    /// <summary>
    /// Overlay type (Svg or Png).
    /// </summary>
    public enum OverlayType { Svg, Png }

    public static OverlaySettings Default() {
        return new();
    }

    public string? FileName { get; set; }

    public double TopRatio { get; set; }

    public double LeftRatio { get; set; }

    public double WidthRatio { get; set; }

    /// <summary>
    /// Affects only SVG overlays; the default is 16:9.
    /// </summary>
    public double AspectRatio { get; set; } = 16.0/9.0; // used only for preserving the svg source resolution

    public string? FileContent { get; set; }

    public OverlayType Type { get; set; }

    /// <summary>
    /// Width of reference resolution (for overlay calculation and rendering).
    /// </summary>
    public int OriginalWidth { get; set; } = 512;

    /// <summary>
    /// Height of reference resolution (for overlay calculation and rendering).
    /// </summary>
    public int OriginalHeight { get; set; } = 128;
}
