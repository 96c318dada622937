using System;
using System.Collections.Generic;

namespace Obratia.Stanza.CaptionSegmentation
{
    /// <summary>
    /// The §4.2 dynamic programme: an exact algorithm with a tunable objective,
    /// never a greedy placer. It looks for a globally optimal segmentation where
    /// local, line-at-a-time scoring packs the first line long and cripples the rest.
    /// </summary>
    public sealed class DpCaptionSegmenter : ICaptionSegmenter
    {
        const double Infinity = double.PositiveInfinity;

        // Inputs longer than this are not asked whether they fit one block.
        const int SingleBlockCeiling = 256;

        readonly IBreakCostModel _costModel;

        public DpCaptionSegmenter(IBreakCostModel costModel = null)
        {
            // Without a model, the model for an unspecified language is used.
            _costModel = costModel ?? LanguageSupport.CostModelFor(null);
        }

        /// <summary>The engine for a language: its lexicon and its cost model.</summary>
        public static DpCaptionSegmenter For(string language) => new DpCaptionSegmenter(LanguageSupport.CostModelFor(language));

        // The outer DP looks at most this many atoms ahead of a block's start,
        // which caps the size of the inner tables regardless of the document.
        const int WindowCeiling = 128;

        public IReadOnlyList<CaptionBlock> Segment(IReadOnlyList<Atom> atoms, SegmentationConstraints constraints, CostWeights weights)
        {
            if (atoms == null) throw new ArgumentNullException(nameof(atoms));
            constraints = constraints ?? SegmentationConstraints.Default;
            weights = weights ?? CostWeights.Default;
            // An empty input yields no blocks and skips the analysis.
            if (atoms.Count == 0) return Array.Empty<CaptionBlock>();

            var profile = _costModel.Analyse(atoms, weights);
            var output = new List<CaptionBlock>();

            // Runs, delimited by forced breaks and the constraint-driven ones
            // (speaker change, gap), are segmented independently: a forced break
            // is a hard constraint.
            var runStart = 0;
            for (var k = 0; k < atoms.Count; k++)
            {
                // The last atom always closes a run, so the final run is segmented even when no
                // forced break follows it.
                if (k < atoms.Count - 1 && !IsForcedBreakAfter(atoms, k, constraints)) continue;

                SegmentRun(atoms, profile, runStart, k + 1, constraints, weights, output);
                runStart = k + 1;
            }

            return output;
        }

        /// <summary>
        /// The §11.1 verification question: can these atoms fit one block under the
        /// break constraints? The inner DP runs once over the whole input and the
        /// best block from its first atom is returned, or null when there is none
        /// (or the input is empty or longer than the ceiling).
        /// </summary>
        public CaptionBlock SegmentSingleBlock(IReadOnlyList<Atom> atoms, SegmentationConstraints constraints, CostWeights weights)
        {
            if (atoms == null) throw new ArgumentNullException(nameof(atoms));
            // The ceiling bounds the inner tables, which here span the whole input rather than a
            // window.
            if (atoms.Count == 0 || atoms.Count > SingleBlockCeiling) return null;

            constraints = constraints ?? SegmentationConstraints.Default;
            weights = weights ?? CostWeights.Default;

            var profile = _costModel.Analyse(atoms, weights);
            // The window is the whole input, so a block may cover every atom.
            var run = new RunLayout(atoms, profile, 0, atoms.Count, constraints, weights, atoms.Count);
            var best = run.SolveSingleBlock();
            if (!best.HasValue) return null;

            var lines = new List<CaptionLine>(best.Value.LineStarts.Length);
            for (var i = 0; i < best.Value.LineStarts.Length; i++)
            {
                var start = best.Value.LineStarts[i];
                var end = i + 1 < best.Value.LineStarts.Length ? best.Value.LineStarts[i + 1] : best.Value.End;
                lines.Add(new CaptionLine(Slice(atoms, start, end), start));
            }
            return new CaptionBlock(lines);
        }

