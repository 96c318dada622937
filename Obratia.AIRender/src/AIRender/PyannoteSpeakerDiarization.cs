using System.Diagnostics;

namespace AIRender;

/// <summary>
/// The end-to-end pyannote speaker-diarization pipeline: segmentation → speaker embeddings → agglomerative clustering → merge.
///
///   1. slide a window over the audio and run the segmentation model on each window;
///   2. convert each window's powerset output into a per-speaker "multi-label" matrix;
///   3. for each (window, local-speaker) with enough active frames, gather that speaker's audio (the union of its active sample ranges)
///      and extract a speaker embedding from it;
///   4. cluster the embeddings (each window-speaker gets a global cluster index — a "speaker");
///   5. remap each window's local speaker columns onto the global cluster indices, count overlapping speakers per frame, and derive the
///      final per-frame speaker labels; finally turn the per-frame label matrix into [start, end] segments per speaker.
/// </summary>
public sealed class PyannoteSpeakerDiarization : IDisposable
{
    private readonly PyannoteSegmentationModel _segmentation;
    private readonly ISpeakerEmbedder _embedder;
    private readonly ISpeakerEmbedder _clusterEmbedder;   // extracts the embedding the clustering sees (may equal _embedder)
    private readonly PyannoteDiarizationConfig _config;
    private readonly int[] _powersetMapping;   // [num_classes * num_speakers], row c = which local-speaker columns class c activates

    // --- probe ---
    public int SampleRate => _segmentation.Metadata.SampleRate;
    public PyannoteSegmentationMetadata SegmentationMetadata => _segmentation.Metadata;
    public ISpeakerEmbedder Embedder => _embedder;

    // --- cost profile (accumulated since construction) ---
    /// <summary>Time spent in the segmentation ONNX forward passes.</summary>
    public double SegmentationSeconds { get; private set; }
    public int SegmentationWindows { get; private set; }
    /// <summary>Time spent extracting a speaker embedding per reused window-speaker (includes the mel frontend).</summary>
    public double EmbeddingSeconds { get; private set; }
    public int EmbeddingCalls { get; private set; }
    /// <summary>Wall time spent inside Process (all stages).</summary>
    public double ProcessSeconds { get; private set; }

    /// <summary>Time in powerset→multilabel, reordering, clustering, stitching and merging — the "diarization minus segmentation minus embeddings" remainder of <see cref="ProcessSeconds"/>.</summary>
    public double PostprocessSeconds => Math.Max(0, ProcessSeconds - SegmentationSeconds - EmbeddingSeconds);

    public PyannoteSpeakerDiarization(PyannoteDiarizationConfig config)
    {
        _config = config;
        // --gpu routes each session's default provider; the explicit stage hints still win when given.
        _segmentation = new PyannoteSegmentationModel(config.SegmentationModel,
            numThreads: config.NumThreads,
            provider: config.SegmentationProvider ?? config.Provider,
            windowShiftRatio: config.WindowShiftRatio,
            deviceId: config.GpuDevice);
        // An embedder injected through the config is adopted and disposed together with this
        // object.
        _embedder = config.Embedder ?? SpeakerEmbedder.Open(config.EmbeddingModel,
            numThreads: config.NumThreads,
            provider: config.EmbeddingProvider ?? config.Provider,
            weSpeakerFrontend: config.WeSpeakerFrontend,
            bucketing: config.EmbeddingBucketing,
            graphSeconds: config.EmbeddingGraphSeconds,
            deviceId: config.GpuDevice);
        // A separate clustering model is opened only when one is named; otherwise the same
        // instance serves both roles, and Dispose relies on that reference equality to avoid
        // disposing it twice.
        _clusterEmbedder = !string.IsNullOrEmpty(config.ClusteringEmbeddingModel)
            ? SpeakerEmbedder.Open(config.ClusteringEmbeddingModel,
                numThreads: config.NumThreads,
                provider: config.EmbeddingProvider ?? config.Provider,
                weSpeakerFrontend: config.WeSpeakerFrontend,
                bucketing: config.EmbeddingBucketing,
                graphSeconds: config.EmbeddingGraphSeconds,
                deviceId: config.GpuDevice)
            : _embedder;
        _powersetMapping = InitPowersetMapping(_segmentation.Metadata);
    }

    /// <summary>Powerset class c → dense indicator over the local-speaker columns it activates (c = 0 silence, then singles, then pairs).</summary>
    private static int[] InitPowersetMapping(PyannoteSegmentationMetadata meta)
    {
        // Rows are indexed by class and columns by local speaker. Row 0 stays all zero, which is
        // silence. With 3 speakers and a maximum of 2 classes, rows 1 to 3 are the single speakers
        // and rows 4 to 6 are the pairs (0,1), (0,2) and (1,2).
        int[] mapping = new int[meta.NumClasses * meta.NumSpeakers];   // NumClasses (7) != NumSpeakers (3): dense 7×3, not triangular
        int c = 1;
        for (int k = 1; k <= meta.PowersetMaxClasses; k++)
        {
            if (k == 1)
            {
                for (int i = 0; i != meta.NumSpeakers; i++)
                {
                    mapping[c * meta.NumSpeakers + i] = 1;
                    ++c;
                }
            }
            else if (k == 2)
            {
                for (int i = 0; i != meta.NumSpeakers; i++)
                {
                    for (int j = i + 1; j < meta.NumSpeakers; j++)
                    {
                        mapping[c * meta.NumSpeakers + i] = 1;
                        mapping[c * meta.NumSpeakers + j] = 1;
                        ++c;
                    }
                }
            }
            else
            {
                // Only sets of one or two speakers are decoded. A model that declares a larger
                // maximum is rejected at construction rather than producing a mapping that is
                // partly wrong.
                throw new NotSupportedException($"powerset_max_classes = {k} is not supported");
            }
        }
        return mapping;
    }

