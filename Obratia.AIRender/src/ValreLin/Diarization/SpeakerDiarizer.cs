using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using Serilog;
using Obratia.Llm;

namespace ValreLin.Diarization;

public sealed partial class SpeakerDiarizer : IDisposable
{
    private const int SampleRate = 16000;
    private const double VbxAhcThreshold = 0.65;
    private const double VbxFa = 0.07;
    private const double VbxFbExp = 0.3;

    private readonly TrimmableStream _f32WavStream;
    private readonly DiarizationTimeline _timeline;
    private readonly string _segModel;
    private readonly string _embModel;
    private readonly DiarizationModels.EmbedderPreset _embPreset;
    private readonly WeSpeakerFrontend _embFrontend;
    private readonly int _threads;
    private readonly string _segProvider, _embProvider;
    private readonly EmbedBucketing _embBucketing;
    private readonly double _embGraphSeconds;
    private readonly int _gpuDevice;
    private readonly string? _innerEmbModel;
    private readonly double _innerEmbedMaxSeconds;
    private readonly int _innerEmbedStride;
    private readonly int _calibrationMaxPairs;
    private readonly double _chunkSeconds;
    private readonly double _chunkContextSeconds;
    private readonly float _clusterThreshold;
    private readonly double _linkThreshold;
    private readonly double _minSpeechForLink;
    private readonly double _borrowThreshold;
    private readonly int _centerWindows;
    private readonly double _maxEmbedSeconds;
    private readonly float _overlapBias;
    private readonly float _windowShiftRatio;
    private readonly int _segBatchWindows;
    private readonly int _embedWorkers;
    private readonly float _minDurationOn;
    private readonly float _minDurationOff;
    private readonly bool _embedSoloOnly;
    private readonly double _embedSplitGap;
    private readonly double _embedSplitDisagree;
    private readonly double _embedSplitAccept;
    private readonly string? _dumpPath;
    private StreamWriter? _dump;
    private readonly bool _globalRecluster;
    private readonly bool _rawTimeline;
    private readonly double _rawMinLabelShare;
    private readonly double _foldGateMinShare;
    private readonly bool _calibratedRelink;
    private readonly double _calibrationFrac;
    private readonly double _calibrationMin;
    private readonly double _calibrationMax;
    private readonly int _calibrationMinPairs;
    private readonly bool _calibrationRequireFewer;
    private long _calibrationEligible;
    private sealed record ReclusterRow(float[] Emb, double Norm, List<(double Start, double End)> Spans);
    private static readonly double[] ReclusterGrid = { 0.06, 0.08, 0.10, 0.12, 0.15 };
    private readonly List<ReclusterRow> _reclusterRows = new();
    private readonly List<double> _sameCos = new();
    private readonly List<long> _sameCosRow = new();
    private long _calibrationStride = 1;

    private PyannoteSpeakerDiarization? _sd;
    private ISpeakerEmbedder? _ext;
    private ISpeakerEmbedder? _injectedEmbedder;
    private readonly bool _embedderRouted;
    private long _cursorBytes;
    private readonly CentroidBank _bank;
    private readonly List<SpeakerProfile>? _seedProfiles;
    private readonly double _seedSeconds;
    private readonly double _minLabelShare;
    private readonly double _minLabelMedianShare;
    private readonly int _minLabelMedianCount;
    private readonly double _foldMinSim;
    private readonly double _foldMinSimLive;
    private readonly double _foldMinSimRatio;
    private readonly double _foldGateMinSeconds;
    private int _lastShown = -1, _suppressed, _redecided;

    /// <summary>Known-same pairs collected so far - the calibration's sample size.</summary>
    public int CalibrationPairs => _sameCos.Count;
    /// <summary>Median similarity of the known-same pairs.</summary>
    public double CalibrationMedian { get; private set; }
    /// <summary>The re-link gate the calibration produced.</summary>
    public double CalibrationLink { get; private set; }
    /// <summary>Time spent collecting calibration pairs.</summary>
    public double CalibrationSeconds { get; private set; }
    /// <summary>Spans that changed label under the calibrated link.</summary>
    public int RelinkedSpans { get; private set; }
    public int ChunkCount { get; private set; }
    public double DiarSeconds { get; private set; }
    public double EmbedSeconds { get; private set; }
    public double AudioSeconds { get; private set; }
    public double MaxChunkSeconds { get; private set; }
    public double SegSeconds => _sd?.SegmentationSeconds ?? 0;
    public int SegWindows => _sd?.SegmentationWindows ?? 0;
    // Process-level accumulators - sampled by the caller exactly like the others.
    public double InnerEmbedSeconds => _sd?.EmbeddingSeconds ?? 0;
    public int InnerEmbedCalls => _sd?.EmbeddingCalls ?? 0;
    public double PostprocessSeconds => _sd?.PostprocessSeconds ?? 0;
    public double EmbedFrontendSeconds => _ext?.FrontendSeconds ?? 0;
    public double EmbedInferenceSeconds => _ext?.InferenceSeconds ?? 0;
    public long EmbedTotalCalls => _ext?.ComputeCalls ?? 0;
    public int ContextWaits { get; private set; }
    public double ContextWaitSeconds { get; private set; }
    public int BankIds => _bank.Count;
    public int LinkedSpeakers => _bank.LinkedCount;
    public bool Faulted { get; private set; }
    public long CursorBytes => Interlocked.Read(ref _cursorBytes);

    /// <summary>Number of saved identities seeded into the bank.</summary>
    public int SeededProfiles => _bank.SeedCount;
    /// <summary>Online assignments the similarity gate blocked.</summary>
    public int GateBlockedLive { get; private set; }
    /// <summary>End-of-show fold merges the similarity gate blocked.</summary>
    public int GateBlockedFold { get; private set; }
    public double FoldGateRatio => _foldMinSimRatio;
    /// <summary>Speech below this many seconds is never held back by the fold's similarity gate.</summary>
    public double FoldGateMinSeconds => _foldGateMinSeconds;
    public int SuppressedRows => _suppressed;
    public int RedecidedParts => _redecided;
    public string EmbedderName => _embPreset.Name;
    public string EmbeddingModelPath => _embModel;

    public double LinkThreshold => _linkThreshold;

    /// <summary>
    /// Estimated CUDA memory budget of the diarizer, from the configured providers.
    /// The inner clustering embedder is added only when it differs from the outer one.
    /// </summary>
    public static int EstimateCudaMiB(DiarizerConfiguration c, bool embedderRouted = false)
    {
        // A positive configured budget overrides the estimate entirely.
        if (c.diarizerGpuMiB is int budget and > 0)
            return budget;
        string segProvider = c.diarizerSegProvider ?? c.diarizerProvider ?? "cpu";
        string embProvider = c.diarizerEmbProvider ?? c.diarizerProvider ?? "cpu";
        int total = 0;
        // An embedder routed elsewhere carries its own budget.
        if (IsCuda(embProvider) && !embedderRouted)
        {
            var preset = DiarizationModels.DefaultPreset(c.diarizerEmbedder,
                                                          c.diarizerEmbModel, embProvider);
            bool isBig = preset == DiarizationModels.ReDimNet2 || c.diarizerEmbModel is not null;
            bool graph = (c.diarizerEmbGraphSeconds ?? 4) > 0
                && !string.Equals(c.diarizerEmbBucketSeconds?.Trim(), "off",
                                  StringComparison.OrdinalIgnoreCase);
            var info = isBig ? OnnxModelCatalog.ReDimNet2 : OnnxModelCatalog.WeSpeaker;
            // The fixed-length graph is counted only for the larger model.
            total += GpuManager.ComputeOnnxPeakMiB(info, graph && isBig);
            // A different inner clustering embedder loads a second graph.
            string? inner = c.diarizerInnerEmbedder;
            if (inner is { Length: > 0 }
                && DiarizationModels.Preset(inner) != preset)
                total += 512;
        }
        // Segmentation's own CUDA context and activations.
        if (IsCuda(segProvider)) total += 1536;
        return total;
    }

    private static bool IsCuda(string provider) =>
        string.Equals(provider, "cuda", StringComparison.OrdinalIgnoreCase);