        /// <summary>The forced break between atoms k and k+1.</summary>
        static bool IsForcedBreakAfter(IReadOnlyList<Atom> atoms, int k, SegmentationConstraints constraints)
        {
            var next = atoms[k + 1];
            if (next.ForceBlockBreakBefore) return true;
            if (constraints.SpeakerChangeBreaksBlock && IsSpeakerChange(atoms[k].Speaker, next.Speaker)) return true;
            if (constraints.MaxGapSeconds is { } maxGap && atoms[k].EndTime.HasValue && next.StartTime.HasValue
                                                        && next.StartTime.Value - atoms[k].EndTime.Value > maxGap)
                return true;
            return false;
        }

        static bool IsSpeakerChange(string previous, string next)
        {
            // Continuation lines (no speaker) never force a break; a change from one
            // speaker to another does, when the constraint is on.
            return !string.IsNullOrEmpty(next) && !string.IsNullOrEmpty(previous) && previous != next;
        }

        /// <summary>Segments atoms [from, to) and appends the resulting blocks to the output.</summary>
        static void SegmentRun(IReadOnlyList<Atom> atoms, BreakProfile profile, int from, int to,
                               SegmentationConstraints constraints, CostWeights weights, List<CaptionBlock> output)
        {
            if (to <= from) return;

            var run = new RunLayout(atoms, profile, from, to, constraints, weights);
            foreach (var choice in run.Solve())
            {
                var lines = new List<CaptionLine>(choice.LineStarts.Length);
                for (var i = 0; i < choice.LineStarts.Length; i++)
                {
                    var start = choice.LineStarts[i];
                    var end = i + 1 < choice.LineStarts.Length ? choice.LineStarts[i + 1] : choice.End;
                    lines.Add(new CaptionLine(Slice(atoms, start, end), start));
                }
                output.Add(new CaptionBlock(lines));
            }
        }

        // -- one run: the nested tables of SPEC.md §4.2 ---------------

        readonly struct BlockChoice
        {
            public BlockChoice(int[] lineStarts, int end)
            {
                LineStarts = lineStarts;
                End = end;
            }

            /// <summary>Document indexes, one first atom per line.</summary>
            public int[] LineStarts { get; }
            public int End { get; }
        }

        /// <summary>
        /// The nested tables of SPEC.md §4.2 for one run: <see cref="SolveSingleBlock"/>
        /// asks for the best single block covering the run, and <see cref="Solve"/>
        /// finds the optimal segmentation of the run into blocks.
        /// </summary>
        sealed class RunLayout
        {
        readonly IReadOnlyList<Atom> _atoms;
        readonly BreakProfile _profile;
        readonly int _from;
        readonly int _n;
        readonly SegmentationConstraints _constraints;
        readonly CostWeights _weights;

        readonly int[] _cumWidth;     // _cumWidth[i] = widths of atoms [0, i) within the run
        readonly int[] _cumSeparator; // _cumSeparator[i] = separator lengths of atoms [0, i)
        readonly int[] _nextSentenceEnd;    // first sentence end at or after i
        readonly int[] _previousSentenceEnd; // sentence ends strictly before i, else -1
        readonly int _maxLines;
        readonly int _minLines;
        readonly int _window;
        readonly int _maxAtomsPerLine;
        /// <summary>
        /// Indexed [lines, last line start, block end], all relative to the block's start; refilled
        /// by each RunInnerDp call, so it holds one block start at a time.
        /// </summary>
        readonly double[,,] _value; // rolling over the block's start
        readonly int[,,] _cameFrom;

