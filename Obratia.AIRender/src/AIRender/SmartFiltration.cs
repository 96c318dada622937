namespace AIRender;

/// <summary>
/// Smart Filtration (SF) shared library: ranked results → score groups using
/// an automatic cliff-detection / Gaussian Mixture Model (GMM) model-selection
/// algorithm. Algorithm selection is performed
/// at runtime via <see cref="SmartFiltrationAlgorithm"/>:
///
/// 1. <see cref="SmartFiltrationAlgorithm.Hybrid"/> (default) — GMM model
///    selection on the score distribution followed by a soft temporal-adjacency
///    merge that re-joins groups split by small score drops between temporally
///    adjacent frames.
/// 2. <see cref="SmartFiltrationAlgorithm.Gmm"/> — pure 1D GMM with K chosen
///    by BIC. Purely score-driven; no frame-rate awareness.
/// 3. <see cref="SmartFiltrationAlgorithm.Cliff"/> — legacy recursive cliff
///    detection.
/// </summary>
public static class SmartFiltration
{
    #region Cliff algorithm (legacy)

    /// <summary>
    /// A single group produced by cliff detection.
    /// </summary>
    /// <param name="GroupIndex">0 = best (left), increasing = worse</param>
    /// <param name="StartRank">Index into ranked list (inclusive)</param>
    /// <param name="EndRank">Index into ranked list (inclusive)</param>
    /// <param name="TopScore">Highest score in this group</param>
    /// <param name="BottomScore">Lowest score in this group</param>
    /// <param name="AvgScore">Mean score in this group</param>
    /// <param name="CliffRelDrop">Relative drop at the cliff that started this group. 0 for group 0.</param>
    public readonly record struct CliffGroup(
        int GroupIndex,
        int StartRank,
        int EndRank,
        float TopScore,
        float BottomScore,
        float AvgScore,
        float CliffRelDrop);

    public readonly record struct CliffGroupingResult(
        IReadOnlyList<CliffGroup> Groups,
        int TotalCount,
        string Reason);

    /// <summary>
    /// Ranked item: a (score, frame) pair with index preserved. Used by the
    /// cliff detector; the GMM and Hybrid algorithms ignore the frame field
    /// except for the temporal-adjacency merge step in Hybrid.
    /// </summary>
    public readonly record struct RankedItem(float Score, int FrameNumber);

    // ── GMM constants ──────────────────────────────────────────────────

    /// <summary>Hard cap on K in GMM-BIC model selection.</summary>
    private const int GmmMaxK = 6;
    /// <summary>Maximum EM iterations per restart.</summary>
    private const int GmmMaxIter = 200;
    /// <summary>Log-likelihood convergence tolerance for EM.</summary>
    private const double GmmConvergeTol = 1e-6;
    /// <summary>Minimum variance per component, in score points squared.</summary>
    private const double GmmVarianceFloor = 1e-6;
    /// <summary>Number of restarts per K (deterministic, seeded by index).</summary>
    private const int GmmNInit = 10;
    /// <summary>
    /// Squeeze: minimum improvement in BIC required to accept a higher K.
    /// Below this, the simpler model wins (Occam).
    /// </summary>
    private const double GmmBicMinImprovement = 2.0;

    // ── Public API ─────────────────────────────────────────────────────