    public SpeakerDiarizer(DiarizerConfiguration configuration, TrimmableStream f32WavStream,
                           DiarizationTimeline timeline, ISpeakerEmbedder? embedder = null)
    {
        _f32WavStream = f32WavStream;
        _timeline = timeline;
        _injectedEmbedder = embedder;
        _embedderRouted = embedder is RouterV2OnnxEmbedder;
        string? modelPath = configuration.diarizerModelPath;
        _segModel = configuration.diarizerSegModel
            ?? (modelPath is null ? DiarizationModels.SegmentationModel
                                  : Path.Combine(modelPath, "dia_seg.onnx"));
        // Embedder preset, resolved from the named embedder, an explicit model and the provider.
        _embPreset = DiarizationModels.DefaultPreset(configuration.diarizerEmbedder,
                         configuration.diarizerEmbModel, configuration.diarizerEmbProvider ?? configuration.diarizerProvider ?? "cpu");
        _embModel = configuration.diarizerEmbModel
            ?? (modelPath is null ? DiarizationModels.EmbeddingModelFor(_embPreset)
                                  : Path.Combine(modelPath, _embPreset.FileName));
        _embFrontend = string.Equals(configuration.diarizerEmbFrontend, "sherpa",
                                  StringComparison.OrdinalIgnoreCase)
            ? WeSpeakerFrontend.SherpaCompat : WeSpeakerFrontend.Reference;
        _threads = configuration.diarizerThreads ?? 4;
        _segProvider = configuration.diarizerSegProvider ?? configuration.diarizerProvider ?? "cpu";
        _embProvider = configuration.diarizerEmbProvider ?? configuration.diarizerProvider ?? "cpu";
        _embBucketing = EmbedBucketing.Resolve(
            _embProvider,
            configuration.diarizerEmbBucketSeconds,
            configuration.diarizerEmbBucketFill);
        // Negative device numbers are clamped to device 0.
        _gpuDevice = Math.Max(0, configuration.diarizerGpuDevice ?? 0);
        _embGraphSeconds = Math.Max(0, configuration.diarizerEmbGraphSeconds
            // Cuda and coreml default to a fixed-length embedding graph.
            ?? (string.Equals(_embProvider, "cuda", StringComparison.OrdinalIgnoreCase)
                || string.Equals(_embProvider, "coreml", StringComparison.OrdinalIgnoreCase) ? 4 : 0));
        // Inner clustering embedder: from the configured directory if one is given, else the default location.
        _innerEmbModel = configuration.diarizerInnerEmbedder is { Length: > 0 } inner
            ? (configuration.diarizerModelPath is { } dir
                ? Path.Combine(dir, DiarizationModels.Preset(inner).FileName)
                : DiarizationModels.EmbeddingModelFor(DiarizationModels.Preset(inner)))
            : null;
        _innerEmbedMaxSeconds = Math.Max(0, configuration.diarizerInnerEmbedMaxSeconds
                                            ?? _embPreset.InnerEmbedMaxSeconds);
        _innerEmbedStride = Math.Max(1, configuration.diarizerInnerEmbedStride ?? 1);
        bool bucketedOnCoreml = string.Equals(_embProvider, "coreml",
                                              StringComparison.OrdinalIgnoreCase)
            && _embGraphSeconds > 0 && _embBucketing.Enabled;
        // ReDimNet2 off cuda (and not bucketed on coreml) is warned about: it is far slower there.
        if (_embPreset == DiarizationModels.ReDimNet2 && configuration.diarizerEmbModel is null
            && !bucketedOnCoreml
            && !string.Equals(_embProvider, "cuda", StringComparison.OrdinalIgnoreCase))
            Log.Warning("diarizerEmbedder redimnet2 on {provider}: expect several times the "
                        + "embedding cost of the default embedder; it was measured for cuda",
                        _embProvider);
        _chunkSeconds = configuration.diarizerChunkSeconds ?? 30;
        _chunkContextSeconds = Math.Max(0, configuration.diarizerChunkContextSeconds ?? 5);
        _clusterThreshold = (float)(configuration.diarizerClusterThreshold ?? 0.6);
        _linkThreshold = configuration.diarizerLinkThreshold ?? _embPreset.LinkThreshold;
        _minSpeechForLink = configuration.diarizerMinSpeechForLink ?? 0.8;
        _borrowThreshold = configuration.diarizerBorrowThreshold ?? -1;
        _maxEmbedSeconds = configuration.diarizerMaxEmbedSeconds ?? 10;
        _overlapBias = (float)(configuration.diarizerOverlapBias ?? 0.5);
        _windowShiftRatio = (float)(configuration.diarizerWindowShiftRatio ?? 0.1);
        _segBatchWindows = Math.Max(1, configuration.diarizerSegBatch ?? 32);
        _embedWorkers = Math.Max(1, configuration.diarizerEmbedWorkers ?? 4);
        _minDurationOn = (float)(configuration.diarizerMinDurationOn ?? 0.3);
        _minDurationOff = (float)(configuration.diarizerMinDurationOff ?? 0.5);
        _embedSoloOnly = configuration.diarizerEmbedSoloOnly ?? false;
        _globalRecluster = configuration.diarizerGlobalRecluster ?? false;
        _calibratedRelink = configuration.diarizerCalibratedRelink ?? true;
        _calibrationFrac = configuration.diarizerCalibrationFrac ?? 1.2;
        _calibrationMin = configuration.diarizerCalibrationMin ?? 0.25;
        _calibrationMax = configuration.diarizerCalibrationMax ?? _linkThreshold;
        _calibrationMinPairs = Math.Max(1, configuration.diarizerCalibrationMinPairs ?? 8);
        // The cap is rounded up to an even number and to at least twice the minimum pair count, so
        // halving at capacity never leaves fewer pairs than the calibration needs; for example a
        // cap of 9 with a minimum of 8 becomes max(16, 10) = 16.
        _calibrationMaxPairs = configuration.diarizerCalibrationMaxPairs is { } max and > 0
            ? Math.Max(2 * _calibrationMinPairs, max + (max & 1))
            : 0;
        _rawTimeline = configuration.diarizerRawTimeline ?? false;
        _rawMinLabelShare = Math.Max(0, configuration.diarizerRawMinLabelShare ?? 0.03);
        _foldGateMinShare = Math.Max(0, configuration.diarizerFoldGateMinShare ?? 0.005);
        _calibrationRequireFewer = configuration.diarizerCalibrationRequireFewer ?? true;
        _embedSplitGap = Math.Max(0, configuration.diarizerEmbedSplitGapSeconds ?? 0.5);
        _embedSplitDisagree = configuration.diarizerEmbedSplitDisagreeCosine ?? 0.5;
        _embedSplitAccept = configuration.diarizerEmbedSplitAcceptCosine ?? 0.4;
        _dumpPath = configuration.diarizerDumpPath;
        _centerWindows = configuration.diarizerCenterWindows ?? 0;
        _minLabelShare = Math.Max(0, configuration.diarizerMinLabelShare ?? 0.02);
        _minLabelMedianShare = Math.Max(0, configuration.diarizerMinLabelMedianShare ?? 0.10);
        _minLabelMedianCount = Math.Max(0, configuration.diarizerMinLabelMedianCount ?? 5);
        double fmh = configuration.diarizerFoldMinSimilarity ?? 0;
        // Zero or negative disables the gate: negative infinity lets every cosine pass.
        _foldMinSim = fmh > 0 ? fmh : double.NegativeInfinity;
        // The live gate defaults to the fold gate's configured value.
        double fml = configuration.diarizerFoldMinSimilarityLive ?? fmh;
        _foldMinSimLive = fml > 0 ? fml : double.NegativeInfinity;
        _foldMinSimRatio = Math.Max(0, configuration.diarizerFoldMinSimilarityRatio ?? 0.45);
        _foldGateMinSeconds = Math.Max(0, configuration.diarizerFoldGateMinSeconds ?? 2.0);
        _bank = new CentroidBank(_linkThreshold, _centerWindows);
        _seedProfiles = (configuration.diarizerProfileSeed ?? false)
                        ? configuration.diarizerSpeakerProfiles
                        : null;
        _seedSeconds = Math.Max(0, configuration.diarizerProfileSeedSeconds ?? 30);
    }

    private void SeedBank()
    {
        if (_seedProfiles is not { Count: > 0 } || _ext is null) return;
        // Seeded voiceprints are uncentred, so they cannot be compared in a centred space.
        if (_centerWindows != 0)
        {
            Log.Information("profile seed: skipped — diarizerCenterWindows is {n}; a centred space is this recording's alone", _centerWindows);
            return;
        }
        // Only voiceprints from this recording's embedding space are seeded.
        List<SpeakerProfile> seedable = SpeakerGallery.ForSpace(_seedProfiles, _embPreset.Name,
                                                                 _ext.Dim, SpeakerGallery.ModelHash(_embModel));
        foreach (SpeakerProfile p in seedable)
        {
            // speechSeconds-weighted sum of the profile's voiceprints.
            var sum = new float[_ext.Dim];
            foreach (var vp in p.voiceprints)
                for (int i = 0; i < sum.Length; i++)
                    sum[i] += (float)(vp.vector[i] * Math.Max(vp.speechSeconds, 1e-3));
            _bank.Seed(sum, _seedSeconds);
        }
        Log.Information("profile seed: {n} bank id(s) seeded in {embedder} space, prior {prior:F0}s each: {names}",
            seedable.Count, _embPreset.Name, _seedSeconds,
            string.Join(", ", seedable.Select(p => p.name)));
    }

    /// <summary>Current inventory fold, for a caller labelling words outside a derived span.</summary>
    public IReadOnlyDictionary<int, int> FinalLabelFold() => FinalLabelFold(_rawTimeline);

    /// <param name="onRaw">True counts and folds the bank's own ids; False the shown ones.</param>
    public IReadOnlyDictionary<int, int> FinalLabelFold(bool onRaw)
    {
        var spans = _timeline.Snapshot();
        var seconds = new Dictionary<int, double>();
        foreach (var s in spans)
        {
            double d = s.End - s.Start;
            if (d > 0) { int key = onRaw ? s.RawId : s.Speaker; seconds[key] = seconds.GetValueOrDefault(key) + d; }
        }
        // The drain floor may be raised to a fraction of the measured known-same median.
        double drainFloor = _foldMinSim;
        // The ratio raises the floor only once enough known-same pairs exist to trust their
        // median; with fewer, the configured floor, possibly negative infinity, stands.
        if (_foldMinSimRatio > 0 && _sameCos.Count >= _calibrationMinPairs)
        {
            var ss = _sameCos.ToArray(); Array.Sort(ss);
            int m = ss.Length / 2;
            double same = ss.Length % 2 == 1 ? ss[m] : 0.5 * (ss[m - 1] + ss[m]);
            // Example: ratio 0.45 over a known-same median of 0.60 gives a floor of 0.27, used
            // unless the configured floor is higher.
            drainFloor = Math.Max(drainFloor, _foldMinSimRatio * same);
            Log.Information("fold gate ratio {r:F2}: known-same median {med:F3} over {n} pair(s) -> drain floor {floor:F3}",
                _foldMinSimRatio, same, ss.Length, drainFloor);
        }
        // On raw ids the gate's minimum seconds scales with the program's total speech.
        double drainGate = onRaw
            ? GateSeconds(_foldGateMinSeconds, _foldGateMinShare, seconds.Values.Sum()) : _foldGateMinSeconds;
        double label = onRaw ? _rawMinLabelShare : _minLabelShare;
        var fold = _bank.FinalFold(label, seconds, _minLabelMedianShare, _minLabelMedianCount, drainFloor, drainGate);
        GateBlockedFold = _bank.Blocked;
        if (!double.IsNegativeInfinity(_foldMinSim)
            || !double.IsNegativeInfinity(_foldMinSimLive)
            || _foldMinSimRatio > 0)
            Log.Information("fold gate live {live:F2} / drain {drain:F3} (min {secs:F1}s): blocked {nlive} live + {ndrain} drain fold(s)",
                _foldMinSimLive, drainFloor, drainGate, GateBlockedLive, GateBlockedFold);
        // Orphan ids have no centroid, so FinalFold never folds them; they are attached to a
        // neighbour in time afterwards, and only when the share rule is on.
        if (label > 0) FoldOrphans(spans, seconds, fold, onRaw);
        if (onRaw)
            Log.Information("raw-id drain: share {share} (shown rule uses {shownShare}), gate {gate:F1}s = max({baseSecs:F1}, {sh} x {speech:F0}s speech); " +
                "{ids} raw id(s) with speech, {folded} folded",
                label, _minLabelShare, drainGate, _foldGateMinSeconds, _foldGateMinShare,
                seconds.Values.Sum(), seconds.Count, fold.Count);
        return fold;
    }

