namespace AIRender;

/// <summary>
/// Incremental K-ary summarization using <c>summarize(context_inputs, main_inputs, level)</c> semantics:
/// raw entries accumulate in a per-level in-flight buffer; each time the token mass in a level's
/// in-flight buffer reaches the compact threshold, those entries are eagerly summarized into one
/// chunk at the next level up, with the previous batch's overlap tail passed as context.
/// </summary>
public class HierarchicalSummarizer
{
    public int EagerPromotionCount { get; private set; }

    public delegate Task<string> SummarizeFn(
        IReadOnlyList<string> contextInputs,
        IReadOnlyList<string> mainInputs,
        int level,
        CancellationToken ct);

    public delegate Task<int> TokenCountFn(string text, CancellationToken ct);

    private readonly int _compactThreshold;
    private readonly int _overlapK;
    private readonly SummarizeFn _summarize;
    private readonly TokenCountFn _tokenCount;
    private readonly List<string> _leafText = new();
    private readonly List<int> _leafTokens = new();
    /// <summary>
    /// Index n is the buffer for level n. The list grows on demand during promotion and starts with
    /// level 0 only.
    /// </summary>
    private readonly List<List<Node>> _inFlight = new() { new List<Node>() };
    /// <summary>
    /// Keyed by half-open leaf range plus level, so the same span can be cached separately at
    /// different levels.
    /// </summary>
    private readonly Dictionary<(int LeafStart, int LeafEnd, int Level), CachedChunk> _cache = new();
    private int _llmCallCount;
    private readonly List<int> _llmCallsPerLevel = new();
    /// <summary>
    /// Index n holds the last overlapK nodes of level n's previous eager batch.
    /// </summary>
    private readonly List<List<Node>> _overlapTails = new() { new List<Node>() };

    public int LeafCount => _leafText.Count;
    public int RawTokens { get; private set; }

    /// <param name="compactThreshold">
    /// THRESHOLD (a.k.a. chunk size or K) in tokens: when the accumulated token mass at a level's
    /// <c>in-flight</c> buffer reaches this value, that level is considered full and eagerly
    /// promoted to a single higher-level chunk via one <c>summarize</c> call (and cascades if the
    /// next level fills too). Must be ≥ 1.
    /// </param>
    public HierarchicalSummarizer(
        int compactThreshold,
        SummarizeFn summarize,
        TokenCountFn tokenCount,
        int overlapK = 2)
    {
        if (compactThreshold < 1) throw new ArgumentOutOfRangeException(nameof(compactThreshold));
        if (overlapK < 0) throw new ArgumentOutOfRangeException(nameof(overlapK));

        _compactThreshold = compactThreshold;
        _overlapK = overlapK;
        _summarize = summarize;
        _tokenCount = tokenCount;
    }

    public async Task AddRawAsync(string entry, CancellationToken ct)
    {
        // Null or whitespace entries never get a leaf index, so leaf indices stay contiguous.
        if (string.IsNullOrWhiteSpace(entry)) return;

        var tokens = await _tokenCount(entry, ct);
        var leafIdx = _leafText.Count;
        _leafText.Add(entry);
        _leafTokens.Add(tokens);
        RawTokens += tokens;

        _inFlight[0].Add(new Node(0, leafIdx, leafIdx + 1, entry, tokens));

        // If level 0's in-flight reaches the threshold, eagerly build a level-1 chunk.
        // After each eager promotion, re-check the next level up in case it also filled.
        for (var level = 0; ; level++)
        {
            long mass = 0;
            foreach (var n in _inFlight[level]) mass += n.Tokens;
            // Mass is summed as long so that many large token counts cannot overflow an int.
            if (mass < _compactThreshold) break;

            var taken = TakeUpToThreshold(_inFlight[level]);
            // A batch must hold at least two nodes. If the first in-flight node alone reaches the
            // threshold, the next node joins it; with only that one node, no promotion happens at
            // this level on this call and the cascade also stops here.
            if (taken < 2) taken = Math.Min(2, _inFlight[level].Count);
            if (taken < 2) break;

            var batch = _inFlight[level].Take(taken).ToList();
            var leafStart = batch[0].LeafStart;
            var leafEnd = batch[^1].LeafEnd;

            // The overlap tail carried over from this level's previous batch is passed as context.
            while (_overlapTails.Count <= level) _overlapTails.Add(new List<Node>());
            var context = _overlapTails[level];
            // Eager chunks get this level's previous overlap tail as context. On the first
            // promotion at a level the tail is empty.
            var eagerChunk = await BuildChunkAsync(level + 1, context, batch, leafStart, leafEnd, isEager: true, ct);

            // Non-eager cached chunks at the new level that overlap the eager span are now
            // superseded by the eager summary and are evicted.
            EvictStaleTransients(level + 1, leafStart, leafEnd);

            // The batch leaves the buffer only after BuildChunkAsync returns. If summarize or
            // token counting throws, this level's in-flight list is left as it was, but the leaf
            // added above stays recorded.
            _inFlight[level].RemoveRange(0, taken);

            while (_inFlight.Count <= level + 1) _inFlight.Add(new List<Node>());
            while (_overlapTails.Count <= level) _overlapTails.Add(new List<Node>());
            _inFlight[level + 1].Add(eagerChunk);

            // The tail is the last overlapK nodes of this batch. For example, with 5 nodes and
            // overlapK 2, nodes 3 and 4 become context for this level's next batch.
            _overlapTails[level] = _overlapK == 0
                ? new List<Node>()
                : batch.Skip(Math.Max(0, batch.Count - _overlapK)).ToList();

            EagerPromotionCount++;
        }
    }