    /// <summary>
    /// Compute score groupings on a ranked list. Algorithm is selected via
    /// <paramref name="algorithm"/>; defaults to <see cref="SmartFiltrationAlgorithm.Hybrid"/>.
    ///
    /// The <paramref name="config"/> argument supplies the cliff-detection and
    /// temporal-merge parameters used by the Cliff and Hybrid algorithms.
    /// </summary>
    /// <param name="ranked">Results sorted descending by score (best first).</param>
    /// <param name="sampleIntervalSeconds">Time between consecutive frames in seconds. Used by Cliff and Hybrid.</param>
    /// <param name="frameRate">Frames per second. Used by Cliff and Hybrid.</param>
    /// <param name="config">Algorithm parameters.</param>
    /// <param name="algorithm">Algorithm to use. Default = Hybrid.</param>
    public static CliffGroupingResult ComputeGroupings(
        IReadOnlyList<RankedItem> ranked,
        double sampleIntervalSeconds,
        double frameRate,
        SmartFiltrationConfig config,
        SmartFiltrationAlgorithm algorithm = SmartFiltrationAlgorithm.Hybrid)
    {
        // Empty input returns no groups; nothing below this point handles Count == 0.
        if (ranked.Count == 0)
            return new CliffGroupingResult(Array.Empty<CliffGroup>(), 0, "empty input");

        // One item cannot be split and would make FindBestCut and the GMM fit degenerate, so it
        // becomes one group with zero drop.
        if (ranked.Count == 1)
        {
            var only = ranked[0];
            return new CliffGroupingResult(
                new[] { new CliffGroup(0, 0, 0, only.Score, only.Score, only.Score, 0f) },
                1,
                "single result");
        }

        return algorithm switch
        {
            SmartFiltrationAlgorithm.Cliff => ComputeGroupingsCliff(ranked, sampleIntervalSeconds, frameRate, config),
            SmartFiltrationAlgorithm.Gmm => ComputeGroupingsGmm(ranked, config, applyTemporalMerge: false, 0, frameRate),
            SmartFiltrationAlgorithm.Hybrid => ComputeGroupingsGmm(ranked, config, applyTemporalMerge: true, sampleIntervalSeconds, frameRate),
            _ => throw new ArgumentOutOfRangeException(nameof(algorithm), algorithm, "Unknown SmartFiltrationAlgorithm"),
        };
    }

    // ── Cliff implementation (legacy) ──────────────────────────────────

    private static CliffGroupingResult ComputeGroupingsCliff(
        IReadOnlyList<RankedItem> ranked,
        double sampleIntervalSeconds,
        double frameRate,
        SmartFiltrationConfig config)
    {
        var ranges = new List<(int Start, int End, float CliffRelDrop)>();
        RecursiveSplit(ranked, 0, ranked.Count - 1, 0, sampleIntervalSeconds, frameRate, config, ranges, 0f);

        // Sort by start index (best first).
        ranges.Sort((a, b) => a.Start.CompareTo(b.Start));
        return BuildResult(ranked, ranges, "cliff");
    }

    private static void RecursiveSplit(
        IReadOnlyList<RankedItem> ranked,
        int start, int end, int depth,
        double sampleIntervalSeconds,
        double frameRate,
        SmartFiltrationConfig config,
        List<(int Start, int End, float CliffRelDrop)> ranges,
        float incomingCliffRelDrop)
    {
        int size = end - start + 1;

        // Recursion stops on depth or when the segment is too small, so the number of groups is
        // bounded by 2^MaxDepth.
        if (depth >= config.MaxDepth || size < config.MinSegment)
        {
            ranges.Add((start, end, incomingCliffRelDrop));
            return;
        }

        var cut = FindBestCut(ranked, start, end, sampleIntervalSeconds, frameRate, config);
        if (cut.Index < 0)
        {
            ranges.Add((start, end, incomingCliffRelDrop));
            return;
        }

        // The [start, cut-1] half is contiguous from the parent so it inherits
        // the parent's incoming cliff. The [cut, end] half belongs to the new
        // sub-group whose incoming cliff is this cut.
        RecursiveSplit(ranked, start, cut.Index - 1, depth + 1, sampleIntervalSeconds, frameRate, config, ranges, incomingCliffRelDrop);
        // The right half always starts at cut.Index >= start+1 and the left ends at cut.Index-1 >=
        // start, so neither half is empty.
        RecursiveSplit(ranked, cut.Index, end, depth + 1, sampleIntervalSeconds, frameRate, config, ranges, cut.RelDrop);
    }

