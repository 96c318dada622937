namespace Obratia.Glimpse.Core;

/// <summary>
/// Members are lowercase as declared, and renaming one changes its ToString text.
/// </summary>
public enum ClipType
{
	jpeg,
	png,
	y4m,
	thumbnail,
	/// <summary>
	/// Other names of jpeg and y4m (the raw frame clip).
	/// </summary>
	jpg = jpeg,
	bmx0 = y4m
}