    /// <summary>
    /// Runs diarization over <paramref name="audio"/> (mono float PCM at <see cref="SampleRate"/>, roughly -1..1) and returns the diarisation segments sorted by start time.
    /// <paramref name="callback"/> (if non-null) is invoked with (numDone, numTotal) during the (expensive) embedding-extraction stage.
    /// </summary>
    public List<DiarizationSegment> Process(ReadOnlySpan<float> audio, Action<int, int>? callback = null)
    {
        var sw = Stopwatch.GetTimestamp();
        try
        {
            return ProcessCore(audio, callback);
        }
        finally
        {
            // The time is added in a finally block, so even a Process call that throws is included
            // in ProcessSeconds.
            ProcessSeconds += Stopwatch.GetElapsedTime(sw).TotalSeconds;
        }
    }

    private List<DiarizationSegment> ProcessCore(ReadOnlySpan<float> audio, Action<int, int>? callback)
    {
        int numSamples = audio.Length;

        // 1. Run the segmentation model window-by-window (or batched, when configured) over the audio,
        //    then decode each window's powerset output into a multi-label (#frames x #speakers) 0/1 matrix.
        var sw = Stopwatch.GetTimestamp();
        var (chunks, framesPerChunk, numClasses) = RunSpeakerSegmentationModel(audio);
        SegmentationSeconds += Stopwatch.GetElapsedTime(sw).TotalSeconds;
        SegmentationWindows += chunks.Count;
        if (chunks.Count == 0)
            return new List<DiarizationSegment>();

        var labels = new List<ChunkLabels>(chunks.Count);
        foreach (var chunk in chunks)
            labels.Add(ToMultiLabel(chunk, framesPerChunk, numClasses));

        // With one window there is nothing to cluster, and each local speaker column is reported
        // directly as its own speaker number.
        if (labels.Count == 1)
        {
            // only one chunk — no merging needed
            callback?.Invoke(1, 1);
            return HandleOneChunkSpecialCase(labels[0], numSamples);
        }

        // 2. Speakers per frame (a smoothed count of how many speakers are active at each frame, across all chunks)
        //    and the per-chunk/per-speaker active-sample ranges used for embedding extraction.
        var speakersPerFrame = ComputeSpeakersPerFrame(labels);
        // A timeline whose smoothed count is zero everywhere would select no speaker in any frame,
        // so the result is returned early and clustering is skipped.
        if (speakersPerFrame.Length == 0 || speakersPerFrame.Max() == 0)
            return new List<DiarizationSegment>();

        var (chunkSpeakerPairs, sampleRanges) = GetChunkSpeakerSampleIndexes(labels);

        // With ClusteringEmbedStride > 1, only every Nth window (plus the last) embeds each speaker;
        // the gapped ones are held out and stitched to clusters below.
        List<(int Chunk, int Speaker)>? skipped = null;
        // Zero or negative values are treated as 1, which embeds every window and disables
        // stitching.
        var stride = Math.Max(1, _config.ClusteringEmbedStride);
        if (stride > 1)
        {
            var last = labels.Count - 1;
            skipped = new List<(int, int)>();
            var keptPairs = new List<(int, int)>(chunkSpeakerPairs.Count);
            var keptRanges = new List<List<(int, int)>>(chunkSpeakerPairs.Count);
            for (int k = 0; k < chunkSpeakerPairs.Count; k++)
            {
                var chunk = chunkSpeakerPairs[k].Chunk;
                // The last window is always kept as an anchor so every skipped window has a later
                // anchor to vote against. For example, with stride 3 and 8 windows, windows 0, 3,
                // 6 and 7 embed, and windows 1, 2, 4 and 5 are stitched.
                if (chunk % stride == 0 || chunk == last)
                {
                    keptPairs.Add(chunkSpeakerPairs[k]);
                    keptRanges.Add(sampleRanges[k]);
                }
                else
                    skipped.Add(chunkSpeakerPairs[k]);
            }
            chunkSpeakerPairs = keptPairs;
            sampleRanges = keptRanges;
        }

        var validChunkSpeakers = new List<(int Chunk, int Speaker)>(chunkSpeakerPairs.Count);   // those that actually produced a usable embedding
        sw = Stopwatch.GetTimestamp();
        // validChunkSpeakers is filled in the same order the embeddings are packed, so index i in
        // the clustering result refers to validChunkSpeakers[i]; keep that pairing if the
        // extraction order changes.
        var embeddings = ComputeEmbeddings(audio, chunkSpeakerPairs, sampleRanges, validChunkSpeakers, callback, out int numEmbeddings);
        EmbeddingSeconds += Stopwatch.GetElapsedTime(sw).TotalSeconds;
        // This counts every attempted extraction, including those that returned null or NaN and
        // were dropped, so it can exceed numEmbeddings.
        EmbeddingCalls += sampleRanges.Count;
        if (numEmbeddings == 0)
            return new List<DiarizationSegment>();

        // 3. Cluster them into global "speaker" indices.
        var clusters = FastClustering.Cluster(embeddings, numEmbeddings, _clusterEmbedder.Dim, _config.Clustering);
        if (clusters.Length == 0)
            return new List<DiarizationSegment>();
        // Cluster indices are taken as dense from 0, so the relabelled matrices are
        // maxClusterIndex+1 columns wide; a negative or out-of-range index is skipped later in
        // ReLabel rather than widening the matrix.
        var maxClusterIndex = clusters.Max();

        var chunkSpeakerToCluster = new Dictionary<(int Chunk, int Speaker), int>();
        // Both bounds are checked so that a clustering result shorter than the list of valid
        // embeddings leaves the trailing window-speakers unmapped instead of throwing; unmapped
        // pairs contribute no activity after ReLabel.
        for (int i = 0; i < validChunkSpeakers.Count && i < clusters.Length; i++)
            chunkSpeakerToCluster[validChunkSpeakers[i]] = clusters[i];

        // 3b. Stitch the windows left unembedded by ClusteringEmbedStride to a cluster: each
        //     (window, speaker) votes over the clusters of its neighbouring anchor windows, weighted
        //     by frame overlap. The stride-N clusters stay the speaker inventory.
        if (skipped is { Count: > 0 })
            AssignSkippedWindows(labels, skipped, chunkSpeakerToCluster, stride);

        // 4. Remap each window's local speakers onto the global cluster indices.
        var reLabeled = ReLabel(labels, maxClusterIndex, chunkSpeakerToCluster);

        // 5. Count speakers per frame after remapping; derive the final label matrix; emit segments.
        var (speakerCount, numRows, numCols) = ComputeSpeakerCount(reLabeled, numSamples);
        var finalLabels = FinalizeLabels(speakerCount, numRows, numCols, speakersPerFrame);
        return ComputeResult(finalLabels, numRows, numCols);
    }