    private static CutCandidate FindBestCut(
        IReadOnlyList<RankedItem> ranked,
        int start, int end,
        double sampleIntervalSeconds,
        double frameRate,
        SmartFiltrationConfig config)
    {
        int size = end - start + 1;
        // With fewer than three items any cut leaves a side of one, and normI would divide by
        // size-1 = 1 with no interior point, so no cut is tried.
        if (size < 3)
            return new CutCandidate(-1, 0f, 0f);

        float topScore = ranked[start].Score;
        float botScore = ranked[end].Score;
        float range = topScore - botScore;
        // All scores in the range are equal (within float noise); normScore would divide by zero,
        // and there is nothing to split.
        if (range < 1e-9f)
            return new CutCandidate(-1, 0f, 0f);

        // Gather candidates with both relative-drop and knee-distance scores.
        var candidates = new List<CutCandidate>(size - 1);
        for (int i = start + 1; i <= end; i++)
        {
            float curr = ranked[i - 1].Score;
            float next = ranked[i].Score;
            // A zero or near-zero upper score would make the relative drop divide by zero or blow
            // up, so that boundary is never offered as a cut.
            if (curr < 1e-9f) continue;

            // Relative drop between neighbours, e.g. 0.8 then 0.6 gives 0.25; because the list is
            // best first it is never negative for sorted input.
            float relDrop = (curr - next) / curr;
            float normI = (float)(i - start) / (size - 1);
            float normScore = (next - botScore) / range;
            // Knee distance: how far the point lies below the straight line from (0,1) to (1,0) in
            // normalised rank/score space. Example: size 5, scores 10,9,4,3,2, i = start+2: normI
            // = 0.5, normScore = (4-2)/8 = 0.25, kneedle = 0.25.
            float kneedle = 1.0f - normI - normScore;

            candidates.Add(new CutCandidate(i, relDrop, kneedle));
        }

        // Sort by drop descending and try cuts until one passes the gates.
        candidates.Sort((a, b) => b.RelDrop.CompareTo(a.RelDrop));

        double ktSec = config.KTemporal * sampleIntervalSeconds;
        // Drops at or above three times MinRelDrop count as hard cliffs and skip the temporal
        // gate, e.g. MinRelDrop 0.05 gives 0.15.
        float softThreshold = 3.0f * config.MinRelDrop;

        foreach (var candidate in candidates)
        {
            if (candidate.RelDrop < config.MinRelDrop)
                break;  // sorted desc; remaining cannot pass

            if (candidate.KneedleDist < config.MinKneedleStrength) continue;

            // Temporal proximity gate: drops below the soft threshold are
            // excused when adjacent frames are close in time.
            if (ktSec > 0 && candidate.RelDrop < softThreshold)
            {
                int prevFrame = ranked[candidate.Index - 1].FrameNumber;
                int nextFrame = ranked[candidate.Index].FrameNumber;
                // Frame distance is converted to seconds; the 1e-6 floor keeps a zero or negative
                // frame rate from dividing by zero, and such a rate makes nearly every gap exceed
                // ktSec, so the gate then excuses no cut.
                double deltaSec = Math.Abs(prevFrame - nextFrame) / Math.Max(frameRate, 1e-6);
                if (deltaSec <= ktSec) continue;
            }

            return candidate;
        }

        return new CutCandidate(-1, 0f, 0f);
    }

    // ── Gaussian Mixture Model (Hybrid + GMM algorithms) ───────────────

    /// <summary>
    /// GMM and Hybrid algorithms: 1D GMM on the score distribution, followed
    /// for Hybrid by a soft temporal-adjacency merge step. Score drives group
    /// structure; frame timing rescues false-positive splits where adjacent
    /// clusters are actually temporally adjacent.
    /// </summary>
    private static CliffGroupingResult ComputeGroupingsGmm(
        IReadOnlyList<RankedItem> ranked,
        SmartFiltrationConfig config,
        bool applyTemporalMerge,
        double sampleIntervalSeconds,
        double frameRate)
    {
        int n = ranked.Count;
        // With fewer than four points every K ≥ 2 fit is unstable, so a single range covering the
        // whole list is returned.
        if (n < 4)
        {
            // GMM with K≥2 needs at least 4 points for stable estimation.
            // Below that, treat entire result as a single group.
            return BuildResult(ranked, new List<(int Start, int End, float CliffRelDrop)> { (0, n - 1, 0f) },
                applyTemporalMerge ? "hybrid (n<4)" : "gmm (n<4)");
        }

        var scores = new double[n];
        for (int i = 0; i < n; i++) scores[i] = ranked[i].Score;

        // Model selection: try K = 1..GmmMaxK and pick the best BIC.
        // BIC = log(n) * k_params − 2 * log_likelihood, where k_params = 3K−1.
        int bestK = 1;
        double bestBic = double.PositiveInfinity;
        int[]? bestLabels = null;

        // K never exceeds n, since a component with no data point cannot be fitted.
        for (int k = 1; k <= GmmMaxK && k <= n; k++)
        {
            var fit = FitGmm1D(scores, k, GmmNInit);
            if (fit == null) continue;

            // Free parameters for K components: K means, K variances and K-1 independent weights,
            // e.g. K=3 gives 8.
            int kParams = (3 * k) - 1;
            double bic = Math.Log(n) * kParams - 2.0 * fit.Value.LogLikelihood;

            // The first successful fit is accepted on any finite BIC; later K must beat the best
            // by GmmBicMinImprovement, so ties and tiny gains keep the smaller K.
            bool accept = bestLabels == null
                ? bic < bestBic
                : bic < (bestBic - GmmBicMinImprovement);

            if (accept)
            {
                bestBic = bic;
                bestK = k;
                bestLabels = fit.Value.Labels;
            }
        }

        List<(int Start, int End, float CliffRelDrop)> ranges;
        // A single winning component, or no fit at all, yields one group covering every item.
        if (bestK == 1 || bestLabels == null)
        {
            ranges = new List<(int Start, int End, float CliffRelDrop)>
            {
                (0, n - 1, 0f),
            };
        }
        else
        {
            // Labels follow the ranked order, so one component can appear as several separate runs
            // and each run becomes its own range.
            ranges = LabelsToContiguousRanges(bestLabels, ranked);
        }

        if (applyTemporalMerge && ranges.Count > 1)
        {
            ranges = TemporalAdjacencyMerge(ranges, ranked, sampleIntervalSeconds, frameRate, config);
        }

        string tag = applyTemporalMerge
            ? $"hybrid (gmm-bic K={bestK}, {ranges.Count} groups after temporal merge)"
            : $"gmm-bic (K={bestK}, {ranges.Count} groups)";
        return BuildResult(ranked, ranges, tag);
    }