    /// <summary>
    /// The per-span final labels: the fold, then the optional calibrated re-link and global recluster.
    /// </summary>
    public IReadOnlyList<FinalSpan> FinalSpanLabels()
    {
        var spans = _timeline.Snapshot();
        var folded = _rawTimeline ? RawFoldSpans(spans) : ShownFoldSpans(spans);
        if (_calibratedRelink && _reclusterRows.Count >= 2)
        {
            try { folded = CalibratedRelink(folded); }
            catch (Exception ex)
            {
                Log.Warning(ex, "calibrated relink skipped: {message}", ex.Message);
            }
        }
        if (_globalRecluster && _reclusterRows.Count >= 2)
        {
            try { return Recluster(folded); }
            catch (Exception ex) // A richer re-derivation must never cost a finished cut's labels.
            {
                Log.Warning(ex, "global recluster skipped: {message}", ex.Message);
            }
        }
        return folded;
    }

    private List<FinalSpan> ShownFoldSpans(List<DiarizationTimeline.Span> spans)
    {
        var folded = FinalLabelFold(onRaw: false);
        var output = new List<FinalSpan>(spans.Count);
        foreach (var s in spans)
            output.Add(new FinalSpan(s.Start, s.End, s.Speaker,
                folded.TryGetValue(s.Speaker, out var f) ? f : s.Speaker));
        return output;
    }

    private List<FinalSpan> RawFoldSpans(List<DiarizationTimeline.Span> spans)
    {
        var output = NameRawClusters(spans, FinalLabelFold(onRaw: true), _bank.Count + 1, out int moved);
        Log.Information("raw-id drain: {clusters} cluster(s) named over {shown} shown id(s), {moved} of {total} span(s) moved",
            output.Select(s => s.Final).Distinct().Count(), spans.Select(s => s.Speaker).Distinct().Count(), moved, spans.Count);
        return output;
    }

    /// <summary>
    /// Labels the fold's clusters from the shown assignment. Each shown id names the one
    /// cluster holding most of its speech, largest first; a cluster no shown id names
    /// takes a fresh number.
    /// </summary>
    internal static List<FinalSpan> NameRawClusters(IReadOnlyList<DiarizationTimeline.Span> spans,
        IReadOnlyDictionary<int, int> fold, int nextId, out int moved)
    {
        int Cluster(DiarizationTimeline.Span s) => fold.TryGetValue(s.RawId, out int c) ? c : s.RawId;
        var claim = new Dictionary<(int Cluster, int Shown), double>();
        foreach (var s in spans)
        {
            double d = s.End - s.Start;
            // Zero or negative length spans carry no claim, though they are still labelled in the
            // loop below.
            if (d <= 0) continue;
            var key = (Cluster(s), s.Speaker);
            claim[key] = claim.GetValueOrDefault(key) + d;
        }
        var name = new Dictionary<int, int>();
        var taken = new HashSet<int>();
        // Claims are taken largest first with ties broken by cluster then shown id, so the naming
        // does not depend on dictionary order; each cluster and each shown id is used at most
        // once.
        foreach (var kv in claim.OrderByDescending(kv => kv.Value).ThenBy(kv => kv.Key.Cluster).ThenBy(kv => kv.Key.Shown))
            if (!name.ContainsKey(kv.Key.Cluster) && taken.Add(kv.Key.Shown))
                name[kv.Key.Cluster] = kv.Key.Shown; // held by the shown id that sounds most like it
        foreach (var s in spans)
            if (!name.ContainsKey(Cluster(s))) // a cluster no shown id names: nothing else to call it
                name[Cluster(s)] = nextId++;
        moved = 0;
        var output = new List<FinalSpan>(spans.Count);
        foreach (var s in spans)
        {
            int f = name[Cluster(s)];
            if (f != s.Speaker) moved++;
            output.Add(new FinalSpan(s.Start, s.End, s.Speaker, f));
        }
        return output;
    }

    /// <summary>
    /// The drain's admission floor: the constant, or the share of total speech when that is larger.
    /// </summary>
    internal static double GateSeconds(double constSeconds, double share, double totalSpeech)
    {
        // share 0 is "share off".
        return share > 0 ? Math.Max(constSeconds, share * totalSpeech) : constSeconds;
    }

    // One global VBx recluster over all retained rows, picking the grid point whose
    // speaker count is closest to the fold's.
    private IReadOnlyList<FinalSpan> Recluster(List<FinalSpan> folded)
    {
        var plda = VbxPlda.Load(DiarizationModels.VbxPldaAsset);
        var rows = _reclusterRows.Select(r => r.Emb).ToList();
        var norms = _reclusterRows.Select(r => r.Norm).ToList();
        // AHC initialisation, then VB clustering.
        int[] init = Vbx.AhcInit(rows, VbxAhcThreshold);
        double[,] y = plda.Transform(rows, norms);
        double[] phi = plda.Phi.ToArray();
        // The scale factor grows with row count; at 100 rows it is 1, and at 800 rows it is 8^0.3,
        // about 1.87.
        double fb = Math.Pow(_reclusterRows.Count / 100.0, VbxFbExp);
        // The target is the fold's distinct final labels, so the recluster tries to keep the
        // speaker count the fold arrived at.
        int target = folded.Select(s => s.Final).Distinct().Count();
        int[]? labels = null;
        double chosen = 0;
        foreach (double k in ReclusterGrid)
        {
            var grid = ApplyLabelFloors(Vbx.Cluster(init, y, phi, VbxFa, k * fb));
            int distinct = grid.Distinct().Count();
            // A later grid point replaces the current choice only when strictly closer to the
            // target count, so on ties the smaller k wins.
            if (labels is null || Math.Abs(distinct - target) < Math.Abs(labels.Distinct().Count() - target))
            { labels = grid; chosen = k; }
            if (distinct == target) break; // Stop at the first exact match.
        }
        if (labels is null) return folded;
        var output = ApplyRowLabels(folded, labels, out int moved, out int labelCount);
        Log.Information("diarization global recluster: {rows} rows, c {c}, {before} -> {after} speaker(s) (bank emitted {target}), {moved} of {total} span(s) moved",
            _reclusterRows.Count, chosen, target, labelCount, target, moved, folded.Count);
        return output;
    }

    // Map row labels back to spans, naming each label after the folded speaker holding most of its speech.
    private List<FinalSpan> ApplyRowLabels(List<FinalSpan> folded, int[] rowLabel,
                                           out int moved, out int labels)
    {
        // The index is built over a fresh timeline snapshot, so it lines up with folded only while
        // folded was built from a snapshot of the same spans in the same order.
        var spanRow = BuildSpanRowIndex();
        // Speech seconds per (row label, folded speaker).
        var mass = new Dictionary<(int Label, int Speaker), double>();
        for (int i = 0; i < folded.Count; i++)
            if (spanRow.TryGetValue(i, out int row))
            {
                var key = (rowLabel[row], folded[i].Final);
                mass[key] = mass.GetValueOrDefault(key) + (folded[i].End - folded[i].Start);
            }
        var label2speaker = new Dictionary<int, int>();
        var usedSpeaker = new HashSet<int>();
        // The largest mass names its label first; each speaker names at most one label.
        foreach (var kv in mass.OrderByDescending(kv => kv.Value))
        {
            var (y, s) = kv.Key;
            // Processing mass largest first and marking each speaker used means a speaker who
            // spoke under two labels names only the one with more of its speech; the other gets a
            // fresh number below.
            if (!label2speaker.ContainsKey(y) && usedSpeaker.Add(s)) label2speaker[y] = s;
        }
        // Fresh ids start past the bank's count so they never reuse a bank id.
        int nextSpeaker = _bank.Count + 1; // Only for labels no folded span ever spoke under.
        foreach (int y in rowLabel.Distinct())
            if (!label2speaker.ContainsKey(y)) label2speaker[y] = nextSpeaker++;
        var output = new List<FinalSpan>(folded.Count);
        moved = 0;
        for (int i = 0; i < folded.Count; i++)
        {
            // Spans with no matching row keep their folded label and are never counted as moved.
            int s = spanRow.TryGetValue(i, out int row) ? label2speaker[rowLabel[row]] : folded[i].Final;
            if (s != folded[i].Final) moved++;
            var fs = folded[i] with { Final = s };
            output.Add(fs);
        }
        labels = output.Select(s => s.Final).Distinct().Count();
        return output;
    }

    // --- Calibrated re-link --------------------------------------------------------------------
    // The link threshold is re-derived from this recording's own known-same-speaker similarities,
    // and the retained rows are re-linked with it.