    /// <summary>
    /// Drop non-eager cached chunks at <paramref name="level"/> that overlap the eager span
    /// [<paramref name="eagerStart"/>, <paramref name="eagerEnd"/>). Eager chunks are kept.
    /// </summary>
    private void EvictStaleTransients(int level, int eagerStart, int eagerEnd)
    {
        List<(int, int, int)>? toRemove = null;
        foreach (var kv in _cache)
        {
            if (kv.Value.IsEager) continue;
            if (kv.Value.Level != level) continue;
            // Half-open ranges overlap when each starts before the other ends. For example, [2,6)
            // and [6,9) do not overlap.
            if (kv.Key.LeafStart < eagerEnd && kv.Key.LeafEnd > eagerStart)
            {
                toRemove ??= new List<(int, int, int)>();
                toRemove.Add(kv.Key);
            }
        }
        if (toRemove != null) foreach (var k in toRemove) _cache.Remove(k);
    }

    /// <summary>
    /// Pick the shortest prefix of <paramref name="nodes"/> whose token mass reaches the threshold.
    /// Returns the count taken, or 0 if the whole list stays below the threshold.
    /// </summary>
    private int TakeUpToThreshold(IReadOnlyList<Node> nodes)
    {
        long mass = 0;
        for (var i = 0; i < nodes.Count; i++)
        {
            mass += nodes[i].Tokens;
            // For example, with threshold 10 and tokens 4, 3, 5, the mass reaches 12 at the third
            // node, so 3 is returned.
            if (mass >= _compactThreshold) return i + 1;
        }
        return 0;
    }

    private async Task<Node> BuildChunkAsync(
        int level,
        IReadOnlyList<Node> contextChildren,
        IReadOnlyList<Node> children,
        int leafStart,
        int leafEnd,
        bool isEager,
        CancellationToken ct)
    {
        var chunkKey = (leafStart, leafEnd, level);
        // A cache hit makes no summarize call and leaves the call counters unchanged.
        if (_cache.TryGetValue(chunkKey, out var cached))
        {
            // The cached level is used, not the level argument; the key already includes the
            // level, so they match.
            return new Node(cached.Level, leafStart, leafEnd, cached.Text, cached.Tokens);
        }

        var contextInputs = contextChildren.Select(c => c.Text).ToList();
        var mainInputs = children.Select(c => c.Text).ToList();
        var text = await _summarize(contextInputs, mainInputs, level, ct);
        var tokens = await _tokenCount(text, ct);
        _llmCallCount++;
        while (_llmCallsPerLevel.Count <= level) _llmCallsPerLevel.Add(0);
        _llmCallsPerLevel[level]++;
        _cache[chunkKey] = new CachedChunk(level, text, tokens, isEager);
        return new Node(level, leafStart, leafEnd, text, tokens);
    }

    /// <summary>
    /// Nothing here awaits, so the result is already completed; the Task shape matches
    /// RenderFlattenedAsync.
    /// </summary>
    public Task<IReadOnlyList<string>> RenderAsync(int budget, CancellationToken ct)
    {
        var selected = BuildGreedyCoverage();

        long total = 0;
        foreach (var n in selected) total += n.Tokens;
        var start = 0;
        // Whole nodes are dropped from the front, oldest first, until the rest fit. If even the
        // last node exceeds the budget, the result is empty.
        while (total > budget && start < selected.Count)
        {
            total -= selected[start].Tokens;
            start++;
        }

        var output = new List<string>(selected.Count - start);
        for (var i = start; i < selected.Count; i++) output.Add(selected[i].Text);

        return Task.FromResult<IReadOnlyList<string>>(output);
    }

