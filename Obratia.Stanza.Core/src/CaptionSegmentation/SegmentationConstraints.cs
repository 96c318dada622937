// Constraint and prefix descriptors for the caption segmentation engine.
// See docs/info/caption_line_segmentation_spec.md section 4.1.

namespace Obratia.Stanza.CaptionSegmentation;

/// <summary>
/// Describes the slot a line occupies inside a block — enough to compute its prefix width,
/// and a little more so that prefix cost can depend on which cue the line belongs to.
///
/// Passed to the caption segmentation engine.
/// </summary>
/// <param name="LineIndexInBlock">Zero-based line within the block.</param>
/// <param name="FirstAtomIndex">Index (into the full atom sequence) of the line's first atom.</param>
/// <param name="FirstAtom">That first atom.</param>
public readonly record struct LinePrefix(int LineIndexInBlock, int FirstAtomIndex, Atom FirstAtom);

/// <summary>
/// Delivery and geometry constraints for line segmentation.
///
/// The engine is guaranteed never to produce a block that violates these constraints — it breaks
/// a transcript requirement rather than an output constraint (invariant 3 of the spec).
/// </summary>
public sealed record SegmentationConstraints
{
	/// <summary>Maximum characters per line inclusive of any prefix width (the label's Layout.MaxLineLength).</summary>
	public int MaxLineLength { get; init; } = 32;

	/// <summary>Maximum number of lines per block (the label's Layout.MaxLineCount).</summary>
	public int MaxLineCount { get; init; } = 2;

	/// <summary>
	/// A cost selects the number of lines; this forces more lines when a single line is longer
	/// than the display (speech briefly continuing past the line limit). Must be at least 1.
	/// </summary>
	public int MinLineCount { get; init; } = 1;

	/// <summary>
	/// Peak characters-per-second legal for reading. NOT an average duration clock — CPS is an
	/// accessibility limit and must never appear in any mean-duration formula. Null disables.
	/// </summary>
	public double? MaxCharactersPerSecond { get; init; }

	/// <summary>Maximum seconds a single block may occupy. Null disables.</summary>
	public double? MaxBlockDuration { get; init; }

	/// <summary>
	/// Longest pause, in seconds, permitted inside one block before the speech is split across
	/// separate blocks rather than held on screen through silence. Null disables the rule.
	/// This keeps captions in sync with the speech; it is about silence, not pauses in speech,
	/// so it is applied only to timed (multi-speaker) scripts.
	/// </summary>
	public float? MaxGapSeconds { get; init; }

	/// <summary>
	/// Force a block break whenever the speaker changes (transcript anti-sequel rule: the speaker
	/// clock restarts at every turn). Default on; disable for a single-speaker monologue.
	/// </summary>
	public bool SpeakerChangeBreaksBlock { get; init; } = true;

	/// <summary>
	/// Returns the prefix width in characters for a given line slot. This is the bridge to
	/// <c>Caption.Prefix.TextLength</c> and must agree with it exactly — including when prefix
	/// width depends on the upcoming line, as it does for <c>SMPTE3112.NoNameIfSameAsPrior</c>,
	/// which the engine does not replicate.
	/// </summary>
	public Func<LinePrefix, int> PrefixWidthForLine { get; init; }

	/// <summary>
	/// Hard cap on atoms merged into one block — bounds the state space and real-time cost of
	/// <see cref="DpCaptionSegmenter"/>. Zero lets the engine derive a cap from
	/// MaxLineCount × MaxLineLength.
	/// </summary>
	public int MaxAtomsPerBlock { get; init; }

	/// <summary>
	/// With no delegate set, every line has a zero-width prefix.
	/// </summary>
	internal int PrefixWidth(int lineIndexInBlock, int firstAtomIndex, Atom firstAtom) =>
		PrefixWidthForLine?.Invoke(new LinePrefix(lineIndexInBlock, firstAtomIndex, firstAtom)) ?? 0;

	/// <summary>
	/// The derived cap allows one atom per character, as separators may be empty. Defaults give 2 ×
	/// 32 = 64 atoms. A zero or negative MaxAtomsPerBlock falls through to this formula. Max keeps
	/// the cap at 1 or more when the line limits are zero or negative.
	/// </summary>
	internal int EffectiveMaxAtomsPerBlock =>
		MaxAtomsPerBlock > 0
			? MaxAtomsPerBlock
			: Math.Max(1, MaxLineCount * MaxLineLength);

	/// <summary>A500 label ceilings: 32 characters × 2 lines, no CPS or duration limit.</summary>
	public static readonly SegmentationConstraints Default = new SegmentationConstraints();
}