    /// <summary>
    /// One re-link from the pair collection and the retained rows, both already on the timeline.
    /// </summary>
    private List<FinalSpan> CalibratedRelink(List<FinalSpan> folded)
    {
        if (_centerWindows != 0)
        {
            // The rows are centred by the bank's channel mean, which the re-link's own bank cannot reproduce.
            Log.Information("calibrated relink: skipped — diarizerCenterWindows is {n}, and the re-link cannot reproduce a channel mean", _centerWindows);
            return folded;
        }
        if (_sameCos.Count < _calibrationMinPairs)
        {
            Log.Information("calibrated relink: skipped — {n} known-same pair(s), need {need}", _sameCos.Count, _calibrationMinPairs);
            return folded;
        }
        double calibratedLink = CalibratedThreshold(_sameCos, _calibrationFrac, _calibrationMin,
                                          _calibrationMax, out double medSame);
        CalibrationMedian = medSame; CalibrationLink = calibratedLink;
        // A calibrated gate equal to or above the shipped link would only split more, so the
        // re-link is declined rather than run; the 1e-9 tolerance absorbs rounding when the
        // ceiling defaults to the link threshold.
        if (calibratedLink >= _linkThreshold - 1e-9)
        {
            Log.Information("calibrated relink: declined — known-same median {med:F3} over {n} pair(s) asks for {link:F3}, which is the shipped {shipped:F3}",
                medSame, _sameCos.Count, calibratedLink, _linkThreshold);
            return folded;
        }
        // Same linking rules as the online pass, only with the calibrated threshold.
        var bank = new CentroidBank(calibratedLink);
        int[] rowLabel = new int[_reclusterRows.Count];
        for (int v = 0; v < _reclusterRows.Count; v++)
        {
            var row = _reclusterRows[v];
            double sp = row.Spans.Sum(s => s.End - s.Start);
            // Rows are replayed in the order they were collected, so founding order, and therefore
            // ids, follow the online pass.
            rowLabel[v] = sp < _minSpeechForLink ? bank.Borrow(row.Emb, _borrowThreshold)
                                                 : bank.Assign(row.Emb, sp);
        }
        rowLabel = ApplyLabelFloors(rowLabel);
        var before = folded.Select(s => s.Final).Distinct().Count();
        var output = ApplyRowLabels(folded, rowLabel, out int changed, out int labels);
        // With the rule on, a re-link that does not reduce the speaker count is thrown away, and
        // RelinkedSpans stays at its previous value.
        if (_calibrationRequireFewer && labels >= before)
        {
            Log.Information("calibrated relink: discarded — link {link:F3} re-partitioned {rows} row(s) but the inventory did not shrink ({before} -> {after} speaker(s)), so the fold's answer stands",
                calibratedLink, _reclusterRows.Count, before, labels);
            return folded;
        }
        RelinkedSpans = changed;
        Log.Information("calibrated relink: known-same median {med:F3} over {n} pair(s) in {sec:F2}s -> link {link:F3} (shipped {shipped:F3}); {rows} row(s), {before} -> {after} speaker(s), {moved} of {total} span(s) moved",
            medSame, _sameCos.Count, CalibrationSeconds, calibratedLink, _linkThreshold, _reclusterRows.Count, before, labels, changed, folded.Count);
        return output;
    }

    /// <summary>span index -> row, by exact range, with a containing-range fallback on the span's midpoint.</summary>
    private Dictionary<int, int> BuildSpanRowIndex()
    {
        var byRange = new Dictionary<(double, double), int>();
        for (int i = 0; i < _reclusterRows.Count; i++)
            foreach (var (a, b) in _reclusterRows[i].Spans) byRange[(a, b)] = i;
        var snap = _timeline.Snapshot();
        var index = new Dictionary<int, int>();
        for (int i = 0; i < snap.Count; i++)
        {
            // Exact float range match first; rows store chunkOffset-shifted times computed the
            // same way the timeline spans are, so the common case hits here.
            if (byRange.TryGetValue((snap[i].Start, snap[i].End), out int row)) { index[i] = row; continue; }
            double mid = 0.5 * (snap[i].Start + snap[i].End);
            // Fallback takes the first row whose span contains the midpoint, in row order.
            for (int j = 0; j < _reclusterRows.Count && !index.ContainsKey(i); j++)
                foreach (var (a, b) in _reclusterRows[j].Spans)
                    if (mid >= a && mid <= b) { index[i] = j; break; }
        }
        return index;
    }

    /// <summary>
    /// A label below the minimum share of speech folds into the nearest kept centroid when that
    /// centroid passes the minimum fold similarity; with no passing target it keeps its own label.
    /// </summary>
    private int[] ApplyLabelFloors(int[] labels)
    {
        if (_minLabelShare <= 0) return labels;
        var seconds = new Dictionary<int, double>();
        for (int i = 0; i < labels.Length; i++)
        {
            double d = _reclusterRows[i].Spans.Sum(s => s.End - s.Start);
            seconds[labels[i]] = seconds.GetValueOrDefault(labels[i]) + d;
        }
        double total = seconds.Values.Sum();
        if (total <= 0) return labels;
        // Shares are taken over row speech, and each row counts its whole span list, not its
        // clipped timeline spans.
        var keep = seconds.Where(kv => kv.Value / total >= _minLabelShare).Select(kv => kv.Key).ToHashSet();
        // With enough kept labels, also keep any label at or above a share of the kept median.
        if (_minLabelMedianShare > 0 && keep.Count >= _minLabelMedianCount)
        {
            var keptSecs = keep.Select(k => seconds[k]).OrderBy(x => x).ToList();
            int m = keptSecs.Count / 2;
            double med = keptSecs.Count % 2 == 1 ? keptSecs[m] : 0.5 * (keptSecs[m - 1] + keptSecs[m]);
            foreach (var kv in seconds)
                if (kv.Value >= _minLabelMedianShare * med) keep.Add(kv.Key);
        }
        // When nothing clears the share, the largest label is kept so the others have a target to
        // fold into.
        if (keep.Count == 0) keep.Add(seconds.MaxBy(kv => kv.Value).Key);
        // All labels kept: nothing to fold, and centroids are not computed.
        if (keep.Count == seconds.Count) return labels;
        var centroids = Centroids(labels);
        var nearest = new Dictionary<int, int>();
        foreach (int id in seconds.Keys)
        {
            if (keep.Contains(id)) { nearest[id] = id; continue; }
            int best = id; double bestSim = double.NegativeInfinity;
            foreach (int k in keep)
            {
                double s = 0;
                // Centroids are unit length, so the dot product is the cosine.
                for (int i = 0; i < centroids[id].Length; i++) s += centroids[id][i] * centroids[k][i];
                if (s > bestSim) { bestSim = s; best = k; }
            }
            // A label whose nearest kept centroid falls below the fold floor keeps its own label;
            // with the floor off it always folds.
            nearest[id] = bestSim >= _foldMinSim ? best : id;
        }
        return labels.Select(l => nearest[l]).ToArray();
    }

    /// <summary>Unit-normalized centroid of each label's rows - the speaker's summed direction, not an average of directions.</summary>
    private Dictionary<int, double[]> Centroids(int[] labels)
    {
        // Callers only get here with at least two rows, so index 0 exists.
        int dim = _reclusterRows[0].Emb.Length;
        var sum = new Dictionary<int, double[]>();
        for (int i = 0; i < labels.Length; i++)
        {
            if (!sum.TryGetValue(labels[i], out var acc)) sum[labels[i]] = acc = new double[dim];
            var v = _reclusterRows[i].Emb;
            for (int k = 0; k < dim; k++) acc[k] += v[k];
        }
        foreach (var acc in sum.Values)
        {
            double n = Math.Sqrt(acc.Sum(x => x * x));
            // A zero sum, such as opposing vectors cancelling, is left unnormalised rather than
            // divided by zero.
            if (n > 0) for (int k = 0; k < dim; k++) acc[k] /= n;
        }
        return sum;
    }

    /// <summary>
    /// Fold centroid-less orphans into the label of the temporally nearest non-orphan span.
    /// </summary>
    private void FoldOrphans(List<DiarizationTimeline.Span> spans, Dictionary<int, double> seconds,
                             Dictionary<int, int> fold, bool onRaw = false)
    {
        var orphans = seconds.Keys.Where(id => !_bank.HasCentroid(id)).ToHashSet();
        if (orphans.Count == 0) return;
        var anchors = spans
            .Where(s => s.End > s.Start && !orphans.Contains(onRaw ? s.RawId : s.Speaker))
            .Select(s => (Start: s.Start, Final: fold.TryGetValue(onRaw ? s.RawId : s.Speaker, out int f) ? f : (onRaw ? s.RawId : s.Speaker)))
            .ToList();
        if (anchors.Count == 0) return;
        foreach (int id in orphans)
        {
            // The orphan is placed by its earliest span, and joins the anchor whose start is
            // nearest to it; a tie goes to the first anchor in span order.
            double at = spans.Where(s => (onRaw ? s.RawId : s.Speaker) == id).Min(s => s.Start);
            var nearest = anchors.MinBy(a => Math.Abs(a.Start - at));
            // Anchors already carry folded labels, so an orphan goes to its neighbour's final
            // speaker rather than to a folded-away id.
            if (nearest.Final != id) fold[id] = nearest.Final;
        }
    }

    /// <summary>
    /// An embedder for the caller: a shared wrapper around the engine's own when it is a waveform
    /// or routed embedder, otherwise a freshly opened one with this diarizer's settings.
    /// </summary>
    public ISpeakerEmbedder OpenEmbedder()
    {
        // Waveform and routed embedders are shared with the engine through a borrowing wrapper;
        // any other kind gets a new instance with this diarizer's settings, so callers never share
        // it.
        bool shared = _ext is WaveformEmbedder or RouterV2OnnxEmbedder;
        if (!shared)
            return SpeakerEmbedder.Open(_embModel, _threads, _embProvider, _embFrontend, _embBucketing, _embGraphSeconds, _gpuDevice);
        return new BorrowedEmbedder(_ext!);
    }

