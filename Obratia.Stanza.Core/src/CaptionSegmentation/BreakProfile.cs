using System;
using System.Collections.Generic;

namespace Obratia.Stanza.CaptionSegmentation
{
    /// <summary>
    /// What the cost model's analysis decides about one run of atoms, computed
    /// once and read by every candidate the table evaluates: the §4.2 cost
    /// model reads <see cref="LineBreakCost"/> and <see cref="SentenceEndsAfter"/>.
    /// </summary>
    public sealed class BreakProfile
    {
        public BreakProfile(int count)
        {
            // Both arrays are indexed by document atom, one entry per atom; the last entry
            // describes the boundary after the final atom.
            LineBreakCost = new double[count];
            SentenceEndsAfter = new bool[count];
        }

        /// <summary>The cost of breaking after atom <c>i</c>, for each boundary <c>i</c>.</summary>
        public double[] LineBreakCost { get; }

        /// <summary>Whether a sentence ends after atom <c>i</c>.</summary>
        public bool[] SentenceEndsAfter { get; }

        /// <summary>
        /// The ambiguous periods the analysis found (SPEC.md §4.4). Empty unless
        /// the cost model records them.
        /// </summary>
        public IReadOnlyList<AmbiguousPeriod> AmbiguousPeriods { get; internal set; } = Array.Empty<AmbiguousPeriod>();
    }

    /// <summary>
    /// One period token the segmenter could not classify confidently, with the
    /// decision taken for it and the reason.
    /// </summary>
    public sealed record AmbiguousPeriod(int AtomIndex, string Token, string NextToken,
                                         bool TreatedAsSentenceEnd, string Reason);
}