    /// <summary>
    /// Diagnostic hook: runs only the segmentation front end of the pipeline — identical framing
    /// and ToMultiLabel decoding — and returns the per-window multi-label matrices plus the
    /// pipeline's own speaker-count derivation (<see cref="ComputeSpeakersPerFrame"/>), without
    /// extracting any embeddings. Lets a rogue segment be localised to its raw window output.
    /// </summary>
    public SegmentationProbe ProbeSegmentation(ReadOnlySpan<float> audio)
    {
        var meta = _segmentation.Metadata;
        int numSamples = audio.Length;

        var (chunks, framesPerChunk, numClasses) = RunSpeakerSegmentationModel(audio);

        if (chunks.Count == 0)
        {
            return new SegmentationProbe(meta,
                new List<SegmentationWindow>(), Array.Empty<int>(), 0);
        }

        var labels = new List<ChunkLabels>(chunks.Count);
        foreach (var chunk in chunks)
            labels.Add(ToMultiLabel(chunk, framesPerChunk, numClasses));

        var windows = new List<SegmentationWindow>(labels.Count);
        for (int i = 0; i < labels.Count; ++i)
        {
            windows.Add(new SegmentationWindow(
                Index: i,
                SampleOffset: i * meta.WindowShift,
                FrameOffset: ChunkFrameOffset(i),
                NumFrames: labels[i].NumFrames,
                Activity: labels[i].Data));
        }

        var speakerCountPerFrame = ComputeSpeakersPerFrame(labels);
        int totalFrames = speakerCountPerFrame.Length;
        // This reproduces the trimming done in ComputeSpeakerCount, so the probe reports the same
        // number of frames that the full pipeline emits when the last window is zero-padded.
        if (numSamples > meta.WindowSize && (numSamples - meta.WindowSize) % meta.WindowShift > 0)
        {
            int t = numSamples / meta.ReceptiveFieldShift;
            if (t >= totalFrames)
                t = totalFrames - 1;
            totalFrames = t + 1;
        }
        else if (numSamples <= meta.WindowSize)
        {
            // For short audio the frame count is limited to the real samples, so frames that cover
            // only padding are not counted. For example, 8000 samples with a receptive field shift
            // of 270 give 29 frames.
            totalFrames = Math.Min(Math.Max(numSamples / meta.ReceptiveFieldShift, 0), totalFrames);
        }

        return new SegmentationProbe(meta, windows, speakerCountPerFrame, totalFrames);
    }

    /// <summary>One sliding window's decoded segmentation output (<see cref="SegmentationProbe"/>).</summary>
    public sealed record SegmentationWindow(int Index, int SampleOffset, int FrameOffset, int NumFrames, int[] Activity);

    /// <summary>Output of <see cref="ProbeSegmentation"/>.</summary>
    public sealed record SegmentationProbe(
        PyannoteSegmentationMetadata Metadata,
        List<SegmentationWindow> Windows,
        int[] SpeakersPerFrame,
        int NumFrames);