    /// <summary>
    /// Loads the ONNX engines; anything here may throw. The caller handles failure around
    /// this call, not around RunAsync.
    /// </summary>
    public void Init()
    {
        if (!File.Exists(_segModel))
            throw new FileNotFoundException("diarizer segmentation model not found: " + _segModel);
        // An injected embedder is already loaded - its model file need not be on disk.
        if (_injectedEmbedder is null && !File.Exists(_embModel))
            throw new FileNotFoundException("diarizer embedding model not found: " + _embModel);
        _sd = new PyannoteSpeakerDiarization(new PyannoteDiarizationConfig
        {
            Embedder = _injectedEmbedder, // Consumed exactly once: the first Init takes it.
            SegmentationModel = _segModel,
            EmbeddingModel = _embModel,
            WeSpeakerFrontend = _embFrontend,
            NumThreads = _threads,
            SegmentationProvider = _segProvider,
            EmbeddingProvider = _embProvider,
            EmbeddingBucketing = _embBucketing,
            EmbeddingGraphSeconds = _embGraphSeconds,
            GpuDevice = _gpuDevice,
            ClusteringEmbeddingModel = _innerEmbModel,
            ClusteringEmbedMaxSeconds = _innerEmbedMaxSeconds,
            ClusteringEmbedStride = _innerEmbedStride,
            Clustering = new FastClusteringOptions
            {
                NumClusters = -1,
                Threshold = _clusterThreshold,
            },
            SpeakerCountBias = _overlapBias,
            WindowShiftRatio = _windowShiftRatio,
            SegmentationBatchWindows = _segBatchWindows,
            EmbeddingWorkers = _embedWorkers,
            MinDurationOn = _minDurationOn,
            MinDurationOff = _minDurationOff,
        });
        // The engine owns whichever embedder was wired; this diarizer embeds through the same instance.
        _ext = _sd.Embedder;
        // Cleared so Dispose does not dispose an embedder that the engine now owns.
        _injectedEmbedder = null;
        // Seeding needs _ext for the embedding dimension, so it must come after the engine is
        // built.
        SeedBank();
        if (!string.IsNullOrWhiteSpace(_dumpPath))
        {
            try { _dump = new StreamWriter(_dumpPath!) { AutoFlush = false }; Log.Information("diarizer dumping per-window rows to {path}", _dumpPath); }
            catch (Exception ex) { Log.Warning("diarizer dump disabled: {message}", ex.Message); }
        }
        Log.Information(
            "diarizer initialized: seg={seg} emb={emb} embedder={embedder} threads={threads} segProvider={segProvider} embProvider={embProvider} gpu={gpu} chunk={chunk}s clusterThr={ct} linkThr={lt} borrowThr={bt} centerWindows={cw} overlapBias={ob} minLabelShare={mls} medShare={mms}/{mmk} foldMinSim={fms}/live {fmsl} shiftRatio={wsr} minDurOn={mdo} minDurOff={mdf} segBatch={sb} embedWorkers={ew} embBucket={eb} embGraph={eg}s inner={inner}/max {imax}s/stride {istr} calMaxPairs={cmp} rawTimeline={rt}{rawFloors}",
            _segModel, _embModel, _embPreset.Name, _threads, _segProvider, _embProvider, GpuLabel(),
            _chunkSeconds, _clusterThreshold, _linkThreshold, _borrowThreshold, _centerWindows, _overlapBias, _minLabelShare, _minLabelMedianShare, _minLabelMedianCount, _foldMinSim,
            _foldMinSimLive, _windowShiftRatio, _minDurationOn, _minDurationOff, _segBatchWindows, _embedWorkers,
            _ext switch { WaveformEmbedder router => router.Bucketing.ToString(), RouterV2OnnxEmbedder router => router.Info.Bucketing, _ => "n/a" },
            _ext switch { WaveformEmbedder router => router.GraphSeconds, RouterV2OnnxEmbedder router => router.Info.GraphSeconds, _ => 0.0 },
            _innerEmbModel is null ? "same" : Path.GetFileName(_innerEmbModel), _innerEmbedMaxSeconds, _innerEmbedStride,
            _calibrationMaxPairs, _rawTimeline, _rawTimeline ? $" rawShare={_rawMinLabelShare} gateShare={_foldGateMinShare}" : "");
    }

    /// <param name="stillIndexing">Re-read as a predicate: while it is true the pass waits for
    /// more audio; once false the remaining audio is processed and the pass ends.</param>
    public async Task RunAsync(Func<bool> stillIndexing, CancellationToken token)
    {
        try
        {
            // Everything that can throw belongs inside this handler: a fault here must
            // degrade to a Faulted flag, never a fatal abort.
            long chunkBytes = (long)(_chunkSeconds * SampleRate) * 4;
            long contextBytes = (long)(_chunkContextSeconds * SampleRate) * 4;
            long readIndex = 0;
            long minBytes = (long)SampleRate * 4; // A sub-second segment adds nothing.
            bool waitingOnContext = false;

            // After indexing stops, the loop keeps going until all audio written so far has been
            // read.
            while (stillIndexing() || readIndex < _f32WavStream.Position)
            {
                token.ThrowIfCancellationRequested();
                // While indexing continues, a chunk is processed only once the chunk and its
                // trailing context are both buffered; after indexing stops, partial chunks are
                // taken at once.
                if (stillIndexing() && _f32WavStream.Position - readIndex < chunkBytes + contextBytes)
                {
                    // A window becomes processable in two stages: first its extraction length, then its
                    // trailing context. The wait for the second is counted separately.
                    if (contextBytes > 0 && _f32WavStream.Position - readIndex >= chunkBytes)
                    {
                        if (!waitingOnContext) { ContextWaits++; waitingOnContext = true; }
                        // Wait time is counted in 250 ms steps to match the delay below, not
                        // measured.
                        ContextWaitSeconds += 0.25;
                    }
                    await Task.Delay(250, token); // Idle - no backlog to chase yet.
                    continue;
                }
                waitingOnContext = false;

                long trimmed = _f32WavStream.TrimmedThrough;
                // Samples before TrimmedThrough are gone, so the read point jumps forward and the
                // timeline is advanced over the gap with no spans.
                if (readIndex < trimmed) // Safety valve: the stream has already been trimmed past the read point.
                {
                    Log.Warning("diarizer fell behind whisper's trim point ({read:F2}s < {trim:F2}s); skipping ahead",
                        (double)readIndex / 4 / SampleRate, (double)trimmed / 4 / SampleRate);
                    readIndex = trimmed;
                    _timeline.Add(Array.Empty<DiarizationTimeline.Span>(), (double)readIndex / 4 / SampleRate);
                }

                long toRead = Math.Min(_f32WavStream.Position, readIndex + chunkBytes);
                // Under one second of audio: wait for more while indexing, else drop the tail.
                if (toRead - readIndex < minBytes)
                {
                    // The tail is too short to extract speech.
                    if (!stillIndexing()) break;
                    await Task.Delay(250, token);
                    continue;
                }

                // Diarize over the chunk plus context on both sides, clamped to the trim point,
                // so turns straddling a chunk boundary are seen whole.
                long winStart = Math.Max(Math.Max(0, readIndex - contextBytes), _f32WavStream.TrimmedThrough);
                long winEnd = Math.Min(_f32WavStream.Position, toRead + contextBytes);
                ProcessWindow(winStart, winEnd - winStart, readIndex, toRead);

                readIndex = toRead;
                // Only the emitted range advances the cursor; context audio is read again as part
                // of the next window.
                Interlocked.Exchange(ref _cursorBytes, readIndex); // After the timeline commit: a reader of CursorBytes sees every span ending at or before this point.
            }
            _timeline.Add(Array.Empty<DiarizationTimeline.Span>(), (double)_f32WavStream.Position / 4 / SampleRate);
            return;
        }
        catch (OperationCanceledException) { throw; }
        catch (Exception ex) // Supportive, never fatal.
        {
            Faulted = true;
            Log.Error(ex, "diarizer pass failed; continuing without speaker labels: {message}", ex.Message);
            return;
        }
        finally
        {
            // Unconditional: a faulted or cancelled pass still closes the timeline and releases the cursor.
            Interlocked.Exchange(ref _cursorBytes, long.MaxValue);
            _timeline.Finish();
        }
    }