        /// <param name="windowOverride">
        /// When positive, the window of atoms the inner DP considers from a block's
        /// start (capped at the run length) instead of the constraints' block size
        /// capped at <see cref="WindowCeiling"/>.
        /// </param>
        public RunLayout(IReadOnlyList<Atom> atoms, BreakProfile profile, int from, int to,
                         SegmentationConstraints constraints, CostWeights weights, int windowOverride = 0)
        {
            _atoms = atoms;
            _profile = profile;
            _from = from;
            _n = to - from;
            _constraints = constraints;
            _weights = weights;

            _maxLines = Math.Max(1, constraints.MaxLineCount);
            _minLines = Math.Min(_maxLines, Math.Max(1, constraints.MinLineCount));
            // Each atom takes at least one character, and separators may be empty, so a line of
            // width L holds at most L atoms: L = 42 gives 42.
            _maxAtomsPerLine = Math.Max(1, constraints.MaxLineLength);
            _window = windowOverride > 0
                ? Math.Min(_n, windowOverride)
                : Math.Min(Math.Min(_n, constraints.EffectiveMaxAtomsPerBlock), WindowCeiling);

            _cumWidth = new int[_n + 1];
            _cumSeparator = new int[_n + 1];
            for (var i = 0; i < _n; i++)
            {
                var atom = atoms[from + i];
                _cumWidth[i + 1] = _cumWidth[i] + atom.Width;
                _cumSeparator[i + 1] = _cumSeparator[i] + (atom.Separator?.Length ?? 0);
            }

            _nextSentenceEnd = new int[_n + 1];
            _nextSentenceEnd[_n] = _n;
            for (var i = _n - 1; i >= 0; i--)
                _nextSentenceEnd[i] = profile.SentenceEndsAfter[from + i] ? i : _nextSentenceEnd[i + 1];

            _previousSentenceEnd = new int[_n + 1];
            _previousSentenceEnd[0] = -1;
            for (var j = 1; j <= _n; j++)
                _previousSentenceEnd[j] = profile.SentenceEndsAfter[from + j - 1] ? j - 1 : _previousSentenceEnd[j - 1];

            _value = new double[_maxLines + 1, _window + 1, _window + 1];
            _cameFrom = new int[_maxLines + 1, _window + 1, _window + 1];
        }

        /// <summary>
        /// The best single block covering the whole run from its first atom, with
        /// the same block costs the outer DP adds. Returns null when the run does
        /// not fit one block under the break constraints.
        /// </summary>
        public BlockChoice? SolveSingleBlock()
        {
            RunInnerDp(0);
            var (cost, lineStarts) = BestBlock(0, _n);
            if (double.IsPositiveInfinity(cost)) return null;
            return new BlockChoice(lineStarts, _from + _n);
        }

        /// <summary>
        /// The outer DP: blocks are chosen one after another, each beginning where
        /// the last ended and reaching at most the window ahead. Each candidate
        /// costs its best block, the break cost at its end and a fixed block cost;
        /// strictly lower totals win, so among equals the earlier start is kept.
        /// </summary>
        public IEnumerable<BlockChoice> Solve()
        {
            // prefixCost[i] = the cheapest total cost of the blocks covering the first i
            // atoms of the run; prev/choice reconstruct the chosen split.
            var prefixCost = new double[_n + 1];
            var prev = new int[_n + 1];
            var choice = new int[_n + 1][];
            Array.Fill(prefixCost, Infinity);
            prefixCost[0] = 0d;

            for (var start = 0; start < _n; start++)
            {
                if (double.IsPositiveInfinity(prefixCost[start])) continue; // unreachable prefix
                RunInnerDp(start);
                var reach = Math.Min(start + _window, _n);
                for (var end = start + 1; end <= reach; end++)
                {
                    var (cost, lineStarts) = BestBlock(start, end);
                    if (double.IsPositiveInfinity(cost)) continue;
                    // No break cost at the run's end: the run boundary is forced, so it is not a
                    // choice the DP makes.
                    var breakCost = end == _n ? 0d : BreakCostAt(end) * _weights.BlockBreakMultiplier;
                    var candidate = prefixCost[start] + cost + breakCost + _weights.BlockCost;
                    // Strictly lower only, so the earlier start found first survives a tie.
                    if (candidate >= prefixCost[end]) continue;
                    prefixCost[end] = candidate;
                    prev[end] = start;
                    choice[end] = lineStarts;
                }
            }

            var blocks = new List<BlockChoice>();
            for (var covered = _n; covered > 0;)
            {
                var start = prev[covered];
                var lineStarts = choice[covered];
                // No DP candidate here: the single atom before this point becomes
                // a block of its own.
                if (lineStarts == null)
                {
                    lineStarts = new[] { _from + covered - 1 };
                    start = covered - 1;
                }
                blocks.Add(new BlockChoice(lineStarts, _from + covered));
                covered = start;
            }
            blocks.Reverse();
            return blocks;
        }