    /// <summary>
    /// Walk the leaf timeline left-to-right. At each leaf, pick the highest-level cached chunk
    /// whose range starts at that leaf (the longest one on a tie). If none, take the leaf itself
    /// and advance by 1.
    /// </summary>
    private List<Node> BuildGreedyCoverage()
    {
        var byStart = new Dictionary<int, List<((int LeafStart, int LeafEnd, int Level) Key, CachedChunk Chunk)>>();
        foreach (var kv in _cache)
        {
            if (!byStart.TryGetValue(kv.Key.LeafStart, out var list))
                byStart[kv.Key.LeafStart] = list = new();
            list.Add((kv.Key, kv.Value));
        }

        var nodes = new List<Node>();
        var i = 0;
        while (i < _leafText.Count)
        {
            var bestLevel = 0;
            var bestEnd = i + 1;
            var bestText = _leafText[i];
            var bestTokens = _leafTokens[i];
            if (byStart.TryGetValue(i, out var candidates))
            {
                foreach (var (key, chunk) in candidates)
                {
                    // Only chunks ending within the current leaf count are used, so coverage never
                    // runs past the last leaf.
                    if (key.LeafEnd <= _leafText.Count
                        && (chunk.Level > bestLevel
                            || (chunk.Level == bestLevel && key.LeafEnd > bestEnd)))
                    {
                        bestLevel = chunk.Level;
                        bestEnd = key.LeafEnd;
                        bestText = chunk.Text;
                        bestTokens = chunk.Tokens;
                    }
                }
            }
            nodes.Add(new Node(bestLevel, i, bestEnd, bestText, bestTokens));
            // The next pick starts where the chosen chunk ends, so the picked nodes never overlap
            // and together cover every leaf once.
            i = bestEnd;
        }
        return nodes;
    }

    public async Task<IReadOnlyList<string>> RenderFlattenedAsync(int budget, CancellationToken ct)
    {
        // The two extra depths let this build summaries above the highest cached level when the
        // cached levels still exceed the budget.
        var maxDepth = ComputeMaxAvailableDepth() + 2;
        List<Node>? lastCoverage = null;
        for (var d = 0; d <= maxDepth; d++)
        {
            var coverage = await CoverAtDepthAsync(d, ct);
            // A null coverage means a lower depth could not be covered; that depth is skipped and
            // the search goes on.
            if (coverage is null) continue;
            lastCoverage = coverage;

            long tokens = 0;
            foreach (var n in coverage) tokens += n.Tokens;
            if (tokens <= budget) return coverage.Select(c => c.Text).ToList();
        }

        // If no depth fits the budget, the coarsest coverage built is returned even though it is
        // over budget. With no leaves, the result is empty.
        return (lastCoverage ?? new List<Node>()).Select(c => c.Text).ToList();
    }

    private int ComputeMaxAvailableDepth()
    {
        var depth = 0;
        foreach (var chunk in _cache.Values)
            if (chunk.Level > depth) depth = chunk.Level;
        return depth;
    }

    private async Task<List<Node>?> CoverAtDepthAsync(int depth, CancellationToken ct)
    {
        if (depth == 0)
        {
            var leaves = new List<Node>(_leafText.Count);
            for (var i = 0; i < _leafText.Count; i++)
                leaves.Add(new Node(0, i, i + 1, _leafText[i], _leafTokens[i]));
            return leaves;
        }

        var result = new List<Node>();
        var idx = 0;
        while (idx < _leafText.Count)
        {
            // -1 lets any chunk starting at idx win the first comparison; after that, the longest
            // chunk at this depth wins.
            var pickEnd = -1;
            CachedChunk? pickChunk = null;
            foreach (var kv in _cache)
            {
                if (kv.Key.LeafStart == idx
                    && kv.Value.Level == depth
                    && kv.Key.LeafEnd <= _leafText.Count
                    && kv.Key.LeafEnd > pickEnd)
                {
                    pickEnd = kv.Key.LeafEnd;
                    pickChunk = kv.Value;
                }
            }

            if (pickChunk is not null)
            {
                result.Add(new Node(depth, idx, pickEnd, pickChunk.Text, pickChunk.Tokens));
                idx = pickEnd;
                continue;
            }

            // This recomputes the full lower coverage for every hole, which may itself build and
            // cache chunks at lower depths.
            var lower = await CoverAtDepthAsync(depth - 1, ct);
            if (lower is null) return null;

            // The hole takes every lower node from idx to the end, so the filled chunk spans from
            // idx through the last leaf.
            var holeNodes = lower.Where(c => c.LeafStart >= idx).ToList();
            // No lower node starts at or after idx, so the walk ends with the coverage built so
            // far.
            if (holeNodes.Count == 0) break;
            var holeStart = holeNodes[0].LeafStart;
            var holeEnd = holeNodes[^1].LeafEnd;
            // Hole fills get no context and are non-eager, so the next eager promotion at this
            // level can evict them.
            var filled = await BuildChunkAsync(depth, Array.Empty<Node>(), holeNodes, holeStart, holeEnd, isEager: false, ct);
            result.Add(filled);
            idx = holeEnd;
        }

        return result;
    }

