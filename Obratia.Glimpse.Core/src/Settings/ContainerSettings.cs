namespace Obratia.Glimpse.Core.Settings;

/// <summary>
/// The "Container" settings section.
/// </summary>
public class ContainerSettings
{
    /// <summary>
    /// Extension added to a media file's name for its downloaded index; null means ".tix".
    /// </summary>
    public string? IndexExtension { get; set; }
}
