// Symbiote Stanza
// Support-level classification for the caption segmentation engine.

namespace Obratia.Stanza.CaptionSegmentation;

/// <summary>
/// Reports what the segmentation engine can actually do for a given language. Language support
/// splits into tiers, not all-or-nothing.
/// </summary>
public enum LanguageSupportClass
{
	/// <summary>
	/// Lexicon-backed, with opening/dependency/anti-inversion rules as available.
	/// </summary>
	Lexicon,

	/// <summary>
	/// No real grammar analysis, but evaluated and split into blocks by sentence and clause punctuation.
	/// </summary>
	PunctuationOnly,

	/// <summary>
	/// Evaluated by fixed atom counts, onset blockers, and break characters (hyphen/slash)
	/// </summary>
	NoWordBoundaries,
}