    private void ProcessWindow(long startByte, long lengthBytes, long emitStartByte, long emitEndByte)
    {
        double chunkOffset = (double)startByte / 4 / SampleRate;
        // Keep bounds are relative to the window start; for a window starting 5 s before the emit
        // start, keepLo is 5 s.
        double keepLo = (double)(emitStartByte - startByte) / 4 / SampleRate;
        double keepHi = (double)(emitEndByte - startByte) / 4 / SampleRate;
        double totalLen = (double)lengthBytes / 4 / SampleRate;
        double emitLen = (double)(emitEndByte - emitStartByte) / 4 / SampleRate;
        // Sample index is the byte offset divided by 4, one float per sample.
        var chunk = _f32WavStream.GetBufferAsFloats((int)(startByte / 4), lengthBytes / 4);
        var diarTimer = Stopwatch.StartNew();
        var segments = _sd!.Process(chunk);
        double diarSeconds = diarTimer.Elapsed.TotalSeconds;

        // Emission region clipping: speech in the surrounding context belongs to the neighbouring windows.
        if (keepLo > 0 || keepHi < totalLen)
        {
            var clipped = new List<DiarizationSegment>(segments.Count);
            foreach (var s in segments)
            {
                // Segment times are seconds from the window start, the same frame as keepLo and
                // keepHi.
                float a = Math.Max(s.Start, (float)keepLo), b = Math.Min(s.End, (float)keepHi);
                if (b > a) clipped.Add(new DiarizationSegment(a, b, s.Speaker));
            }
            segments = clipped;
        }

        // Local -> global, one mapping per chunk.
        var ordered = segments.GroupBy(s => s.Speaker)
                              .Select(g => (Local: g.Key, Spans: g.Select(s => (s.Start, s.End)).ToList()))
                              .ToList();
        var pooledLabel = new Dictionary<int, int>();
        var partLabel = new Dictionary<(int, int), int>();
        var pooledRaw = new Dictionary<int, int>();
        var partRaw = new Dictionary<(int, int), int>();
        // Embed every local speaker first.
        var embeds = new List<(int local, List<(float Start, float End)> spans, double speech, float[]? emb, double norm, float[] buf)>();
        double embSeconds = 0;
        foreach (var r in ordered)
        {
            double speech = r.Spans.Sum(s => s.End - s.Start);
            var etimer = Stopwatch.StartNew();
            // Optionally leave out speech overlapped by other local speakers.
            var cleaned = _embedSoloOnly ? Subtract(r.Spans, ordered.Where(o => o.Local != r.Local).SelectMany(o => o.Spans)) : r.Spans;
            var buf = Concat(chunk, cleaned);
            var emb = Embed(buf, out double norm);
            // Too little solo speech to embed: fall back to the full spans.
            if (emb is null && _embedSoloOnly)
                if (cleaned.Sum(s => s.End - s.Start) < speech) { buf = Concat(chunk, r.Spans); emb = Embed(buf, out norm); }
            embSeconds += etimer.Elapsed.TotalSeconds;
            embeds.Add((r.Local, r.Spans, speech, emb, norm, buf));
        }
        // This window's embeddings are offered to the bank's channel mean before it judges them.
        _bank.BeginWindow(embeds.Where(r => r.emb is not null).Select(r => r.emb!));

        foreach (var r in embeds)
        {
            // Too little speech for a reliable embedding: borrow the nearest
            // existing identity rather than inventing one, or orphan outright.
            int global = r.emb is null ? _bank.AddOrphan()
                : r.speech < _minSpeechForLink ? _bank.Borrow(r.emb, _borrowThreshold)
                : _bank.Assign(r.emb, r.speech);
            int shown = _bank.Display(global, _minLabelShare, _lastShown, out bool drainBlocked,
                                      _minLabelMedianShare, _minLabelMedianCount, _foldMinSimLive);
            if (drainBlocked) GateBlockedLive++;
            if (shown != global) _suppressed++;
            // The last shown label carries over as the fallback for the next orphan, across chunks
            // as well.
            _lastShown = shown;
            pooledLabel[r.local] = shown;
            pooledRaw[r.local] = global;
            DumpRow(chunkOffset, r.local, 0, true, r.speech, r.spans, r.emb, r.norm, r.buf);
            // Rows use the unclipped-to-chunk span times shifted by chunkOffset, so
            // BuildSpanRowIndex can match them to timeline spans exactly.
            if ((_globalRecluster || _calibratedRelink) && r.emb is not null)
                _reclusterRows.Add(new ReclusterRow(r.emb, r.norm,
                    r.spans.Select(s => (s.Start + chunkOffset, s.End + chunkOffset)).ToList()));
            // Known-same pairs for the calibration come from the speaker's own extraction buffer.
            if (_calibratedRelink && r.speech >= _minSpeechForLink) Calibrate(r.buf);
            // Runs after the pooled decision for this speaker so _lastShown already reflects it.
            embSeconds += ReDecideParts(chunk, ordered, r.local, r.spans, r.emb, shown, chunkOffset, partLabel, partRaw);
        }
        _dump?.Flush();

        // Emit per speech region: a speaker's spans split at pauses of at least _embedSplitGap,
        // each region taking its re-decided label when it has one.
        var spans = ordered.SelectMany(r => SplitOnGaps(r.Spans, _embedSplitGap).SelectMany((region, pi) => region.Select(s => new DiarizationTimeline.Span(
            s.Start + chunkOffset, s.End + chunkOffset, LabelFor(r.Local, pi, partLabel, pooledLabel), LabelFor(r.Local, pi, partRaw, pooledRaw))))).OrderBy(s => s.Start).ThenBy(s => s.End).ToList();
        // Committed before RunAsync publishes the new cursor.
        _timeline.Add(spans, (double)emitEndByte / 4 / SampleRate);
        foreach (int g in pooledLabel.Values.Concat(partLabel.Values).Distinct())
            _timeline.SetSpeakerWeight(g, _bank.WeightOf(g));

        double totalSeconds = diarTimer.Elapsed.TotalSeconds;
        ChunkCount++;
        DiarSeconds += diarSeconds;
        EmbedSeconds += embSeconds;
        AudioSeconds += emitLen;
        MaxChunkSeconds = Math.Max(MaxChunkSeconds, totalSeconds);
        Log.Debug("diarize [{start:F2}s +{dur:F2}s] {elapsed:F3}s (diar {diar:F3} + embed {emb:F3}) rtf={rtf:F3} local={local} -> global [{map}] spans={spans} meanNorm={mn:F3}",
            (double)emitStartByte / 4 / SampleRate, emitLen, totalSeconds, diarSeconds, embSeconds, totalSeconds / emitLen, pooledLabel.Count,
            string.Join(",", pooledLabel.OrderBy(k => k.Key).Select(k => $"{k.Key}->{k.Value}")), spans.Count, _bank.MeanNorm);
    }

    /// <summary>The re-decided label of a speaker's region, else the speaker's pooled label.</summary>
    internal static int LabelFor(int local, int part, IReadOnlyDictionary<(int, int), int> partLabel,
                                 IReadOnlyDictionary<int, int> pooledLabel) =>
        partLabel.TryGetValue((local, part), out int label) ? label : pooledLabel[local];

    // --- Overlap re-decide ---------------------------------------------------------------------
    // A local speaker whose speech falls into several regions separated by pauses has each region
    // embedded on its own; a region that disagrees with the pooled embedding and clearly matches
    // another bank identity takes that identity's label.

    private double ReDecideParts(float[] chunk, List<(int local, List<(float, float)> spans)> groups,
                                 int local, List<(float, float)> spans, float[]? pooled, int pooledLabel,
                                 double chunkOffset, Dictionary<(int, int), int> partLabel,
                                 Dictionary<(int, int), int> partRaw)
    {
        // Nothing to compare against without a pooled embedding, and a zero gap gives one region.
        if (_embedSplitGap <= 0 || pooled is null) return 0;
        var partLists = SplitOnGaps(spans, _embedSplitGap);
        if (partLists.Count < 2) return 0;
        var timer = Stopwatch.StartNew();
        for (int part = 0; part < partLists.Count; part++)
        {
            var cleaned = partLists[part];
            double speech = cleaned.Sum(s => s.End - s.Start);
            // Same muting rule as the pooled pass.
            var muted = _embedSoloOnly
                ? Subtract(cleaned, groups.Where(o => o.local != local).SelectMany(o => o.spans)) : cleaned;
            var emb = Embed(Concat(chunk, muted), out double norm);
            // Parts that agree with the pooled embedding, or are too short to embed, keep the
            // pooled label.
            if (emb is null || Cos(emb, pooled) >= _embedSplitDisagree) continue;
            int winner = _bank.Peek(emb, out double sim);
            // Peek does not move any centroid, so a re-decided part never changes the bank's
            // geometry or weights.
            if (winner < 0 || sim < _embedSplitAccept) continue;
            int shown = _bank.Display(winner, _minLabelShare, _lastShown, out bool partBlocked,
                                      _minLabelMedianShare, _minLabelMedianCount, _foldMinSimLive);
            if (partBlocked) GateBlockedLive++;
            if (shown != winner) _suppressed++;
            _lastShown = shown;
            if (shown != pooledLabel) _redecided++;
            partLabel[(local, part)] = shown;
            partRaw[(local, part)] = winner;
            DumpRow(chunkOffset, local, part, false, speech, partLists[part], emb, norm, Array.Empty<float>());
        }
        return timer.Elapsed.TotalSeconds;
    }

    /// <summary>Dot product of two unit embeddings over their common length.</summary>
    private static double Cos(float[] a, float[] b)
    {
        // Mismatched lengths compare only the common prefix; callers pass unit vectors, so the
        // result is the cosine.
        double s = 0; for (int i = 0; i < a.Length && i < b.Length; i++) s += a[i] * b[i];
        return s;
    }

    /// <summary>Regions of speech separated by more than a <paramref name="gap"/>-second pause.</summary>
    internal static List<List<(float Start, float End)>> SplitOnGaps(
        List<(float Start, float End)> spans, double gap)
    {
        var partLists = new List<List<(float Start, float End)>>();
        float regionEnd = 0;
        foreach (var s in spans.OrderBy(x => x.Start).ThenBy(x => x.End))
        {
            // A gap equal to the threshold does not split: 0.5 s of silence with gap 0.5 stays in
            // one region.
            if (partLists.Count == 0 || (gap > 0 && s.Start - regionEnd > gap))
            { partLists.Add(new List<(float, float)>()); regionEnd = s.End; }
            partLists[^1].Add(s);
            regionEnd = Math.Max(regionEnd, s.End);
        }
        // Empty input still yields one empty region, so part 0 always exists.
        if (partLists.Count == 0) partLists.Add(new List<(float, float)>());
        return partLists;
    }

    /// <summary>The parts of <paramref name="spans"/> not also covered by <paramref name="others"/> (half-open intervals - a shared boundary between regions is not overlap).</summary>
    internal static List<(float Start, float End)> Subtract(
        IEnumerable<(float Start, float End)> spans, IEnumerable<(float Start, float End)> others)
    {
        var cover = others.Where(o => o.End > o.Start).OrderBy(o => o.Start).ToList();
        var merged = new List<(float Start, float End)>();
        foreach (var o in cover)
            if (merged.Count > 0 && o.Start <= merged[^1].End)
                merged[^1] = (merged[^1].Start, Math.Max(merged[^1].End, o.End));
            else merged.Add(o);
        var parts = new List<(float, float)>();
        foreach (var (s, e) in spans.OrderBy(x => x.Start))
        {
            float at = s;
            foreach (var (cs, ce) in merged)
            {
                if (ce <= at) continue;
                if (cs >= e) break;
                // Example: span [0,10) minus cover [2,3) gives [0,2) here and [3,10) after the
                // loop.
                if (cs > at) parts.Add((at, Math.Min(cs, e)));
                at = Math.Max(at, ce);
                if (at >= e) break;
            }
            if (at < e) parts.Add((at, e));
        }
        return parts;
    }

    /// <summary>
    /// Concatenate speech from <paramref name="chunk"/> in descending-length order until
    /// the embedder's per-sample cap.
    /// </summary>
    private float[] Concat(float[] chunk, List<(float Start, float End)> spans)
    {
        var buffer = new List<float>();
        // Longest spans go first so the cap keeps the most continuous speech.
        foreach (var (start, end) in spans.OrderByDescending(s => s.End - s.Start))
        {
            int from = Math.Clamp((int)(start * SampleRate), 0, chunk.Length);
            int to = Math.Clamp((int)(end * SampleRate), 0, chunk.Length);
            if (to <= from) continue;
            for (int i = from; i < to; i++) buffer.Add(chunk[i]);
            // The cap is checked after a whole span is appended, so the buffer can go past the cap
            // by up to one span.
            if (buffer.Count >= _maxEmbedSeconds * SampleRate) break;
        }
        return buffer.ToArray();
    }