        /// <summary>Width of atoms [i, j) - characters plus optional separators.</summary>
        int Width(int i, int j)
        {
            if (j <= i) return 0;
            // The separator of the line's last atom is excluded, since only separators between
            // atoms count: i = 2, j = 5 adds separators of atoms 2 and 3 only.
            return _cumWidth[j] - _cumWidth[i] + (_cumSeparator[j - 1] - _cumSeparator[i]);
        }

        /// <summary>Available characters on line <paramref name="lineIndex"/> for a line starting at local atom <paramref name="lineStart"/>.</summary>
        int Available(int lineIndex, int lineStart) =>
            _constraints.MaxLineLength - _constraints.PrefixWidth(lineIndex, _from + lineStart, _atoms[_from + lineStart]);

        /// <summary>The §4.2 line-break cost of the boundary after local atom <paramref name="p"/> (right bias).</summary>
        double BreakCostAt(int p) => _profile.LineBreakCost[_from + p - 1];

        void RunInnerDp(int i)
        {
            // Near the end of the run fewer atoms remain than the window, so the tables are cut to
            // what is left.
            var window = Math.Min(_window, _n - i);
            for (var c = 0; c <= _maxLines; c++)
                for (var j = 0; j <= window; j++)
                {
                    // Only the cells the passes below can read are reset: a line never spans more
                    // than the per-line atom cap, so cells further out are never read.
                    var jRelaxLimit = Math.Min(window, j + _maxAtomsPerLine);
                    for (var k = j; k <= jRelaxLimit; k++)
                        _value[c, j, k] = Infinity;
                }

            // Line 1: every feasible first line.
            for (var end = 1; end <= Math.Min(window, _maxAtomsPerLine); end++)
            {
                var cost = LineCost(i, i + end, 0);
                // Lines only grow wider as the end advances, so once a line is infeasible every
                // longer one is too.
                if (double.IsPositiveInfinity(cost)) break;
                _value[1, 0, end] = cost;
                _cameFrom[1, 0, end] = -1;
            }

            for (var c = 1; c < _maxLines; c++)
                for (var last = 0; last < window; last++)
                {
                    var endLimit = Math.Min(window, last + _maxAtomsPerLine);
                    for (var j = last + 1; j <= endLimit; j++)
                    {
                        var prev = _value[c, last, j];
                        if (double.IsPositiveInfinity(prev)) continue;
                        // The break sits after the current line's last atom, local j within the
                        // block.
                        var accBreak = prev + BreakCostAt(i + j);
                        // The width of the line just placed, compared with the next to penalise a
                        // following line that is shorter (pyramid shape): widths 30 then 20 with
                        // Pyramid 0.1 add 0.1 × 100 = 10.
                        var accWidth = Width(i + last, i + j);

                        var kRelaxLimit = Math.Min(window, j + _maxAtomsPerLine);
                        for (var k = j + 1; k <= kRelaxLimit; k++)
                        {
                            var nextLine = LineCost(i + j, i + k, c);
                            if (double.IsPositiveInfinity(nextLine)) break;
                            var width = Width(i + j, i + k);
                            var delta = accWidth - width;
                            var pyramid = delta > 0 ? _weights.Pyramid * delta * delta : 0d;
                            var value = accBreak + nextLine + pyramid;
                            if (value < _value[c + 1, j, k]) { _value[c + 1, j, k] = value; _cameFrom[c + 1, j, k] = last; }
                        }
                    }
                }
        }

