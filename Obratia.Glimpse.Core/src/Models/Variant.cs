using Obratia.Dib;

namespace Obratia.Glimpse.Core.Models;

/// <summary>
/// One video rendition of the HLS ladder; value equality lets segment requests of the same rendition match.
/// </summary>
public record Variant(int Width, long Bitrate, CodeBookProperty.DeinterlaceConverter.DeinterlaceModes? Deinterlace);