    private (List<float[]> Chunks, int FramesPerChunk, int NumClasses) RunSpeakerSegmentationModel(ReadOnlySpan<float> audio)
    {
        var meta = _segmentation.Metadata;
        int numSamples = audio.Length;
        int windowSize = meta.WindowSize;
        int windowShift = meta.WindowShift;

        int framesPerChunk = 0;
        int numClasses = 0;
        var chunks = new List<float[]>();

        if (numSamples <= 0)
            return (chunks, framesPerChunk, numClasses);

        // Audio no longer than one window is zero-padded to the full window size, because the
        // model is always fed windowSize samples.
        if (numSamples <= windowSize)
        {
            var padded = new float[windowSize];
            audio.CopyTo(padded);
            chunks.Add(_segmentation.Forward(padded, out framesPerChunk, out numClasses));
            return (chunks, framesPerChunk, numClasses);
        }

        // All windows are full windowSize (the last one zero-padded); batched forwards remove
        // per-call overhead.
        int numFullChunks = (numSamples - windowSize) / windowShift + 1;
        bool hasRemainder = (numSamples - windowSize) % windowShift > 0;
        int totalChunks = numFullChunks + (hasRemainder ? 1 : 0);
        // The clamp keeps the batch between one window and the total number of windows, so a
        // setting of 0 still makes progress.
        int batchSize = Math.Clamp(_config.SegmentationBatchWindows, 1, totalChunks);

        // The buffer is reused between calls and only ever grows, which makes concurrent Process
        // calls on one instance unsafe.
        if (_segBatchInput.Length < batchSize * windowSize)
            _segBatchInput = new float[batchSize * windowSize];

        for (int i = 0; i < totalChunks; i += batchSize)
        {
            int count = Math.Min(batchSize, totalChunks - i);
            for (int k = 0; k < count; ++k)
            {
                var dst = _segBatchInput.AsSpan(k * windowSize, windowSize);
                int chunk = i + k;
                if (chunk < numFullChunks)
                {
                    audio.Slice(chunk * windowShift, windowSize).CopyTo(dst);
                }
                else
                {
                    // The padded window starts where the next full window would start,
                    // numFullChunks * windowShift, so its offset is the same i * WindowShift that
                    // the other stages assume.
                    var rest = audio.Slice(numFullChunks * windowShift);
                    rest.CopyTo(dst);
                    dst.Slice(rest.Length).Clear();
                }
            }

            chunks.AddRange(_segmentation.Forward(
                _segBatchInput.AsMemory(0, count * windowSize), count, out framesPerChunk, out numClasses));
        }
        return (chunks, framesPerChunk, numClasses);
    }

    /// <summary>Decode powerset class indices into a multi-label (#frames x #speakers) 0/1 matrix using the powerset mapping.</summary>
    private ChunkLabels ToMultiLabel(float[] logits, int numFrames, int numClasses)
    {
        int numSpeakers = _segmentation.Metadata.NumSpeakers;
        var data = new int[numFrames * numSpeakers];
        for (int i = 0; i != numFrames; ++i)
        {
            int maxClass = 0;
            // Ties keep the lowest class index because only a strictly greater score replaces the
            // current maximum, so an all-equal frame decodes as silence.
            float maxScore = logits[i * numClasses];
            for (int c = 1; c < numClasses; ++c)
            {
                float score = logits[i * numClasses + c];
                if (score > maxScore)
                {
                    maxScore = score;
                    maxClass = c;
                }
            }
            Array.Copy(
                _powersetMapping, maxClass * numSpeakers,
                data, i * numSpeakers,
                numSpeakers);
        }
        return new ChunkLabels { Data = data, NumFrames = numFrames, NumCols = numSpeakers };
    }

    /// <summary>Per-frame smoothed speaker-activity count, pooled over all chunks' label matrices.</summary>
    private int[] ComputeSpeakersPerFrame(List<ChunkLabels> labels)
    {
        var meta = _segmentation.Metadata;
        int numChunks = labels.Count;
        // Total timeline length (in model frames), rounded down.
        int f = ((meta.WindowSize + (numChunks - 1) * meta.WindowShift) / meta.ReceptiveFieldShift) + 1;
        var speakerCount = new float[f];
        var normalizer = new float[f];
        for (int i = 0; i != numChunks; ++i)
        {
            int start = ChunkFrameOffset(i);
            var labelI = labels[i];
            for (int j = 0; j < labelI.NumFrames; ++j)
            {
                int idx = start + j;
                // Rounding in ChunkFrameOffset can push the last frames of a late window past f,
                // so those frames are dropped.
                if (idx >= f)
                    break;
                int sum = 0;
                for (int k = 0; k < labelI.NumCols; ++k)
                    sum += labelI[j, k];
                speakerCount[idx] += sum;
                normalizer[idx]++;
            }
        }
        var result = new int[f];
        for (int i = 0; i < f; ++i)
            result[i] = (int)(speakerCount[i] / (normalizer[i] + 1e-12f) + _config.SpeakerCountBias);
        return result;
    }