        /// <summary>
        /// The best block covering local atoms [i, j), over every line count the
        /// constraints allow, with its orphan cost and ties broken toward fewer
        /// lines, then toward the earliest last-line start. Inadmissible under
        /// the break constraints when no line count has a finite cost.
        /// </summary>
        (double cost, int[] lineStarts) BestBlock(int i, int j)
        {
            if (!BlockIsAdmissible(i, j)) return (Infinity, null);

            var n = j - i;
            // The last line holds at most the per-line atom cap, so earlier last-line starts
            // cannot be in the table.
            var lower = Math.Max(0, n - _maxAtomsPerLine);
            var bestBlockCost = Infinity;
            var linesUsed = 0;
            var bestStart = 0;

            for (var lines = _minLines; lines <= _maxLines; lines++)
                for (var start = lower; start < n; start++)
                {
                    var dpValue = _value[lines, start, n];
                    if (double.IsPositiveInfinity(dpValue)) continue;
                    var placeCost = dpValue + OrphanCost(i + start, j, lines - 1);
                    // Strict comparison keeps the first minimum found, which gives the
                    // tie-breaking toward fewer lines, then the earliest last-line start.
                    if (placeCost < bestBlockCost) { bestBlockCost = placeCost; linesUsed = lines; bestStart = start; }
                }
            if (double.IsPositiveInfinity(bestBlockCost)) return (Infinity, null);

            // Block-level terms: sentences sharing the block and under-filled blocks.
            bestBlockCost += SentencesSharingBlockCost(i, j);
            bestBlockCost += CaptionFillCost(i, j);

            // Reconstruct the block's line boundaries by walking the inner table back.
            var lineStarts = new int[linesUsed];
            var line = bestStart;
            var lineCount = n;
            for (var l = linesUsed; l >= 1; l--)
            {
                lineStarts[l - 1] = _from + i + line;
                // Each step reads the start of the previous line; for line 1 this is -1 and the
                // loop ends there.
                var beforeLine = _cameFrom[l, line, lineCount];
                lineCount = line;
                line = beforeLine;
            }

            return (bestBlockCost, lineStarts);
        }

        /// <summary>
        /// For a block that starts inside a sentence and ends at a sentence end (or
        /// at the end of the run): when the sentence's text up to the block end
        /// would fill the block's capacity plus the floor, a block narrower than
        /// <see cref="CostWeights.MinCaptionFillFraction"/> of its capacity (the
        /// available width of every allowed line) pays the squared gap, weighted
        /// by <see cref="CostWeights.CaptionFill"/>.
        /// </summary>
        double CaptionFillCost(int i, int j)
        {
            if (_weights.CaptionFill == 0d) return 0d;
            // True when the block ends mid-sentence before the run's last atom; such blocks are
            // never charged.
            var endsMidSentence = j - 1 < _n - 1 && _nextSentenceEnd[j - 1] != j - 1;
            // True when the block starts after the run start but not right after a sentence end,
            // that is, inside a sentence.
            var startsMidSentence = i > 0 && _previousSentenceEnd[i] != i - 1;
            if (endsMidSentence || !startsMidSentence) return 0d;

            var capacity = 0;
            for (var line = 0; line < _maxLines; line++) capacity += Available(line, i);
            if (capacity <= 0) return 0d;

            var floor = capacity * _weights.MinCaptionFillFraction;
            var deficit = floor - Width(i, j);
            if (deficit <= 0d) return 0d;

            // Enough preceding text to fill past that floor.
            var sentenceStart = Math.Max(0, _previousSentenceEnd[i] + 1);
            // Example: capacity 84, floor 0.5 × 84 = 42; the sentence from its start to j must be
            // at least 126 wide before a narrow closing block pays.
            if (Width(sentenceStart, j) < capacity + floor) return 0d;

            return _weights.CaptionFill * deficit * deficit;
        }

        /// <summary>
        /// Each sentence ending strictly before the block's last atom draws
        /// <see cref="CostWeights.SentencesSharingBlock"/>, unless it and the next
        /// sentence are both short and wholly within the block.
        /// </summary>
        double SentencesSharingBlockCost(int i, int j)
        {
            if (_weights.SentencesSharingBlock == 0d) return 0d;

            var cost = 0d;
            var pos = _nextSentenceEnd[i];
            // Only sentence ends before the block's last atom count; a sentence ending on the last
            // atom closes the block cleanly.
            while (pos < j - 1)
            {
                if (!BothSentencesAreShortAndWhollyWithin(pos, i, j)) cost += _weights.SentencesSharingBlock;
                pos = _nextSentenceEnd[pos + 1];
            }
            return cost;
        }