    /// <summary>
    /// Collect a known-same pair from one speaker's own extraction buffer: the similarity of
    /// its two halves. When capped, the collection is decimated and rows are sampled on a stride.
    /// </summary>
    private void Calibrate(float[] buf)
    {
        // The eligible counter advances for every call, sampled or not, so the stride test picks
        // the same rows that DecimateCalibration keeps: after decimation to stride 2s, only rows
        // that are multiples of 2s survive and only those are collected from then on.
        long e = _calibrationEligible++;
        if (_calibrationMaxPairs > 0 && e % _calibrationStride != 0) return;
        var timer = Stopwatch.StartNew();
        try
        {
            // Splitting one speaker's buffer in half gives two embeddings that are known to be the
            // same voice, so their cosine is a sample of how similar same-speaker embeddings look
            // in this recording.
            int half = buf.Length / 2;
            var ea = Embed(buf, 0, half); var eb = Embed(buf, half, buf.Length - half);
            // Each half must reach the 0.35-second embedding minimum, so a buffer shorter than
            // about 0.7 s yields no pair.
            if (ea is null || eb is null || ea.Length != eb.Length) return;
            double c = 0; for (int i = 0; i < ea.Length; i++) c += (double)ea[i] * eb[i];
            _sameCos.Add(c);
            _sameCosRow.Add(e);
            // At capacity: halve the collection and double the stride.
            if (_calibrationMaxPairs > 0 && _sameCos.Count >= _calibrationMaxPairs)
                _calibrationStride = DecimateCalibration(_sameCos, _sameCosRow, _calibrationStride);
        }
        catch (Exception ex) { Log.Debug("calibration pair skipped: {message}", ex.Message); }
        finally { CalibrationSeconds += timer.Elapsed.TotalSeconds; }
    }

    /// <summary>
    /// Doubles the stride and keeps only the pairs whose row lies on the new stride.
    /// </summary>
    internal static long DecimateCalibration(List<double> cos, List<long> rows, long stride)
    {
        // Doubling the stride keeps roughly every second pair; with pairs at rows 0,1,2,3 and
        // stride 1, the new stride 2 keeps rows 0 and 2.
        stride *= 2;
        int kept = 0;
        for (int i = 0; i < cos.Count; i++)
            if (rows[i] % stride == 0) { cos[kept] = cos[i]; rows[kept] = rows[i]; kept++; }
        // The kept pairs were compacted in place at the front, so the tail beyond "kept" is
        // dropped; both lists stay the same length and index-aligned.
        cos.RemoveRange(kept, cos.Count - kept);
        rows.RemoveRange(kept, rows.Count - kept);
        return stride;
    }

    /// <summary>The calibrated re-link gate: min(max(frac x median known-same similarity, lo), hi).</summary>
    internal static double CalibratedThreshold(IReadOnlyList<double> sameCos, double frac,
                                                double lo, double hi, out double median)
    {
        median = double.NaN;
        // No pairs: fall back to the configured ceiling.
        if (sameCos.Count == 0) return hi;
        var s = sameCos.ToArray(); Array.Sort(s);
        int m = s.Length / 2;
        // Even-length median averages the two middle values; for pairs 0.4, 0.5, 0.6, 0.7 the
        // median is 0.55, and with frac 1.2 the gate is 0.66 before clamping to [lo, hi].
        median = s.Length % 2 == 1 ? s[m] : 0.5 * (s[m - 1] + s[m]);
        // The clamp applies the floor first and the ceiling last, so when lo exceeds hi the result
        // is hi.
        return Math.Min(Math.Max(frac * median, lo), hi);
    }

    /// <summary>Unit embedding of a buffer slice, or null when the slice is too short.</summary>
    private float[]? Embed(float[] buf, int from = 0, int count = -1) => Embed(buf, out _, from, count);

    private float[]? Embed(float[] buf, out double norm, int from = 0, int count = -1)
    {
        norm = 0;
        if (count < 0)
            count = buf.Length - from;
        // Below 0.35 s (5600 samples) no embedding is computed.
        if (count < (int)(0.35 * SampleRate)) return null;
        // Slicing a range copies the samples; the whole buffer is passed as is.
        var view = from == 0 && count == buf.Length ? buf : buf[from..(from + count)];
        var emb = _ext!.Compute(view);
        if (emb is null) return null;
        double sq = 0; foreach (var v in emb) sq += (double)v * v;
        // The raw norm is reported alongside the unit vector that all comparisons use.
        norm = Math.Sqrt(sq);
        return Norm(emb);
    }

    /// <summary>One JSON line per (chunk, local speaker, part); pooled rows carry part 0 and pooled true.</summary>
    private void DumpRow(double chunkOffset, int local, int part, bool pooled, double speech,
                         List<(float Start, float End)> spans, float[]? emb, double norm, float[] buf)
    {
        if (_dump is null) return;
        int half = buf.Length / 2;
        _dump.WriteLine(DumpLine(chunkOffset, local, part, pooled, speech, spans, emb,
            Embed(buf, 0, half), Embed(buf, half, buf.Length - half), emb is null ? null : norm));
    }

    /// <summary>One JSON row per (chunk, local speaker, part), with span times offset to the recording and embeddings at six decimals.</summary>
    internal static string DumpLine(double chunkOffset, int local, int part, bool pooled,
        double speech, List<(float Start, float End)> spans, float[]? emb, float[]? embA,
        float[]? embB, double? norm = null)
    {
        var inv = CultureInfo.InvariantCulture;
        var sb = new StringBuilder(emb is null ? 256 : 16 * emb.Length);
        sb.Append("{\"win\":").Append(chunkOffset.ToString("F3", inv))
          .Append(",\"local\":").Append(local.ToString(inv))
          .Append(",\"part\":").Append(part.ToString(inv))
          .Append(",\"pooled\":").Append(pooled ? "true" : "false")
          .Append(",\"speech\":").Append(speech.ToString("F4", inv))
          .Append(",\"spans\":[");
        for (int i = 0; i < spans.Count; i++)
        {
            if (i > 0) sb.Append(',');
            sb.Append('[').Append((spans[i].Start + chunkOffset).ToString("F3", inv))
              .Append(',').Append((spans[i].End + chunkOffset).ToString("F3", inv)).Append(']');
        }
        sb.Append("],\"emb\":"); Vec(sb, emb, inv);
        sb.Append(",\"embA\":"); Vec(sb, embA, inv);
        sb.Append(",\"embB\":"); Vec(sb, embB, inv);
        sb.Append(",\"norm\":").Append(norm is null ? "null" : norm.Value.ToString("F6", inv));
        sb.Append('}');
        return sb.ToString();
    }

    private static void Vec(StringBuilder sb, float[]? v, CultureInfo inv)
    {
        if (v is null) { sb.Append("null"); return; }
        sb.Append('[');
        for (int i = 0; i < v.Length; i++)
        {
            if (i > 0) sb.Append(',');
            sb.Append(v[i].ToString("F6", inv));
        }
        sb.Append(']');
    }

    internal static float[] Norm(float[] v)
    {
        double s = 0;
        foreach (var x in v) s += x * x;
        s = Math.Sqrt(s);
        // A near-zero vector is divided by 1 instead, so it comes back near zero rather than as
        // NaN.
        if (s < 1e-9) s = 1;
        var o = new float[v.Length];
        for (int i = 0; i < v.Length; i++) o[i] = (float)(v[i] / s);
        return o;
    }

    private string GpuLabel()
    {
        // A routed embedder names its own device set.
        var parts = new List<string>();
        if (_ext is RouterV2OnnxEmbedder routed)
            parts.Add("emb=router[" + (routed.GpuDevices.Length > 0
                ? string.Join(',', routed.GpuDevices) : "cpu") + "]");
        if (IsCuda(_segProvider) || (!_embedderRouted && IsCuda(_embProvider)))
            parts.Add(_gpuDevice.ToString());
        return parts.Count > 0 ? string.Join(' ', parts) : "-";
    }

    public void Dispose()
    {
        ((IDisposable?)_injectedEmbedder)?.Dispose();
        _injectedEmbedder = null;
        _sd?.Dispose();
        _dump?.Dispose();
        _dump = null;
    }

    /// <summary>
    /// Running bank of unit centroids, one per speaker, each the speech-weighted mean direction
    /// of the embeddings assigned to it, re-normalised after every update. Orphans (too little
    /// speech to embed) get a centroid-free slot rather than polluting the bank.
    /// </summary>
    internal sealed class CentroidBank(double simThreshold, int centerWindows = 0)
    {
        private readonly double _sim = simThreshold;
        private readonly int _centerWindows = centerWindows;
        private double[]? _meanSum;
        private int _meanN;
        private float[]? _mean;
        private int _windowsSeen;
        private readonly List<float[]> _c = new();
        private readonly List<double> _w = new();
        private readonly Dictionary<int, double> _prior = new();

        /// <summary>Channel-mean centring: offer one window's embeddings before judging it against the bank. 0 off; -1 every window; > 0 the first N windows.</summary>
        public void BeginWindow(IEnumerable<float[]> windowEmbeddings)
        {
            if (_centerWindows == 0) return;
            // Negative collects every window; positive collects only the first N; once collection
            // stops, the last mean stays in use.
            bool collect = _centerWindows < 0 || _windowsSeen < _centerWindows;
            _windowsSeen++;
            if (!collect) return;
            foreach (var e in windowEmbeddings)
            {
                _meanSum ??= new double[e.Length];
                for (int i = 0; i < e.Length; i++) _meanSum[i] += e[i];
                _meanN++;
            }
            if (_meanN > 0 && _meanSum is not null)
            {
                var m = new float[_meanSum.Length];
                for (int i = 0; i < m.Length; i++) m[i] = (float)(_meanSum[i] / _meanN);
                // The mean is replaced only when at least one embedding has been collected.
                _mean = m; // Built locally, then swapped in whole.
            }
        }

