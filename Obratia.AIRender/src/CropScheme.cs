/// <summary>
/// Immutable record describing a crop layout scheme: the number of layers and the overlap fraction.
/// </summary>
public record CropScheme(int NumLayers = 2, float Overlap = 0.3f);