    private readonly record struct GmmFit(
        double LogLikelihood,
        int[] Labels,
        double[] Weights,
        double[] Means,
        double[] Variances);

    /// <summary>
    /// Fit a 1D Gaussian Mixture Model with K components via batch EM.
    /// Initialisation is deterministic: <paramref name="nInit"/> restarts are
    /// made by reseeding the means with quantiles of the input data. Returns the
    /// best (highest log-likelihood) result across all restarts.
    /// </summary>
    private static GmmFit? FitGmm1D(double[] data, int k, int nInit)
    {
        int n = data.Length;
        if (k <= 0 || k > n) return null;

        // Compute data variance for variance-floor scaling.
        double min = data[0], max = data[0];
        for (int i = 1; i < n; i++)
        {
            if (data[i] < min) min = data[i];
            if (data[i] > max) max = data[i];
        }
        double dataVar = Variance(data);
        // The floor keeps constant data from producing a zero variance, which would make Gaussian
        // divide by zero.
        if (dataVar < GmmVarianceFloor) dataVar = GmmVarianceFloor;

        // Sorted copy for quantile seeding.
        var sorted = (double[])data.Clone();
        Array.Sort(sorted);

        GmmFit best = default;
        bool haveBest = false;

        for (int restart = 0; restart < nInit; restart++)
        {
            // Initialise weights uniform, means at K evenly spaced quantiles
            // (shifted slightly across restarts), variances all equal.
            var weights = new double[k];
            var means = new double[k];
            var variances = new double[k];
            for (int j = 0; j < k; j++)
            {
                weights[j] = 1.0 / k;
                // Quantile fraction with restart-dependent jitter.
                double q = (j + 0.5) / k + 0.1 * (((restart % 3) - 1) * (j + 1)) / k;
                q = Math.Clamp(q, 0.001, 0.999);
                int qIdx = (int)Math.Clamp(Math.Round(q * (n - 1)), 0, n - 1);
                means[j] = sorted[qIdx];
                variances[j] = dataVar / k;
                if (variances[j] < GmmVarianceFloor) variances[j] = GmmVarianceFloor;
            }

            // Resolve identical means (degenerate after quantile jitter on
            // saturated/constant data).
            for (int j = 1; j < k; j++)
            {
                // Forces means to strictly increase so no two components start identical, which
                // would leave them with identical responsibilities forever.
                if (means[j] <= means[j - 1])
                    means[j] = means[j - 1] + GmmVarianceFloor;
            }

            double prevLl = double.NegativeInfinity;
            var resp = new double[n, k];

            for (int iter = 0; iter < GmmMaxIter; iter++)
            {
                // E-step.
                double ll = 0.0;
                bool degenerate = false;
                for (int i = 0; i < n; i++)
                {
                    double denom = 0.0;
                    for (int j = 0; j < k; j++)
                    {
                        double pj = weights[j] * Gaussian(data[i], means[j], variances[j]);
                        resp[i, j] = pj;
                        denom += pj;
                    }
                    // Every component density underflowed for this point; its log would be
                    // -infinity, so EM stops and keeps the last log-likelihood.
                    if (denom < 1e-300) { degenerate = true; break; }
                    for (int j = 0; j < k; j++) resp[i, j] /= denom;
                    ll += Math.Log(denom);
                }
                if (degenerate) break;

                // Convergence check.
                if (Math.Abs(ll - prevLl) < GmmConvergeTol) { prevLl = ll; break; }
                prevLl = ll;

                // M-step: weighted means / variances / weights.
                for (int j = 0; j < k; j++)
                {
                    double nj = 0.0;
                    for (int i = 0; i < n; i++) nj += resp[i, j];
                    // A component with almost no responsibility would divide by nj; it is reseeded
                    // at a sorted data point with a small weight, so weights may no longer sum to
                    // one for that iteration.
                    if (nj < 1e-12)
                    {
                        // Component died: reseed at an evenly spaced sorted point.
                        means[j] = sorted[(j * (n / k)) % n];
                        variances[j] = dataVar / k;
                        weights[j] = 1.0 / n;
                        continue;
                    }
                    double sumMeanNum = 0.0;
                    for (int i = 0; i < n; i++) sumMeanNum += resp[i, j] * data[i];
                    double newMean = sumMeanNum / nj;

                    double sumVarNum = 0.0;
                    for (int i = 0; i < n; i++)
                    {
                        double d = data[i] - newMean;
                        sumVarNum += resp[i, j] * d * d;
                    }
                    double newVar = sumVarNum / nj;
                    if (newVar < GmmVarianceFloor) newVar = GmmVarianceFloor;

                    weights[j] = nj / n;
                    means[j] = newMean;
                    variances[j] = newVar;
                }
            }

            // Build labels: argmax responsibilities under the final fit.
            var labels = new int[n];
            for (int i = 0; i < n; i++)
            {
                // Starts below any possible value so the first component always wins initially;
                // ties go to the lower index.
                double maxR = -1.0;
                int labelOf = 0;
                for (int j = 0; j < k; j++)
                {
                    double r = weights[j] * Gaussian(data[i], means[j], variances[j]);
                    if (r > maxR) { maxR = r; labelOf = j; }
                }
                labels[i] = labelOf;
            }

            // The restart with the highest final log-likelihood wins; the first restart is always
            // taken so a result exists even if every value is -infinity.
            if (!haveBest || prevLl > best.LogLikelihood)
            {
                best = new GmmFit(prevLl, labels, (double[])weights.Clone(), (double[])means.Clone(), (double[])variances.Clone());
                haveBest = true;
            }
        }

        return haveBest ? best : null;
    }