        /// <summary>The §7 break constraints the DP cannot express: duration and characters per second.</summary>
        bool BlockIsAdmissible(int i, int j)
        {
            // A single atom is always admitted so every run has at least one feasible
            // segmentation.
            if (j - i <= 1) return true; // a single atom cannot be subdivided
            if (_constraints.MaxBlockDuration == null && _constraints.MaxCharactersPerSecond == null) return true;

            float? start = null, end = null;
            for (var p = i; p < j; p++)
            {
                start ??= _atoms[_from + p].StartTime;
                if (_atoms[_from + p].EndTime.HasValue) end = _atoms[_from + p].EndTime;
            }
            // Without any timing the limits cannot be checked and the block is admitted.
            if (start is not { } s || end is not { } e2) return true;
            var duration = e2 - s;
            // Zero or negative durations would divide by zero or invert the rate, so such blocks
            // are admitted.
            if (duration <= 0) return true;
            if (_constraints.MaxBlockDuration.HasValue && duration > _constraints.MaxBlockDuration.Value) return false;
            if (_constraints.MaxCharactersPerSecond.HasValue
             && Width(i, j) / duration > _constraints.MaxCharactersPerSecond.Value) return false;
            return true;
        }

        double LineCost(int start, int end, int lineIndex)
        {
            var available = Available(lineIndex, start);
            var width = Width(start, end);
            if (width > available)
            {
                // Only a single atom may overflow, at a squared cost; a multi-atom line must fit.
                if (end - start > 1) return Infinity;
                var over = width - available;
                return _weights.Overflow * over * over;
            }

            var fill = available - width;
            var cost = _weights.Fill * fill * fill;
            // Each sentence end inside the line is charged, unless both sentences
            // are short and wholly within the line.
            var sentenceEnd = _nextSentenceEnd[start];
            while (sentenceEnd < end - 1)
            {
                if (!BothSentencesAreShortAndWhollyWithin(sentenceEnd, start, end)) cost += _weights.SentencesSharingLine;
                sentenceEnd = _nextSentenceEnd[sentenceEnd + 1];
            }
            return cost;
        }

        /// <summary>
        /// For the sentence ending at <paramref name="sentenceEnd"/> inside the
        /// span [<paramref name="start"/>, <paramref name="end"/>): that sentence
        /// and the one following it each within
        /// <see cref="CostWeights.ShortSentenceAtoms"/> atoms and neither crossing
        /// the span's edges.
        /// </summary>
        bool BothSentencesAreShortAndWhollyWithin(int sentenceEnd, int start, int end)
        {
            var startOfSentence = _previousSentenceEnd[sentenceEnd] + 1;
            // The preceding sentence must begin inside the span; when no earlier end exists the
            // start is 0.
            if (startOfSentence < start || sentenceEnd - startOfSentence + 1 > _weights.ShortSentenceAtoms)
                return false;

            var endOfNext = _nextSentenceEnd[sentenceEnd + 1];
            // With no further sentence end, endOfNext is the run length, which is never inside the
            // span, so the pair is not excused.
            return endOfNext < end && endOfNext - sentenceEnd <= _weights.ShortSentenceAtoms;
        }

        double OrphanCost(int lastLineStart, int blockEnd, int lineIndex)
        {
            var available = Available(lineIndex, lastLineStart);
            var minimum = _weights.MinFillFraction * available;
            var width = Width(lastLineStart, blockEnd);
            if (width >= minimum) return 0d;
            // Example: MinFillFraction 0.3 of 40 available gives a minimum of 12; a last line of
            // width 8 pays Orphan × 16.
            var short_ = minimum - width;
            return _weights.Orphan * short_ * short_;
        }
        } // class RunLayout

        static IReadOnlyList<Atom> Slice(IReadOnlyList<Atom> atoms, int start, int end)
        {
            var slice = new Atom[end - start];
            for (var i = 0; i < slice.Length; i++)
                slice[i] = atoms[start + i];
            return slice;
        }
    }
}
