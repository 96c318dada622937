// Symbiote Stanza — Linguistic break cost model and caption segmenter interfaces.

using System.Collections.Generic;

namespace Obratia.Stanza.CaptionSegmentation;

/// <summary>
/// Produces a <see cref="BreakProfile"/> for a transcript being followed by live speech.
/// The caption segmentation engine depends only on this interface, so a model driven by live audio
/// (voice-activity detection, prosody) substitutes without touching it.
/// </summary>
public interface IBreakCostModel
{
    /// <summary>Analyse the transcript and return its break costs.</summary>
    BreakProfile Analyse(IReadOnlyList<Atom> atoms, CostWeights weights);
}

/// <summary>
/// Line and block segmentation strategy.
/// </summary>
public interface ICaptionSegmenter
{
    /// <summary>
    /// Segments an ordered atom sequence into caption blocks.
    /// </summary>
    /// <param name="atoms">Ordered atoms, including timed atoms</param>
    /// <param name="constraints">Geometry constraints</param>
    /// <param name="weights">Cost function weights</param>
    IReadOnlyList<CaptionBlock> Segment(IReadOnlyList<Atom> atoms, SegmentationConstraints constraints, CostWeights weights);
}