    /// <summary>Frame offset of chunk <paramref name="i"/> within the (concatenated per-chunk) model-frame timeline.</summary>
    private int ChunkFrameOffset(int i)
    {
        var meta = _segmentation.Metadata;
        // The offset is rounded to the nearest frame. For example, a 16 000-sample shift with a
        // 270-sample frame shift gives 59.26 for window 1, which becomes 59.
        return (int)(i * (float)meta.WindowShift / meta.ReceptiveFieldShift + 0.5);
    }

    /// <summary>
    /// For each chunk & local speaker with at least 10 frames of "pure" (non-overlapped) activity,
    /// record the corresponding sample ranges within the audio.
    /// </summary>
    private (List<(int Chunk, int Speaker)> ChunkSpeakers, List<List<(int Start, int End)>> SampleRanges) GetChunkSpeakerSampleIndexes(
        List<ChunkLabels> labels)
    {
        var meta = _segmentation.Metadata;
        const int minSpeechFrames = 10;
        var chunkEmbeddingIndexes = new List<(int Chunk, int Speaker)>();
        var chunkEmbeddingRanges = new List<List<(int Start, int End)>>();
        for (int i = 0; i < labels.Count; ++i)
        {
            // Frames where two or more speakers overlap are removed before counting, so the
            // 10-frame minimum and the sample ranges use only frames where a single speaker is
            // active.
            var labelI = ExcludeOverlap(labels[i]);
            int numFrames = labelI.NumFrames;
            int offset = i * meta.WindowShift;  // offset of this chunk within the full audio, in samples

            for (int k = 0; k != meta.NumSpeakers; ++k)
            {
                int sum = 0;
                for (int j = 0; j < numFrames; ++j)
                    sum += labelI[j, k];

                if (sum < minSpeechFrames)
                    continue;

                var ranges = new List<(int start, int end)>();
                bool inSpeech = false;
                int begin = 0;
                for (int j = 0; j != numFrames; ++j)
                {
                    if (labelI[j, k] != 0)
                    {
                        if (!inSpeech)
                        {
                            inSpeech = true;
                            begin = j;
                        }
                    }
                    else if (inSpeech)
                    {
                        inSpeech = false;
                        // Frame index / frame count scaled by window size gives the sample position within the chunk.
                        ranges.Add(((int)((float)begin / numFrames * meta.WindowSize + offset),
                                       (int)((float)j / numFrames * meta.WindowSize + offset)));
                    }
                }
                if (inSpeech)
                {
                    // A run that is still open at the end of the window is closed at the last
                    // frame's start, so the last frame itself is not included.
                    ranges.Add(((int)((float)begin / numFrames * meta.WindowSize + offset),
                                   (int)((float)(numFrames - 1) / numFrames * meta.WindowSize + offset)));
                }

                chunkEmbeddingIndexes.Add((i, k));
                chunkEmbeddingRanges.Add(ranges);
            }
        }
        return (chunkEmbeddingIndexes, chunkEmbeddingRanges);
    }

    /// <summary>Drop overlapped-speech frames (≥2 speakers active) from each window before embedding, so embeddings are single-speaker-dominant.</summary>
    private static ChunkLabels ExcludeOverlap(ChunkLabels label)
    {
        int[] data = new int[label.NumFrames * label.NumCols];
        for (int i = 0; i != label.NumFrames; ++i)
        {
            int sum = 0;
            for (int j = 0; j < label.NumCols; ++j)
                sum += label[i, j];

            if (sum < 2)
            {
                // not an overlapped-speech frame (0 or 1 speakers active) — keep that row, zero out the rest
                Array.Copy(
                    label.Data, i * label.NumCols,
                    data, i * label.NumCols,
                    label.NumCols);
            }
        }
        return new ChunkLabels { Data = data, NumFrames = label.NumFrames, NumCols = label.NumCols };
    }