    private static double Gaussian(double x, double mean, double variance)
    {
        double d = x - mean;
        return Math.Exp(-0.5 * d * d / variance) / Math.Sqrt(2.0 * Math.PI * variance);
    }

    private static double Variance(double[] data)
    {
        if (data.Length < 2) return 0.0;
        double mean = 0.0;
        for (int i = 0; i < data.Length; i++) mean += data[i];
        mean /= data.Length;
        double sum = 0.0;
        for (int i = 0; i < data.Length; i++)
        {
            double d = data[i] - mean;
            sum += d * d;
        }
        // Population variance (divides by n), matching the M-step variance formula.
        return sum / data.Length;
    }

    /// <summary>
    /// Convert per-frame integer labels into contiguous (start, end) ranges
    /// along the ranked list.
    /// </summary>
    private static List<(int Start, int End, float CliffRelDrop)> LabelsToContiguousRanges(
        int[] labels, IReadOnlyList<RankedItem> ranked)
    {
        var ranges = new List<(int Start, int End, float CliffRelDrop)>();
        int n = labels.Length;
        int segStart = 0;
        int currLabel = labels[0];

        for (int i = 1; i < n; i++)
        {
            if (labels[i] != currLabel)
            {
                ranges.Add((segStart, i - 1, 0f));
                segStart = i;
                currLabel = labels[i];
            }
        }
        ranges.Add((segStart, n - 1, 0f));

        // Compute the score-drop at the start of each non-first group.
        for (int g = 1; g < ranges.Count; g++)
        {
            int prevEnd = ranges[g - 1].End;
            int currStart = ranges[g].Start;
            float prevTop = ranked[prevEnd].Score;
            float currTop = ranked[currStart].Score;
            // Drop is measured from the last item of the previous run to the first item of this
            // one, as a fraction of the former; a near-zero previous score gives 0.
            float drop = prevTop > 1e-9f ? (prevTop - currTop) / prevTop : 0f;
            ranges[g] = (ranges[g].Start, ranges[g].End, drop);
        }

        return ranges;
    }

