/*
 * Classifies container format codes as image or subtitle containers by membership in two fixed
 * hash sets; a code in neither set makes both checks return false.
 */
using Obratia.Dib;

namespace Obratia.Glimpse.Core.Models;

public static class FormatExt
{
    /// <summary>
    /// The fields are readonly, but the HashSet behind each ISet stays mutable, so adding a code
    /// changes the matching check.
    /// </summary>
    public static readonly ISet<uint> ImageContainerFormats = new HashSet<uint>()
        {
            ContainerFormat.Image,
            ContainerFormat.BMP,
            ContainerFormat.JFIF,
            ContainerFormat.JPEG2000,
            ContainerFormat.PNG,
            ContainerFormat.TIFF,
            ContainerFormat.ARRI,
            ContainerFormat.DPX,
            ContainerFormat.OpenExr,
            ContainerFormat.TGA,
            ContainerFormat.SVG,
            ContainerFormat.PSD,
        };

    public static readonly ISet<uint> SubtitleContainerFormats = new HashSet<uint>()
    {
        ContainerFormat.SCC,
        ContainerFormat.SRT,
        ContainerFormat.MCC,
        ContainerFormat.STL,
        ContainerFormat.VTT,
        ContainerFormat.TTML,
    };

    public static bool IsImageContainer(uint containerFormat)
    {
        return ImageContainerFormats.Contains(containerFormat);
    }

    public static bool IsSubtitleContainer(uint containerFormat)
    {
        return SubtitleContainerFormats.Contains(containerFormat);
    }
}