    /// <summary>Gather each (window, speaker)'s audio from its sample ranges and extract a speaker embedding; collect the successful ones.</summary>
    private float[] ComputeEmbeddings(
        ReadOnlySpan<float> audio,
        List<(int Chunk, int Speaker)> chunkSpeakers,
        List<List<(int Start, int End)>> sampleRanges,
        List<(int Chunk, int Speaker)> validChunkSpeakers,
        Action<int, int>? callback,
        out int numEmbeddings)
    {
        int numSamples = audio.Length;
        int dim = _clusterEmbedder.Dim;
        var numRows = sampleRanges.Count;
        var embeddings = new float[numRows * dim];

        // The worker count is limited to the number of rows so that there are never more parallel
        // tasks than embeddings to compute.
        int workers = Math.Clamp(_config.EmbeddingWorkers, 1, Math.Max(1, numRows));
        // Optional cost cap: centre-crop each gathered anchor to N seconds; 0 leaves it untouched.
        int cap = _config.ClusteringEmbedMaxSeconds > 0
            ? (int)Math.Round(_config.ClusteringEmbedMaxSeconds * _clusterEmbedder.SampleRate)
            : 0;
        // Anchors gathered per round: one at a time for a single worker, twice the worker count otherwise.
        int window = workers == 1 ? 1 : workers * 2;
        var staged = new float[window][];
        var computed = new float[window][];

        // Only successful embeddings are written, packed at stride `dim`.
        numEmbeddings = 0;
        for (int s = 0; s < numRows;)
        {
            int w = Math.Min(window, numRows - s);
            for (int t = 0; t < w; ++t)
                staged[t] = CentreCap(PyannoteSpeakerDiarization.Gather(audio, sampleRanges[s + t], numSamples), cap);

            if (workers == 1)
            {
                for (int t = 0; t < w; ++t)
                    computed[t] = _clusterEmbedder.Compute(staged[t]);
            }
            else
                System.Threading.Tasks.Parallel.For(0, w, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = workers },
                                    t => { computed[t] = _clusterEmbedder.Compute(staged[t]); });

            for (int t = 0; t < w; ++t)
            {
                var e = computed[t];
                // Null or NaN embeddings are skipped and leave no gap, so every embedding before
                // numEmbeddings*dim is valid; the rest of the buffer stays zero and is never read.
                if (e != null && !e.Any(float.IsNaN))
                {
                    Array.Copy(e, 0, embeddings, numEmbeddings * dim, dim);
                    validChunkSpeakers.Add(chunkSpeakers[s + t]);
                    ++numEmbeddings;
                }
                callback?.Invoke(s + t + 1, numRows);
                staged[t] = null!;   // drop the gathered clip so its buffer can be reclaimed
                computed[t] = null!; // embeddings keeps the float bits copied above
            }
            // This moves forward by the full window size; the last round may handle fewer than
            // window rows, which is fine because w limits every loop.
            s += window;
        }
        return embeddings;
    }

    /// <summary>
    /// <see cref="PyannoteDiarizationConfig.ClusteringEmbedStride"/> stitch: each window left out
    /// of the stride embedding joins its overlap-weighted plurality cluster. Votes come from the
    /// neighbouring anchor windows at <c>chunk - chunk % stride</c> and the next stride multiple
    /// (capped at the last window), grouped per window; each candidate cluster is weighted by its
    /// summed frame overlap with the speaker. Highest overlap claims first; ties break by speaker
    /// column, then by cluster index.
    /// </summary>
    private void AssignSkippedWindows(
        List<ChunkLabels> labels,
        List<(int Chunk, int Speaker)> skipped,
        Dictionary<(int Chunk, int Speaker), int> map,
        int stride)
    {
        int last = labels.Count - 1;
        foreach (var group in skipped.GroupBy(k => k.Chunk))
        {
            int chunk = group.Key;
            // prev is the nearest anchor at or below this window. next is capped at the last
            // window, so both are anchors when the kept set includes the last window.
            int prev = chunk - chunk % stride;
            int next = Math.Min(prev + stride, last);
            var voter = labels[chunk];
            int voterOffset = ChunkFrameOffset(chunk);
            var votes = new List<(int VoterSpeaker, int Cluster, int Overlap)>();   // voter col, candidate cluster, frame overlap

            foreach (var (_, voterSpeaker) in group)
            {
                var combined = new Dictionary<int, int>();   // candidate cluster -> summed frame overlap
                // Distinct stops one neighbour from counting twice when prev and next are the same
                // window, which happens near the end of the audio.
                foreach (int n in new[] { prev, next }.Distinct())
                {
                    var neighbour = labels[n];
                    // The offset places the neighbour's frames on the voter's timeline. A negative
                    // offset means the neighbour starts earlier, so the voter's frames are read
                    // from index 0.
                    int nOffset = ChunkFrameOffset(n) - voterOffset;
                    for (int c = 0; c < neighbour.NumCols; ++c)
                    {
                        if (!map.TryGetValue((n, c), out int cluster))
                            continue;
                        int overlap = 0;
                        for (int f = Math.Max(0, nOffset); f < voter.NumFrames && (f - nOffset) < neighbour.NumFrames; ++f)
                        {
                            if (voter[f, voterSpeaker] != 0 && neighbour[f - nOffset, c] != 0)
                                ++overlap;
                        }
                        // Clusters that never overlap this speaker get no vote, so a speaker with
                        // zero overlap stays unmapped and contributes nothing in ReLabel.
                        if (overlap > 0)
                            combined[cluster] = combined.GetValueOrDefault(cluster) + overlap;
                    }
                }
                foreach (var (cluster, overlap) in combined)
                    votes.Add((voterSpeaker, cluster, overlap));
            }

            // Assign in descending total overlap so the most anchored window speaker takes its
            // cluster first; each window speaker and each cluster takes at most one vote, so a
            // window's speakers land on distinct clusters.
            var usedSpeakers = new HashSet<int>();
            var usedClusters = new HashSet<int>();
            foreach (var v in votes.OrderByDescending(x => x.Overlap).ThenBy(x => x.VoterSpeaker).ThenBy(x => x.Cluster))
            {
                if (usedSpeakers.Contains(v.VoterSpeaker) || usedClusters.Contains(v.Cluster))
                    continue;
                map[(chunk, v.VoterSpeaker)] = v.Cluster;
                usedSpeakers.Add(v.VoterSpeaker);
                usedClusters.Add(v.Cluster);
            }
        }
    }

    /// <summary>
    /// Keep a gathered anchor's <paramref name="cap"/>-sample centre span; 0 returns it untouched.
    /// </summary>
    internal static float[] CentreCap(float[] buf, int cap)
        => cap > 0 && buf.Length > cap ? buf.AsSpan((buf.Length - cap) / 2, cap).ToArray() : buf;

    /// <summary>Concatenate the (clamped) sample ranges of one window-speaker.</summary>
    private static float[] Gather(ReadOnlySpan<float> audio, List<(int Start, int End)> ranges, int n)
    {
        int total = 0;
        foreach (var (b, e) in ranges)
        {
            // Only the end of the audio is enforced. Both range bounds are clamped to n, and empty
            // or inverted ranges are skipped so the two passes agree on the total.
            int be = Math.Min(e, n), bb = Math.Min(b, n);
            if (be > bb) total += be - bb;
        }
        var buf = new float[total];
        int o = 0;
        foreach (var (b, e) in ranges)
        {
            int be = Math.Min(e, n), bb = Math.Min(b, n);
            if (be <= bb) continue;
            audio.Slice(bb, be - bb).CopyTo(buf.AsSpan(o));
            o += be - bb;
        }
        return buf;
    }

    /// <summary>Remap each chunk's local speaker columns onto global cluster indices (new shape: same frame count x (maxClusterIndex+1), zero-filled).</summary>
    private static List<ChunkLabels> ReLabel(List<ChunkLabels> labels, int maxClusterIndex, Dictionary<(int Chunk, int Speaker), int> chunkSpeakerToCluster)
    {
        var result = new List<ChunkLabels>(labels.Count);
        int numCols = maxClusterIndex + 1;
        for (int i = 0; i < labels.Count; ++i)
        {
            var label = labels[i];
            var data = new int[label.NumFrames * numCols];   // zero-initialised
            for (int j = 0; j < label.NumCols; ++j)
            {
                if (!chunkSpeakerToCluster.TryGetValue((i, j), out int cluster) || cluster < 0 || cluster >= numCols)
                    continue;
                for (int k = 0; k != label.NumFrames; ++k)
                {
                    // Only exact 1s are copied, and two local columns that map to the same cluster
                    // combine as a logical OR.
                    if (label[k, j] == 1)
                        data[k * numCols + cluster] = 1;
                }
            }
            result.Add(new ChunkLabels { Data = data, NumFrames = label.NumFrames, NumCols = numCols });
        }
        return result;
    }

    /// <summary>Pool overlapping-chunk frame votes (already remapped onto global cluster indices) into the per-frame, per-cluster speaker count.</summary>
    private (int[] SpeakerCount, int NumFrames, int NumClusters) ComputeSpeakerCount(List<ChunkLabels> labels, int numSamples)
    {
        var meta = _segmentation.Metadata;
        int numChunks = labels.Count;
        int f = ((meta.WindowSize + (numChunks - 1) * meta.WindowShift) / meta.ReceptiveFieldShift) + 1;
        int numSpeakers = labels[0].NumCols;
        int[] speakerCount = new int[f * numSpeakers];   // zero-initialised
        for (int i = 0; i != numChunks; ++i)
        {
            int start = ChunkFrameOffset(i);
            var labelsI = labels[i];
            for (int j = 0; j < labelsI.NumFrames; ++j)
            {
                int idx = start + j;
                if (idx >= f)
                    break;
                for (int k = 0; k < numSpeakers; ++k)
                    speakerCount[idx * numSpeakers + k] += labelsI[j, k];
            }
        }
        // When the last window was padded, the output is cut at the last frame of real audio, so
        // segments never extend into the padding.
        if ((numSamples - meta.WindowSize) % meta.WindowShift > 0)
        {
            int t = numSamples / meta.ReceptiveFieldShift;
            if (t >= f)
                t = f - 1;
            return (speakerCount, t + 1, numSpeakers);
        }
        return (speakerCount, f, numSpeakers);
    }

    /// <summary>For each frame, keep only the top-<paramref name="speakersPerFrame"/> speakers (by summed vote) as 1, the rest 0.</summary>
    private static int[] FinalizeLabels(int[] count, int numRows, int numCols, int[] speakersPerFrame)
    {
        int[] result = new int[numRows * numCols];  // zero-initialised
        for (int i = 0; i != numRows; ++i)
        {
            // Frames past the end of speakersPerFrame are left with no speaker.
            int topk = i < speakersPerFrame.Length ? speakersPerFrame[i] : 0;
            if (topk == 0)
                continue;
            int[] ind = TopkIndex(count, i * numCols, numCols, topk);
            foreach (int k in ind)
                result[i * numCols + k] = 1;
        }
        return result;
    }

    /// <summary>Return the indices of the <paramref name="topk"/> largest values in <paramref name="values"/>[offset .. offset+size), ties broken by index order.</summary>
    private static int[] TopkIndex(int[] values, int offset, int size, int topk)
    {
        topk = Math.Max(0, Math.Min(size, topk));
        if (topk == 0)
            return Array.Empty<int>();

        int[] indexes = new int[size];
        for (int i = 0; i < size; ++i)
            indexes[i] = i;
        // The comparator sorts by descending count and then ascending index, which makes the ties
        // deterministic.
        Array.Sort(indexes, (a, b) =>
        {
            int cmp = values[offset + b].CompareTo(values[offset + a]);
            return cmp != 0 ? cmp : a.CompareTo(b);
        });
        return indexes[..topk];
    }

    /// <summary>Turn a per-frame speaker-label matrix into [start, end] segments per cluster, smooth out gaps, and drop segments shorter than MinDurationOn.</summary>
    private List<DiarizationSegment> ComputeResult(int[] finalLabels, int numFrames, int numSpeakers)
    {
        var meta = _segmentation.Metadata;
        float frameShift = (float)meta.ReceptiveFieldShift / meta.SampleRate;
        // Each segment time is shifted by half the receptive field so it points to the centre of
        // the frame rather than its start.
        float frameShiftOffset = 0.5f * meta.ReceptiveFieldSize / meta.SampleRate;

        var result = new List<DiarizationSegment>();
        for (int k = 0; k != numSpeakers; ++k)
        {
            var this_result = new List<DiarizationSegment>();
            // Frame 0 is read before the loop so that a segment beginning at the very first frame
            // gets start 0.
            bool inSegment = numFrames > 0 && finalLabels[k] > 0;
            int start = inSegment ? 0 : -1;
            for (int i = 1; i < numFrames; ++i)
            {
                int v = finalLabels[i * numSpeakers + k];
                if (inSegment)
                {
                    if (v == 0)
                    {
                        this_result.Add(new DiarizationSegment(start * frameShift + frameShiftOffset,
                                                               i * frameShift + frameShiftOffset,
                                                               k));
                        inSegment = false;
                    }
                }
                else
                {
                    if (v == 1)
                    {
                        inSegment = true;
                        start = i;
                    }
                }
            }
            if (inSegment)
                this_result.Add(new DiarizationSegment(start * frameShift + frameShiftOffset,
                                                       (numFrames - 1) * frameShift + frameShiftOffset,
                                                       k));
            MergeSegments(this_result);
            foreach (var segment in this_result)
            {
                // The comparison is strict, so a segment exactly MinDurationOn long is dropped.
                // The check happens after merging, so short pieces joined together can survive.
                if (segment.Duration > _config.MinDurationOn)
                    result.Add(segment);
            }
        }
        return SortByStartTime(result);
    }

    /// <summary>Special case for a single chunk: drop the zero-padded tail frames (when the audio isn't shift-aligned) and emit the segments directly.</summary>
    private List<DiarizationSegment> HandleOneChunkSpecialCase(ChunkLabels labels, int numSamples)
    {
        var meta = _segmentation.Metadata;
        if (numSamples < meta.WindowSize || (numSamples - meta.WindowSize) % meta.WindowShift > 0)
        {
            // The frame count is limited to the real samples, and the min stops it from going past
            // the model's own frame count.
            int droppedEndFrames = Math.Min(numSamples / meta.ReceptiveFieldShift, labels.NumFrames);
            return ComputeResult(labels.Data, droppedEndFrames, labels.NumCols);
        }
        return ComputeResult(labels.Data, labels.NumFrames, labels.NumCols);
    }

    /// <summary>Merge segments of the same speaker separated by no more than MinDurationOff seconds of silence.</summary>
    private void MergeSegments(List<DiarizationSegment> segments)
    {
        float offThreshold = _config.MinDurationOff;
        bool mergedOne = true;
        while (mergedOne)
        {
            mergedOne = false;
            for (int i = 0; i < segments.Count - 1; ++i)
            {
                var seg0 = segments[i];
                var seg1 = segments[i + 1];
                DiarizationSegment? merged = null;
                // Only segments that are apart are merged. Touching or overlapping ones are left
                // alone, and the gap can be at most MinDurationOff.
                if (seg0.End < seg1.Start && seg0.End + offThreshold >= seg1.Start)
                    merged = new DiarizationSegment(seg0.Start, seg1.End, seg0.Speaker);
                else if (seg1.End < seg0.Start && seg1.End + offThreshold >= seg0.Start)
                    merged = new DiarizationSegment(seg1.Start, seg0.End, seg0.Speaker);

                if (merged.HasValue)
                {
                    segments[i] = merged.Value;
                    segments.RemoveAt(i + 1);
                    mergedOne = true;
                    // The scan restarts after every merge, which is quadratic in the number of
                    // segments but keeps the indices valid after RemoveAt.
                    break;
                }
            }
        }
    }

    /// <summary>Sort segments by start time (ties broken by speaker id).</summary>
    public static List<DiarizationSegment> SortByStartTime(List<DiarizationSegment> segments)
    {
        var result = new List<DiarizationSegment>(segments);
        result.Sort((a, b) => a.Start == b.Start ? a.Speaker.CompareTo(b.Speaker) : a.Start.CompareTo(b.Start));
        return result;
    }

    /// <summary>One chunk's decoded activity: per-frame, per-speaker multi-label 0/1 matrix (flat, frames × cols, row-major).</summary>
    private sealed class ChunkLabels
    {
        public required int[] Data { get; init; }
        public required int NumFrames { get; init; }
        public required int NumCols { get; init; }
        public int this[int frame, int col] => Data[frame * NumCols + col];
    }

    private float[] _segBatchInput = Array.Empty<float>();

    public void Dispose()
    {
        _segmentation.Dispose();
        // The clustering embedder is disposed only when it is a separate instance, so a shared
        // embedder is never disposed twice.
        if (!ReferenceEquals(_clusterEmbedder, _embedder))
            _clusterEmbedder.Dispose();
        _embedder.Dispose();
    }
}