        /// <summary>Norm of the current channel mean; 0 when none is held.</summary>
        public double MeanNorm
        {
            get
            {
                if (_mean is null) return 0;
                double s = 0; foreach (var v in _mean) s += v * v;
                return Math.Sqrt(s);
            }
        }

        /// <summary>The embedding used for comparison. While a mean is held it is removed and re-normalised; before one exists, or for a vector of another length, the raw direction is used.</summary>
        private float[] Rel(float[] v)
        {
            // Before any mean exists, comparisons use raw directions, so early assignments and
            // later ones are made in different spaces.
            if (_mean is null || v.Length != _mean.Length) return v;
            var r = new float[v.Length];
            for (int i = 0; i < v.Length; i++) r[i] = v[i] - _mean[i];
            return Norm(r);
        }

        public int Count => _c.Count;
        /// <summary>Speakers with at least some real speech attributed; excludes pure-orphan slots.</summary>
        public int LinkedCount => _w.Count(w => w > 0);

        /// <summary>Speech the bank has attributed to <paramref name="id"/>; out-of-range ids read zero.</summary>
        public double WeightOf(int id) => id < 0 || id >= _w.Count ? 0 : _w[id];

        /// <summary>True when <paramref name="id"/> has a real centroid - orphan slots carry a one-element placeholder to keep ids stable.</summary>
        public bool HasCentroid(int id) => id >= 0 && id < _c.Count && _c[id].Length > 1;

        /// <summary>Ids with a real centroid whose speech clears <paramref name="minShare"/>. With a non-positive share, or no speech yet, all centroid-backed ids. When a positive <paramref name="medianShare"/> is given and enough ids clear the share, also keep any id at or above that fraction of their median speech.</summary>
        private List<int> Kept(double minShare, double medianShare = 0, int medianCount = 0)
        {
            var centroids = new List<int>(); double tot = 0;
            for (int i = 0; i < _c.Count; i++)
                if (_c[i].Length > 1 && _w[i] > 0) { centroids.Add(i); tot += _w[i]; }
            if (minShare <= 0 || tot <= 0) return centroids;
            var primary = centroids.Where(i => _w[i] >= minShare * tot).ToList();
            // The median rule applies only once at least medianCount ids clear the share.
            if (medianShare <= 0 || primary.Count == 0 || primary.Count < medianCount) return primary;
            var med = Median(primary.Select(i => _w[i]));
            double floor = medianShare * med;
            // The floor can only add ids to those clearing the share, never remove any.
            return centroids.Where(i => _w[i] >= minShare * tot || _w[i] >= floor).ToList();
        }

        private static double Median(IEnumerable<double> xs)
        {
            var a = xs.ToArray(); if (a.Length == 0) return 0; Array.Sort(a);
            int m = a.Length / 2; return a.Length % 2 == 1 ? a[m] : 0.5 * (a[m - 1] + a[m]);
        }

        /// <summary>
        /// The speaker shown for <paramref name="id"/>: itself when it is kept, or when nothing
        /// is kept; for an orphan, <paramref name="fallback"/> when that is not negative; else the
        /// nearest kept centroid by cosine when it clears <paramref name="minSim"/>, otherwise itself.
        /// </summary>
        public int Display(int id, double minShare, int fallback, double medianShare = 0, int medianCount = 0, double minSim = double.NegativeInfinity)
        {
            return Display(id, minShare, fallback, out _, medianShare, medianCount, minSim);
        }

        /// <summary>As <see cref="Display(int, double, int, double, int, double)"/>, plus whether the similarity gate kept a nearest centroid from being used.</summary>
        public int Display(int id, double minShare, int fallback, out bool blocked,
                           double medianShare = 0, int medianCount = 0, double minSim = double.NegativeInfinity)
        {
            blocked = false;
            if (minShare <= 0) return id;
            var kept = Kept(minShare, medianShare, medianCount);
            // Nothing kept (no speech yet) shows every id as itself.
            if (kept.Count == 0 || kept.Contains(id)) return id;
            // Orphans have no centroid to compare, so they take the previous shown speaker.
            if (id < 0 || id >= _c.Count || _c[id].Length <= 1) return fallback >= 0 ? fallback : id; // Orphan -> previous shown speaker.
            float[] e = Rel(_c[id]);
            int best = -1; double bestSim = -2;
            foreach (int k in kept)
            {
                double s = Cos(Rel(_c[k]), e);
                if (s > bestSim) { bestSim = s; best = k; }
            }
            if (best >= 0 && bestSim >= minSim) return best;
            // Blocked is reported only when a candidate existed and the gate refused it.
            blocked = best >= 0;
            return id;
        }

        /// <summary>
        /// Folds the last <see cref="FinalFold"/> call's similarity gate blocked.
        /// </summary>
        public int Blocked { get; private set; }

        public Dictionary<int, int> FinalFold(double minShare, IReadOnlyDictionary<int, double> seconds,
                                              double medianShare = 0, int medianCount = 0,
                                              double minSim = double.NegativeInfinity,
                                              double gateMinSeconds = 0)
        {
            // Each id below the share folds into the nearest kept centroid by cosine.
            var fold = new Dictionary<int, int>();
            // Reset per call, so the count reflects this fold only.
            Blocked = 0;
            if (minShare <= 0) return fold;
            double totalSpeech = 0;
            var candidates = new List<int>();
            foreach (var (i, spokenSeconds) in seconds)
                if (i >= 0 && i < _c.Count && _c[i].Length > 1 && spokenSeconds > 0)
                {
                    candidates.Add(i);
                    totalSpeech += spokenSeconds;
                }
            if (totalSpeech <= 0) return fold;
            var keep = candidates.Where(i => seconds[i] >= minShare * totalSpeech).ToList();
            // With no id clearing the share there is nothing to fold toward, and the map stays
            // empty.
            if (keep.Count == 0) return fold; // No basis to fold toward.
            if (medianShare > 0 && keep.Count >= medianCount)
            {
                double floor = medianShare * Median(keep.Select(i => seconds[i]));
                keep = candidates.Where(i => seconds[i] >= minShare * totalSpeech || seconds[i] >= floor).ToList();
            }
            foreach (int id in candidates)
            {
                if (keep.Contains(id)) continue;
                float[] e = Rel(_c[id]);
                int best = -1; double bestSim = -2;
                foreach (int k in keep)
                {
                    double s = Cos(Rel(_c[k]), e);
                    if (s > bestSim) { bestSim = s; best = k; }
                }
                // An id with at least gateMinSeconds of speech folds only when it clears minSim.
                bool gateBlocked = bestSim < minSim && seconds[id] >= gateMinSeconds;
                if (best >= 0 && best != id && !gateBlocked)
                    fold[id] = best;
                else if (best >= 0 && best != id) Blocked++;
            }
            return fold;
        }

        /// <summary>
        /// Nearest existing centroid for a short embedding that should not found a new
        /// speaker. When nothing is within <paramref name="minSim"/> it falls back to an orphan.
        /// </summary>
        public int Borrow(float[] e, double minSim)
        {
            int best = Nearest(e, out double sim);
            return best >= 0 && sim >= minSim ? best : AddOrphan();
        }

        /// <summary>Nearest existing speaker by cosine, without changing the bank.</summary>
        public int Peek(float[] e, out double sim) => Nearest(e, out sim);

        /// <summary>
        /// Nearest centroid to the embedding, founding a new speaker if too far.
        /// Returns the assigned speaker id.
        /// </summary>
        public int Assign(float[] e, double weight)
        {
            int best = Nearest(e, out double bestSim);
            if (best >= 0 && bestSim >= _sim)
            {
                // Weighted running average of directions; a seeded id's prior counts toward its weight.
                var c = _c[best];
                // The seed prior adds inertia to a seeded centroid without counting as spoken
                // weight; for a 30 s prior and 0 s spoken, a 2 s span moves the centroid by 2/32
                // of the way.
                double wOld = _w[best], wPrior = wOld + _prior.GetValueOrDefault(best);
                for (int i = 0; i < c.Length; i++)
                    c[i] = (float)((c[i] * wPrior + e[i] * weight) / (wPrior + weight));
                // Re-normalised after every update so Cos stays a plain dot product.
                _c[best] = Norm(c);
                _w[best] = wOld + weight;
                return best;
            }
            // A new id's centroid is a copy so later edits never touch the caller's array.
            _c.Add((float[])e.Clone());
            _w.Add(weight);
            return _c.Count - 1;
        }

        /// <summary>
        /// A saved identity's voiceprint as a founded id: the centroid is its prior evidence,
        /// weight stays zero until a real span confirms it, and the prior seconds count toward
        /// the centroid's weight when spans are assigned.
        /// </summary>
        public int Seed(float[] centroid, double priorSeconds)
        {
            _c.Add(Norm(centroid));
            _w.Add(0);
            // The prior is floored at 1e-3 so the first weighted update never divides by zero.
            _prior[_c.Count - 1] = Math.Max(priorSeconds, 1e-3);
            return _c.Count - 1;
        }

        public int SeedCount => _prior.Count;

        /// <summary>A centroid-free slot for a span too short to embed, without stealing speech from a real speaker.</summary>
        public int AddOrphan() { _c.Add(new float[1]); _w.Add(0); return _c.Count - 1; }

        private int Nearest(float[] e0, out double bestSim)
        {
            int best = -1; bestSim = -2;
            float[] e = Rel(e0);
            for (int i = 0; i < _c.Count; i++)
            {
                // A seeded or assigned centroid of another length is skipped too, as well as
                // orphans.
                if (_c[i].Length != e.Length) continue; // Skips orphan placeholders.
                double sim = Cos(Rel(_c[i]), e);
                if (sim > bestSim) { bestSim = sim; best = i; }
            }
            return best;
        }

        private static double Cos(float[] a, float[] b)
        {
            if (a.Length != b.Length) return -1;
            double s = 0;
            for (int i = 0; i < a.Length; i++) s += a[i] * b[i];
            return s;
        }
    }
}
