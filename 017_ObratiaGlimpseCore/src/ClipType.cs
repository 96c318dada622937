namespace Obratia.Glimpse.Core;

/// <summary>
/// Members are lowercase as declared, and renaming one changes its ToString text.
/// </summary>
public enum ClipType
{
	jpeg,
	png,
	y4m,
	thumbnail
}