    public Stats GetStats()
    {
        var chunksPerLevel = new List<int>();
        foreach (var chunk in _cache.Values)
        {
            while (chunksPerLevel.Count <= chunk.Level) chunksPerLevel.Add(0);
            // The list grows to the highest level seen; levels with no chunks show as 0.
            chunksPerLevel[chunk.Level]++;
        }
        return new Stats(
            LeafCount: _leafText.Count,
            RawTokens: RawTokens,
            CachedChunks: _cache.Count,
            ChunksPerLevel: chunksPerLevel,
            LlmCalls: _llmCallCount,
            LlmCallsPerLevel: _llmCallsPerLevel.ToList());
    }

    public DebugTree GetDebugTree()
    {
        var leaves = new List<DebugChunk>(_leafText.Count);
        for (var i = 0; i < _leafText.Count; i++)
            leaves.Add(new DebugChunk(i, i + 1, _leafTokens[i], IsEager: true, Text: _leafText[i]));

        var byLevel = new Dictionary<int, List<DebugChunk>>();
        foreach (var kv in _cache)
        {
            if (!byLevel.TryGetValue(kv.Value.Level, out var list))
                byLevel[kv.Value.Level] = list = new List<DebugChunk>();
            list.Add(new DebugChunk(kv.Key.LeafStart, kv.Key.LeafEnd, kv.Value.Tokens, kv.Value.IsEager, kv.Value.Text));
        }
        var levels = byLevel
            .OrderBy(kv => kv.Key)
            .Select(kv => new DebugLevel(kv.Key, kv.Value.OrderBy(c => c.LeafStart).ThenBy(c => c.LeafEnd).ToList()))
            .ToList();

        return new DebugTree(
            LeafCount: _leafText.Count,
            RawTokens: RawTokens,
            Leaves: leaves,
            Levels: levels);
    }

    public string FormatStats(string label)
    {
        var stats = GetStats();
        static string FormatPerLevel(IReadOnlyList<int> counts)
        {
            // Index 0 is left out; chunk levels start at 1, so slot 0 only pads the list.
            if (counts.Count <= 1) return "[]";
            var parts = new List<string>(counts.Count - 1);
            for (var i = 1; i < counts.Count; i++)
                parts.Add($"L{i}={counts[i]}");
            return "[" + string.Join(", ", parts) + "]";
        }
        return $"{label}: leaves={stats.LeafCount}, rawTokens={stats.RawTokens}, chunks={stats.CachedChunks} {FormatPerLevel(stats.ChunksPerLevel)}, llmCalls={stats.LlmCalls} {FormatPerLevel(stats.LlmCallsPerLevel)}";
    }

    private record CachedChunk(int Level, string Text, int Tokens, bool IsEager);

    private record Node(int Level, int LeafStart, int LeafEnd, string Text, int Tokens);

    public record Stats(
        int LeafCount,
        int RawTokens,
        int CachedChunks,
        IReadOnlyList<int> ChunksPerLevel,
        int LlmCalls,
        IReadOnlyList<int> LlmCallsPerLevel);

    public record DebugChunk(int LeafStart, int LeafEnd, int Tokens, bool IsEager, string Text);

    public record DebugLevel(int Level, IReadOnlyList<DebugChunk> Chunks);

    public record DebugTree(
        int LeafCount,
        int RawTokens,
        IReadOnlyList<DebugChunk> Leaves,
        IReadOnlyList<DebugLevel> Levels);
}