    /// <summary>
    /// Soft temporal-adjacency merge: walk group boundaries left to right.
    /// If the score drop at a boundary is small (not a hard cliff) AND the
    /// frames on either side of the boundary are within kT seconds, merge
    /// the two groups. The effect is that temporally adjacent groups that
    /// merely happen to fall on different GMM components on the score axis
    /// get re-unified.
    /// </summary>
    private static List<(int Start, int End, float CliffRelDrop)> TemporalAdjacencyMerge(
        List<(int Start, int End, float CliffRelDrop)> ranges,
        IReadOnlyList<RankedItem> ranked,
        double sampleIntervalSeconds,
        double frameRate,
        SmartFiltrationConfig config)
    {
        // Without a positive interval and frame rate no time distance can be computed, so no merge
        // is done.
        if (sampleIntervalSeconds <= 0 || frameRate <= 0) return ranges;

        double ktSec = config.KTemporal * sampleIntervalSeconds;
        // Hard cliffs (large score drop) survive the temporal-merge gate.
        // Use the same 3 × MinRelDrop soft threshold as the cliff algorithm.
        float softThreshold = 3.0f * config.MinRelDrop;

        bool mergedAny = true;
        while (mergedAny && ranges.Count > 1)
        {
            mergedAny = false;
            for (int i = 0; i < ranges.Count - 1; i++)
            {
                int boundaryEnd = ranges[i].End;
                int boundaryStart = ranges[i + 1].Start;

                float scoreAtBoundary = ranked[boundaryEnd].Score;
                float scoreAtNext = ranked[boundaryStart].Score;
                float relDrop = scoreAtBoundary > 1e-9f
                    ? (scoreAtBoundary - scoreAtNext) / scoreAtBoundary
                    : 0f;

                // Hard cliffs are never merged, no matter how close in time the frames are.
                if (relDrop >= softThreshold) continue;  // hard cliff: leave split

                int frameEnd = ranked[boundaryEnd].FrameNumber;
                int frameStart = ranked[boundaryStart].FrameNumber;
                // frameRate is known positive here, so this division is safe and gives seconds
                // between the two boundary frames.
                double deltaSec = Math.Abs(frameEnd - frameStart) / frameRate;

                if (deltaSec <= ktSec)
                {
                    // Merge i and i+1.
                    var merged = (ranges[i].Start, ranges[i + 1].End, ranges[i].CliffRelDrop);
                    ranges.RemoveAt(i + 1);
                    ranges[i] = merged;
                    mergedAny = true;
                    // After a merge the list has changed, so the scan restarts from the first
                    // boundary; each pass removes one range, so the loop ends after at most
                    // Count-1 merges.
                    break;
                }
            }
        }
        return ranges;
    }

    // ── Result builder ─────────────────────────────────────────────────

    private static CliffGroupingResult BuildResult(
        IReadOnlyList<RankedItem> ranked,
        List<(int Start, int End, float CliffRelDrop)> ranges,
        string algoTag)
    {
        var groups = new CliffGroup[ranges.Count];
        for (int i = 0; i < ranges.Count; i++)
        {
            var (start, end, cliffDrop) = ranges[i];
            float top = ranked[start].Score;
            // Top and bottom start from the first item rather than assuming order, so unsorted
            // input still gives the correct extremes.
            float bottom = ranked[start].Score;
            float sum = 0.0f;
            for (int j = start; j <= end; j++)
            {
                float s = ranked[j].Score;
                if (s > top) top = s;
                if (s < bottom) bottom = s;
                sum += s;
            }
            // Ranges are never empty, so the divisor is at least one.
            groups[i] = new CliffGroup(i, start, end, top, bottom, sum / (end - start + 1), cliffDrop);
        }

        string reason = groups.Length == 1
            ? "single group (" + algoTag + ")"
            : $"{groups.Length} groups ({algoTag})";

        return new CliffGroupingResult(groups, ranked.Count, reason);
    }

    private readonly record struct CutCandidate(int Index, float RelDrop, float KneedleDist);

    #endregion
}
