using System.Collections.Concurrent;
using System.Numerics;
using System.Runtime.InteropServices;
using Common;
using Obratia.Glimpse.Core;
using Serilog;
using SkiaSharp;
using static Common.DibModules;

public class LogoDetector : IDisposable
{
    private readonly IMultimodalEmbedder _embedder;
    private readonly IMultimodalReranker? _reranker;
    private bool _disposed;
    private volatile int _framesProcessed;
    private volatile int _totalFrames;
    /// <summary>
    /// This is the maximum number of chunk video embeddings in flight at once, enforced by the
    /// semaphore.
    /// </summary>
    private const int MaxParallelChunks = 4;
    public string TempFrameDirectoryPath { get; }
    public List<FrameSimilaritySearchResult> FrameSimilaritySearchResults { get => _frameSimilaritySearchResults; }
    private List<FrameSimilaritySearchResult> _frameSimilaritySearchResults =new ();

    /// <summary>The crop scheme that was in effect while producing the searched-for embeddings
    /// — sourced from the cache file header when present, otherwise the default scheme.</summary>
    public CropScheme? SearchCropScheme { get; private set; }

    /// <summary>Warnings from decoder fallbacks etc. captured during search; callers should
    /// surface them to the end user (e.g. via GlimpseResult.msg).</summary>
    public string? LastWarning { get; private set; }

    /// <summary>Query embedding (text and/or image) computed during the last search.
    /// Persisted by callers so scrub refinement can run Rocchio scoring locally without
    /// going back through the embedder.</summary>
    public float[]? LastQueryEmbedding { get; private set; }

    /// <summary>Cliff-detection groups that organized the last search's results. Empty when
    /// smart filtration is disabled or no results were produced. Caller can use this to
    /// reconstruct rank→(score, frameNumber) for local client-side Rocchio refinement.</summary>
    public IReadOnlyList<CliffGroupInfo> LastCliffGroups { get; private set; } = Array.Empty<CliffGroupInfo>();

    /// <summary>CUDA device indices used by the embedding backend, or null if not applicable.</summary>
    public int[]? GpuDevices => (_embedder as LlamaServerEmbedder)?.GpuDevices;

    public LogoDetector(VisionConfiguration visionConfiguration, IMultimodalEmbedder embedder, IMultimodalReranker? reranker = null)
    {
        // This is empty when no frame output path is configured. The Execute methods throw on
        // empty, and the search-time filters skip their disk checks.
        TempFrameDirectoryPath = visionConfiguration.frameEmbeddingOutputs?.frameOutputPath ?? String.Empty;
        _embedder = embedder;
        _reranker = reranker;
    }

    /// <summary>Returns 0–100 progress for the running embedding job.</summary>
    public int GetProgress()
    {
        var total = _totalFrames;
        // A total of 0 means no job has started yet; returning 0 avoids dividing by zero.
        if (total == 0) return 0;
        // Worked example: 37 of 200 frames gives (int)18.5 = 18.
        return (int)(100.0 * _framesProcessed / total);
    }

    public void GetFrames(VisionConfiguration visionConfiguration, CancellationToken token)
    {
        if (string.IsNullOrEmpty(visionConfiguration.videoFile))
            throw new ArgumentException("videoFile is null or empty");

        var configuration = new Configuration {videoFile = visionConfiguration.videoFile};
        Log.Information($"Writing frames to temporary directory: {TempFrameDirectoryPath}");

        var dm = new DibModules(configuration,
            new TrimmableStream(),
            new TrimmableStream(), false);

        using var inputContainer = DibModules.CreateVideoReader(visionConfiguration.videoFile, token) 
                                   ?? throw new Exception($"couldn't create reader for '{visionConfiguration.videoFile}'");

        // Extract frames keeping the video's native aspect ratio, with the long side scaled
        // to the model's tile size, so the embedder sees the same distribution it will see
        // at query time.
        int frameMaxDim = 448;
        int frameWidth = 448;
        int frameHeight = 448;
        double sourceFps = 30.0;
        using (var containerFrameProps = inputContainer.GetVideoProperties(0))
        {
            var vw = containerFrameProps.GetWidth();
            var vh = containerFrameProps.GetHeight();
            sourceFps = containerFrameProps.GetFrameRate().ToDouble();
            Log.Information("Native video resolution: {w}x{h} @ {fps:F2} fps", vw, vh, sourceFps);
            var longSide = Math.Max(vw, vh);
            if (longSide > 0)
            {
                // The long side is scaled to 448 and each side is rounded to a multiple of 4, with
                // a minimum of 4. For example, 1920x1080 gives 448 wide and
                // round(448*1080/1920/4)*4 = round(63)*4 = 252 high, so the aspect ratio is kept
                // within rounding.
                frameWidth  = Math.Max(4, (int)(Math.Round(frameMaxDim * (double)vw / longSide / 4.0)) * 4);
                frameHeight = Math.Max(4, (int)(Math.Round(frameMaxDim * (double)vh / longSide / 4.0)) * 4);
            }
        }
        Log.Information("Frame extraction size: {w}x{h}", frameWidth, frameHeight);

        // When videoIndexSeconds is set it overrides frameIndexInterval — convert to a frame count
        // using the video's native fps so the caller doesn't need to know the frame rate.
        int frameIndexInterval;
        if (visionConfiguration.videoIndexSeconds is > 0)
        {
            // videoIndexSeconds is converted to a frame count at the native rate, with a minimum
            // of 1. For example, 29.97 fps and 2 s give round(59.94) = 60, so every 60th frame is
            // kept.
            frameIndexInterval = (int)Math.Max(1, Math.Round(sourceFps * visionConfiguration.videoIndexSeconds!.Value));
            Log.Information("Frame interval: {interval} frames ({seconds:F1} s at {fps:F2} fps)",
                frameIndexInterval, visionConfiguration.videoIndexSeconds, sourceFps);
        }
        else
        {
            frameIndexInterval = visionConfiguration.frameIndexInterval ?? 50;
            Log.Information("Frame interval: {interval} frames", frameIndexInterval);
        }

        try
        {
            DibModules.IndexVideoEveryNthFrame(inputContainer, TempFrameDirectoryPath, frameIndexInterval, token,
                frameWidth, frameHeight);
            inputContainer?.EndIndex().Check();
        }
        catch (Exception ex) when (ex.Message.Contains("no decompressors") || ex is Obratia.Glimpse.Core.CreationException)
        {
            // DIB's container reader found a video track but no decompressor matched
            // its codec. Rather than surfacing this to the end user as "No video stream
            // found", fall back to ffmpeg for frame extraction so the embedding pipeline
            // (which is independent of DIB decompression) continues.
            var msg = "DIB decompressor not found for this codec — falling back to ffmpeg for frame extraction. (" + ex.Message + ")";
            Log.Warning(msg);
            LastWarning = msg;
            FfmpegExtractFrames(visionConfiguration.videoFile, TempFrameDirectoryPath, frameIndexInterval,
                frameWidth, frameHeight);
        }
    }

    /// <summary>
    /// Decoder fallback when DIB doesn't have a decompressor for the source codec (e.g. some
    /// HEVC Main-10 clips). Extracts every Nth frame as JPEG using ffmpeg, producing files
    /// named by their absolute frame number so the rest of the pipeline (which expects
    /// {frameNumber:D8}.jpg) works unchanged.
    /// </summary>
    private static void FfmpegExtractFrames(string videoFile, string framesDir, int interval, int width, int height)
    {
        // ffmpeg's select expression: pick every Nth frame. After select, frames renumber from 0,
        // so the files are renamed afterwards to their original frame numbers.
        var filter = $"select='not(mod(n\\,{interval}))',scale={width}:{height}:force_original_aspect_ratio=decrease,pad={width}:{height}:(ow-iw)/2:(oh-ih)/2";
        var tmpPattern = Path.Combine(framesDir, "tmp_%08d.jpg");

        var psi = new System.Diagnostics.ProcessStartInfo("ffmpeg")
        {
            RedirectStandardError = true,
            RedirectStandardOutput = true,
            UseShellExecute = false,
        };
        // ArgumentList passes each argument unquoted, so paths containing spaces stay intact.
        // -vsync 0 stops ffmpeg from duplicating or dropping selected frames to hold a constant
        // rate.
        foreach (var arg in new[] { "-y", "-i", videoFile, "-vf", filter, "-vsync", "0", "-q:v", "2", tmpPattern })
            psi.ArgumentList.Add(arg);
        Log.Information("ffmpeg fallback: {args}", string.Join(" ", psi.ArgumentList));

        using var proc = System.Diagnostics.Process.Start(psi) ?? throw new Exception("Failed to start ffmpeg — is it on PATH?");
        // Standard error is read to the end before WaitForExit, so a full error pipe cannot block
        // ffmpeg from exiting.
        var stderr = proc.StandardError.ReadToEnd();
        proc.WaitForExit();
        if (proc.ExitCode != 0)
            throw new Exception($"ffmpeg exited with code {proc.ExitCode}:\n{stderr}");

        // Renumber tmp_NNNNNNNN.jpg → FRAMENUMBER.jpg. Frame N in the original stream was
        // selected when mod(n, interval) == 0, i.e. at original-stream frame number N*interval.
        var written = Directory.GetFiles(framesDir, "tmp_*.jpg").OrderBy(f => f).ToArray();
        for (int i = 0; i < written.Length; i++)
        {
            // The i-th temp file in sorted order is renamed to frame i*interval. For example, with
            // interval 50, the file at i = 2 becomes 00000100.jpg.
            long frameNumber = (long)i * interval;
            var dst = Path.Combine(framesDir, $"{frameNumber:D8}.jpg");
            File.Move(written[i], dst, overwrite: true);
        }
        Log.Information("ffmpeg fallback: extracted {n} frames to {dir}", written.Length, framesDir);
    }

    public async Task GetEmbeddingsAndSaveToBinaryFileAsync(string tempFrameDirectoryPath,
        string embeddingsBinaryOutputFilePath, CropScheme? scheme = null,
        CancellationToken token = default, float complexityThreshold = 0.05f)
    {
        if (string.IsNullOrEmpty(tempFrameDirectoryPath))
            throw new ArgumentException("tempFrameDirectoryPath is null or empty");

        Log.Information("Starting embedding generation for {count} frames",
            Directory.GetFiles(tempFrameDirectoryPath, "*.jpg").Length);
        if (embeddingsBinaryOutputFilePath is not null)
        {
            var outputDir = Path.GetDirectoryName(embeddingsBinaryOutputFilePath);
            if (!string.IsNullOrEmpty(outputDir))
            {
                Directory.CreateDirectory(outputDir);
                Log.Information("Created output directory: {directory}", outputDir);
            }

            var effectiveScheme = scheme ?? new CropScheme(2, 0.3f);
            using var writer = new BinaryWriter(File.Open(embeddingsBinaryOutputFilePath, FileMode.Create));
            // The header order is int version, int NumLayers, float Overlap, then a
            // length-prefixed model string. The v6 branch of GetFrameSimilaritiesAsync and
            // LoadFrameEmbeddingGroupsFromBinary read it back in exactly this order, so a change
            // on either side breaks both.
            writer.Write(6);
            writer.Write(effectiveScheme.NumLayers);
            writer.Write(effectiveScheme.Overlap);
            writer.Write(_embedder.ModelName);
            Log.Information("Binary file header written, version 6, crop scheme: {scheme}, model: {model}",
                effectiveScheme, _embedder.ModelName);

            var imagePaths = Directory.GetFiles(tempFrameDirectoryPath, "*.jpg")
                .Where(p => !Path.GetFileName(p).StartsWith('.'))
                .OrderBy(p => p)
                .ToArray();

            _totalFrames = imagePaths.Length;
            _framesProcessed = 0;
            // Frames below this brightness standard deviation are dropped before embedding.
            // Setting it to 0 disables the filter, because complexity is never negative.
            float ComplexityThreshold = complexityThreshold;

            // Cosine dedup against the last kept frame. lastKeptFullEmbedding and
            // lastKeptFrameNumber persist across the whole run so the dedup crosses
            // pipelining boundaries. We only keep a frame if cosine(this.full, kept.full)
            // is below CosineDedupThreshold OR the gap exceeds CosineDedupMaxFrameGap —
            // so real scene changes always pass.
            float[]? lastKeptFullEmbedding = null;
            // MinValue is never read before a frame is kept, because the dedup test checks
            // lastKeptFullEmbedding for null first.
            int lastKeptFrameNumber = int.MinValue;

            // Producer-consumer pipelining: keep up to 16 frames' worth of decode + tile
            // prep ahead of the embedder so CPU work overlaps with embedding the previous
            // frames instead of stalling it.
            const int MaxInFlight = 16;
            var inFlight = new Queue<(int frameNumber, SKBitmap[] bitmaps, Task<float[][]> embed)>();
            int processed = 0;

            // The queue is drained in FIFO order, so records are written in ascending file order
            // whatever order the embed tasks finish in. The bitmaps are disposed in finally, even
            // when embedding fails.
            async Task DrainOneAsync()
            {
                var (frameNumber, bitmaps, embedTask) = inFlight.Dequeue();
                float[][]? embeddings = null;
                Exception? embedError = null;
                try
                {
                    embeddings = await embedTask;
                }
                catch (Exception ex)
                {
                    embedError = ex;
                }
                finally
                {
                    foreach (var bitmap in bitmaps) bitmap?.Dispose();
                }

                processed++;
                _framesProcessed = processed;
                if (processed % 100 == 0)
                    Log.Information("{done}/{total} frames processed", processed, imagePaths.Length);

                // A failed frame counts as processed, writes nothing and leaves the dedup
                // reference unchanged. A later frame is then compared with the frame kept before
                // the failure.
                if (embedError is not null)
                {
                    Log.Error(embedError, "Failed to embed frame {frameNumber}, skipping", frameNumber);
                    return;
                }

                // Index 0 is always the full frame, as built at allBitmaps[0] below. Dedup and
                // search both treat that slot as the frame's representative.
                var fullEmb = embeddings![0];
                // Keep frames whose full-frame embedding is sufficiently different from the last
                // kept frame OR whose frame gap is large. The full-tile embedding is the rep —
                // it's the most general signal and matches what a search-time caller sees first.
                bool skipAsNearDuplicate =
                    lastKeptFullEmbedding is not null
                    && frameNumber - lastKeptFrameNumber <= CosineDedupMaxFrameGap
                    && CosineSimilarity(fullEmb, lastKeptFullEmbedding!) >= CosineDedupThreshold;
                if (skipAsNearDuplicate)
                {
                    Log.Debug(
                        "Cosine dedup: skipping frame {frameNumber} (near-identical to kept frame {kept}, Δ{delta} frames)",
                        frameNumber, lastKeptFrameNumber, frameNumber - lastKeptFrameNumber);
                    return;
                }

                foreach (var emb in embeddings)
                {
                    // Each record is int frameNumber, int length, then length floats. Readers give
                    // crop indices by position within a run of equal frame numbers. The full frame
                    // must be written first (crop 0) and all of a frame's records must be
                    // contiguous.
                    writer.Write(frameNumber);
                    writer.Write(emb.Length);
                    foreach (var v in emb) writer.Write(v);
                }
                // The dedup reference moves only when a frame is written. Slow drift is therefore
                // measured against the last kept frame, not the previous one, so gradual change
                // eventually passes the threshold.
                lastKeptFullEmbedding = fullEmb;
                lastKeptFrameNumber = frameNumber;
                Log.Debug("Frame {frameNumber}: {count} embeddings written", frameNumber, embeddings.Length);
            }

            foreach (var imagePath in imagePaths)
            {
                token.ThrowIfCancellationRequested();

                // The frame number is taken from the text after the last underscore, or from the
                // whole file name if there is none. Both tmp_-style names and plain
                // {frameNumber:D8}.jpg names parse.
                var lastUnderscoreIndex = imagePath.LastIndexOf('_');
                if (!int.TryParse(
                        Path.GetFileNameWithoutExtension(
                            lastUnderscoreIndex >= 0 ? imagePath[(lastUnderscoreIndex + 1)..] : imagePath),
                        out int frameNumber))
                {
                    Log.Error("Failed to parse frame number from {path}, skipping", imagePath);
                    // Skipped frames still advance the progress counter, so GetProgress can reach
                    // 100 even when some files are rejected.
                    processed++;
                    _framesProcessed = processed;
                    continue;
                }

                SKBitmap? frame;
                using (var stream = File.OpenRead(imagePath))
                    frame = SKBitmap.Decode(stream);

                if (frame is null)
                {
                    Log.Warning("Failed to decode {path}, skipping", imagePath);
                    processed++;
                    _framesProcessed = processed;
                    continue;
                }

                var complexity = ComputeComplexity(frame);
                if (complexity < ComplexityThreshold)
                {
                    Log.Debug("Complexity filter: skipping {path} (complexity={complexity:F4} < {threshold})",
                        imagePath, complexity, ComplexityThreshold);
                    frame.Dispose();
                    processed++;
                    _framesProcessed = processed;
                    continue;
                }

                // No frame-level hash dedup here: the cosine dedup against the last *kept*
                // frame (gated by embedding similarity) is the only near-duplicate filter,
                // and it's reliable across compression noise.

                var overlappingCrops = new List<SKBitmap>();
                // Layer L adds a 2^(L-1) x 2^(L-1) grid. NumLayers = 2 gives 4 crops, so 5
                // embeddings per frame. NumLayers = 3 adds 16 more, for 21. NumLayers = 1 gives
                // only the full frame.
                for (int layer = 2; layer <= effectiveScheme.NumLayers; layer++)
                {
                    int times = 1 << (layer - 1);
                    overlappingCrops.AddRange(
                        OverlappingCropBitmaps(frame, cols: times, rows: times, overlap: effectiveScheme.Overlap));
                }

                // Index 0 = full frame, 1..N = crops.
                var allBitmaps = new SKBitmap[1 + overlappingCrops.Count];
                allBitmaps[0] = frame;
                for (int i = 0; i < overlappingCrops.Count; i++) allBitmaps[i + 1] = overlappingCrops[i];

                // The embed task starts now and holds references to the bitmaps. They must not be
                // disposed until DrainOneAsync has awaited the task.
                inFlight.Enqueue((frameNumber, allBitmaps, EmbedBitmapsAsync(allBitmaps, token)));

                // This caps pending frames at MaxInFlight. Decoding and cropping of the next
                // frames overlap with embedding of the earlier ones, and memory stays bounded at
                // 16 frames' bitmaps.
                if (inFlight.Count >= MaxInFlight)
                    await DrainOneAsync();
            }

            // All pending embeddings must be flushed here, while the writer is still open. The
            // using declaration closes it only at the end of this block.
            while (inFlight.Count > 0)
                await DrainOneAsync();

            Log.Information("Done! Embeddings generated for all frames and crops.");
        }
    }

    /// <summary>
    /// Embeds a set of frame bitmaps via the embedder.
    /// </summary>
    private Task<float[][]> EmbedBitmapsAsync(SkiaSharp.SKBitmap[] bitmaps, CancellationToken token)
    {
        return _embedder.EmbedImagesAsync(bitmaps, null, 448, 32, token);
    }

    /// <summary>Selects <paramref name="count"/> evenly-spaced elements from <paramref name="arr"/>.</summary>
    private static T[] SubsampleArray<T>(T[] arr, int count)
    {
        // When count is at least the length, the input array itself is returned, not a copy.
        if (count >= arr.Length) return arr;
        var result = new T[count];
        for (int i = 0; i < count; i++)
            result[i] = arr[(int)Math.Round((double)i * (arr.Length - 1) / (count - 1))];
        return result;
    }

    /// <summary>
    /// Computes the population standard deviation of pixel brightness as a proxy for image complexity.
    /// Solid-colour frames score near 0; busy logos/scenes score up to ~1.
    /// </summary>
    public static float ComputeComplexity(SKBitmap bitmap)
    {
        // The image is downscaled to a 64x36 grayscale thumbnail, which makes the cost fixed per
        // frame whatever the source size.
        using var small = bitmap.Resize(new SKImageInfo(64, 36, SKColorType.Gray8, SKAlphaType.Opaque),
            SKFilterQuality.Low);
        const int n = 64 * 36;
        double sum = 0, sumSq = 0;
        for (int y = 0; y < 36; y++)
            for (int x = 0; x < 64; x++)
            {
                double v = small.GetPixel(x, y).Red;
                sum   += v;
                sumSq += v * v;
            }
        double mean = sum / n;
        // This is the population variance, clamped at 0 because sumSq/n - mean^2 can go slightly
        // negative in floating point. Dividing by 255 scales the result, so a half-black,
        // half-white frame scores 127.5/255 = 0.5.
        return (float)(Math.Sqrt(Math.Max(sumSq / n - mean * mean, 0.0)) / 255.0);
    }

    /// <summary>
    /// Returns a 64-bit difference-hash (dHash) for a frame. Each bit encodes whether
    /// pixel brightness is higher or lower than its right neighbour in a 9×8 grayscale thumbnail.
    /// Frames where 8+ bits differ are considered unique; otherwise they are near-duplicates.
    /// </summary>
    private static ulong ComputeDHash(SKBitmap bitmap)
    {
        using var small = bitmap.Resize(new SKImageInfo(9, 8, SKColorType.Gray8, SKAlphaType.Opaque),
            SKFilterQuality.Low);
        // The 9 columns give 8 left-to-right comparisons per row. Row y, column x sets bit y*8+x,
        // so the hash fills all 64 bits.
        ulong hash = 0;
        for (int y = 0; y < 8; y++)
            for (int x = 0; x < 8; x++)
                if (small.GetPixel(x, y).Red > small.GetPixel(x + 1, y).Red)
                    hash |= 1UL << (y * 8 + x);
        return hash;
    }

    private static SKBitmap CropBitmap(SKBitmap bitmap, int x, int y, int w, int h)
    {
        var cropped = new SKBitmap(w, h, false);
        using var canvas = new SKCanvas(cropped);
        var src = new SKRectI(x, y, x + w, y + h);
        var dst = new SKRectI(0, 0, w, h);
        canvas.DrawBitmap(bitmap, src, dst);
        return cropped;
    }

    /// <summary>
    /// Produces grid crop bitmaps laid out as a <paramref name="cols"/>×<paramref name="rows"/> tiling
    /// with adjacent crops overlapping by <paramref name="overlap"/> (fraction of tile width/height).
    /// Yields exactly <paramref name="cols"/> × <paramref name="rows"/> tiles.
    /// </summary>
    internal static IEnumerable<SKBitmap> OverlappingCropBitmaps(SKBitmap bitmap, int cols, int rows, float overlap = 0.3f)
    {
        int originalW = bitmap.Width, originalH = bitmap.Height;

        // Tile size t such that n tiles stepping by t * (1 - o) cover the image:
        // t = N / (1 + (1 - o) * (n - 1)).
        float denomX = 1f + (1f - overlap) * (cols - 1);
        float denomY = 1f + (1f - overlap) * (rows - 1);

        // The tile size comes from t = N / (1 + (1 - o)(n - 1)). For a 448-wide frame, 2 columns
        // and overlap 0.3: denom = 1.7, so w = round(263.5) = 264 and stepX = round(264*0.7) =
        // 185.
        int w = Math.Max(1, (int)Math.Round(originalW / denomX));
        int h = Math.Max(1, (int)Math.Round(originalH / denomY));

        // Step is the distance between consecutive crop origins; derived from w * (1 - overlap).
        int stepX = Math.Max(1, (int)Math.Round(w * (1f - overlap)));
        int stepY = Math.Max(1, (int)Math.Round(h * (1f - overlap)));

        // Crops are yielded row by row, left to right. That order sets their crop indices (1, 2,
        // ...) in the cache and in BestCropIndex.
        for (int r = 0; r < rows; r++)
            for (int c = 0; c < cols; c++)
                yield return CropBitmap(bitmap, c * stepX, r * stepY, w, h);
    }

    /// <summary>
    /// 150 is a frame count, not seconds, so the time it spans depends on the source frame rate.
    /// </summary>
    private const int   CosineDedupMaxFrameGap = 150;
    private const float CosineDedupThreshold   = 0.985f;

    /// <summary>
    /// Chunk-based embedding generation: groups extracted frames into temporal blocks,
    /// embeds each block as a video segment, and saves one embedding per chunk to a version-7 binary file.
    /// </summary>
    public async Task GetChunkEmbeddingsAndSaveToBinaryFileAsync(
        string tempFrameDirectoryPath,
        string embeddingsBinaryOutputFilePath,
        int chunkSize,
        float chunkOverlap,
        double sourceFps = 30.0,
        int frameInterval = 50,
        CancellationToken token = default,
        float complexityThreshold = 0.05f)
    {
        if (string.IsNullOrEmpty(tempFrameDirectoryPath))
            throw new ArgumentException("tempFrameDirectoryPath is null or empty");

        var imagePaths = Directory.GetFiles(tempFrameDirectoryPath, "*.jpg")
            .Where(p => !Path.GetFileName(p).StartsWith('.'))
            .OrderBy(p => p)
            .ToArray();

        Log.Information("Starting chunk embedding generation: {count} frames, chunkSize={cs}, overlap={co}",
            imagePaths.Length, chunkSize, chunkOverlap);

        _totalFrames = imagePaths.Length;
        _framesProcessed = 0;

        // With no output path, progress is reset and the method returns before writing anything.
        if (embeddingsBinaryOutputFilePath is null) return;

        var outputDir = Path.GetDirectoryName(embeddingsBinaryOutputFilePath);
        if (!string.IsNullOrEmpty(outputDir))
            Directory.CreateDirectory(outputDir);

        using var writer = new BinaryWriter(File.Open(embeddingsBinaryOutputFilePath, FileMode.Create));
        // Version 7 header: chunk-based format
        writer.Write(7);
        writer.Write(chunkSize);
        writer.Write(chunkOverlap);
        writer.Write(_embedder.ModelName);
        Log.Information("Binary file header written, version 7, chunkSize={cs}, chunkOverlap={co}, model: {model}",
            chunkSize, chunkOverlap, _embedder.ModelName);

        // Step is measured in extracted image files, not source frames. For example, chunkSize 60
        // and overlap 0.5 give step 30, so chunks start at files 0, 30, 60 and so on, and each
        // file falls in two chunks.
        var step = Math.Max(1, (int)Math.Round(chunkSize * (1.0f - chunkOverlap)));

        // Phase 1: Build chunk metadata (sequential — file I/O and dedup order matter).
        // Each entry holds everything the embedding task needs; results are written in order afterwards.
        var chunkMeta = new List<(int start, int end, int frameNumber, int frameNumberLast, byte[][] jpegBlobs)>();
        int overallProcessed = 0;

        int chunkStart = 0;
        while (chunkStart < imagePaths.Length)
        {
            token.ThrowIfCancellationRequested();
            // The last chunk can be shorter than chunkSize. Because step is smaller than
            // chunkSize, the tail files can also appear in several trailing chunks.
            int chunkEnd = Math.Min(chunkStart + chunkSize, imagePaths.Length);
            var chunkPaths = imagePaths[chunkStart..chunkEnd];

            var frames = new List<(SKBitmap bitmap, int frameNumber)>();
            // Per-chunk dHash dedup: skip consecutive near-identical frames within the chunk
            // before encoding to JPEG so duplicates don't waste inference frames.
            ulong prevDHash = ulong.MaxValue;
            foreach (var imagePath in chunkPaths)
            {
                using var stream = File.OpenRead(imagePath);
                var frame = SKBitmap.Decode(stream);
                if (frame is null) continue;

                if (ComputeComplexity(frame) < complexityThreshold)
                {
                    frame.Dispose();
                    continue;
                }

                var dHash = ComputeDHash(frame);
                // The XOR popcount is the Hamming distance between the two hashes. A frame is
                // skipped when fewer than 8 of the 64 bits differ.
                if (BitOperations.PopCount(prevDHash ^ dHash) < 8)
                {
                    frame.Dispose();
                    continue;
                }
                prevDHash = dHash;

                var lastUnderscoreIndex = imagePath.LastIndexOf('_');
                // If the frame number fails to parse, framenumber stays 0 and the frame is still
                // used.
                int.TryParse(
                    Path.GetFileNameWithoutExtension(
                        lastUnderscoreIndex >= 0 ? imagePath[(lastUnderscoreIndex + 1)..] : imagePath),
                    out int framenumber);
                frames.Add((frame, framenumber));
            }

            if (frames.Count == 0)
            {
                // Progress is reported as the end index of the current chunk. With overlapping
                // chunks this counter can move forward before the earlier files have all been
                // embedded.
                _framesProcessed = chunkEnd;
                chunkStart += step;
                continue;
            }

            // Encode to JPEG now and dispose bitmaps — parallel embedding uses lightweight byte arrays.
            var allBitmaps = frames.Select(f => f.bitmap).ToArray();

            // The video encoder pairs frames temporally, so an odd-count clip leaves the final
            // frame without a pair-mate. Sample down to 6 frames for cost, then drop the trailing
            // frame if that count is odd so the encoder always sees an even temporal length
            // (2, 4, or 6 inputs).
            const int maxVideoFramesPerChunk = 6;
            var sampled = SubsampleArray(allBitmaps, Math.Min(maxVideoFramesPerChunk, allBitmaps.Length));
            var jpegBlobs = sampled.Select(b => b.Encode(SKEncodedImageFormat.Jpeg, 90).ToArray()).ToArray();
            foreach (var (bitmap, _) in frames) bitmap.Dispose();
            // An odd count is trimmed by one. For example, 5 sampled frames become 4, while a
            // single frame stays at 1 and is then skipped by the next check.
            if (jpegBlobs.Length % 2 != 0 && jpegBlobs.Length > 1)
                jpegBlobs = jpegBlobs[..^1];
            if (jpegBlobs.Length < 2)
            {
                Log.Debug("Chunk [{chunkStart}-{chunkEnd}]: only {n} unique frames after dedup — skipping", chunkStart, chunkEnd, jpegBlobs.Length);
                _framesProcessed = chunkEnd;
                chunkStart += step;
                continue;
            }

            // The chunk is keyed by the frame number of its first kept frame, not by chunkStart.
            // frameNumberLast comes from the last kept frame before sampling.
            int thisChunkFrameNumber     = frames[0].frameNumber;
            int thisChunkFrameNumberLast = frames[^1].frameNumber;
            chunkMeta.Add((chunkStart, chunkEnd, thisChunkFrameNumber, thisChunkFrameNumberLast, jpegBlobs));

            chunkStart += step;
        }

        int totalChunks = chunkMeta.Count;
        Log.Information("Built {n} chunks — embedding in parallel (max {c} concurrent)", totalChunks, MaxParallelChunks);

        // Phase 2: Embed chunks in parallel, at most MaxParallelChunks at a time.
        var results = new ConcurrentDictionary<int, (int frameNumber, int frameNumberEnd, float[] embedding)>();
        using var semaphore = new SemaphoreSlim(MaxParallelChunks, MaxParallelChunks);

        // If any chunk's embedding throws, WhenAll rethrows. Phase 3 then never runs, and the file
        // holds only the header.
        await Task.WhenAll(chunkMeta.Select(meta => Task.Run(async () =>
        {
            await semaphore.WaitAsync(token);
            try
            {
                // This is the real-time rate of the sampled frames. For example, 30 fps with
                // interval 50 gives 0.6 frames per second.
                var effectiveFps = sourceFps / Math.Max(1, frameInterval);
                var emb = await _embedder.EmbedVideoAsync(meta.jpegBlobs, effectiveFps, token);
                // Results are keyed by chunkStart, which is unique per chunk, so concurrent
                // writers never collide in the dictionary.
                results[meta.start] = (meta.frameNumber, meta.frameNumberLast, emb);
                var done = results.Count;
                if (done % 100 == 0) Log.Information("Embedding progress: {done}/{total} chunks", done, totalChunks);
            }
            finally
            {
                semaphore.Release();
            }
        }, token)));

        _framesProcessed = _totalFrames;

        // Phase 3: Write results in original chunk order (required for timecode correctness).
        Log.Information("All {n} chunks embedded — writing to binary file", totalChunks);
        // Iterating chunkMeta restores the build order, because parallel tasks finish out of
        // order.
        foreach (var meta in chunkMeta)
        {
            if (results.TryGetValue(meta.start, out var result))
            {
                // Each v7 record is int first frame, int last frame, int length, then floats. Both
                // readers skip the second int.
                writer.Write(result.frameNumber);
                writer.Write(result.frameNumberEnd);
                writer.Write(result.embedding.Length);
                foreach (var v in result.embedding) writer.Write(v);
            }
        }
        Log.Information("Done! Chunk embeddings generated.");
    }

    /// <summary>
    /// Chunk-based orchestration: extracts frames then computes chunk embeddings (version 7 binary output).
    /// </summary>
    public async Task ExecuteChunkEmbeddingsProcess(VisionConfiguration visionConfiguration, CancellationToken token)
    {
        var tempFrameDirectoryPath = TempFrameDirectoryPath;
        var embeddingsBinaryOutputFilePath = visionConfiguration.frameEmbeddingOutputs?.embeddingOutputFilePath;
        if (string.IsNullOrEmpty(tempFrameDirectoryPath))
            throw new Exception("must set TempFrameDirectoryPath");
        
        Common.DibModules.EnsureInitialized();

        var chunkSize    = visionConfiguration.chunkSize ?? 60;
        var chunkOverlap = visionConfiguration.chunkOverlap ?? 0.5f;

        // Read source fps so effectiveFps = sourceFps / frameInterval maps to real video time.
        double sourceFps = 30.0;
        try
        {
            using var inputContainer = DibModules.CreateVideoReader(visionConfiguration.videoFile, token);
            if (inputContainer is not null)
            {
                // If the container cannot be opened or read, sourceFps stays 30. That value then
                // affects the frame interval and the fps passed to the video embedder.
                sourceFps = DibModules.GetFrameRateAndStartTimeCode(inputContainer).Item1;
                Log.Information("Source fps: {fps}", sourceFps);
            }
        }
        catch (Exception ex)
        {
            Log.Warning("Could not determine source fps, defaulting to 30: {msg}", ex.Message);
        }

        // Resolve the effective frame interval (videoIndexSeconds takes priority over frameIndexInterval).
        int frameInterval;
        if (visionConfiguration.videoIndexSeconds is > 0)
        {
            frameInterval = (int)Math.Max(1, Math.Round(sourceFps * visionConfiguration.videoIndexSeconds!.Value));
            Log.Information("Frame interval: {interval} frames ({seconds:F1} s at {fps:F2} fps)",
                frameInterval, visionConfiguration.videoIndexSeconds, sourceFps);
        }
        else
        {
            frameInterval = visionConfiguration.frameIndexInterval ?? 50;
            Log.Information("Frame interval: {interval} frames", frameInterval);
        }

        try
        {
            await Task.Run(async () =>
            {
                GetFrames(visionConfiguration, token);
                await GetChunkEmbeddingsAndSaveToBinaryFileAsync(
                    tempFrameDirectoryPath,
                    embeddingsBinaryOutputFilePath,
                    chunkSize,
                    chunkOverlap,
                    sourceFps,
                    frameInterval,
                    token,
                    visionConfiguration.complexityThreshold ?? 0.05f);
            }, token);
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Chunk embeddings process failed");
            throw;
        }
    }

    /// <summary>
    /// Orchestrates the full extraction + embedding pipeline on a background thread.
    /// </summary>
    public async Task ExecuteEmbeddingsProcess(VisionConfiguration visionConfiguration, CancellationToken token)
    {
        var tempFrameDirectoryPath = TempFrameDirectoryPath;
        var embeddingsBinaryOutputFilePath = visionConfiguration.frameEmbeddingOutputs?.embeddingOutputFilePath;
        if (string.IsNullOrEmpty(tempFrameDirectoryPath))
            throw new Exception("must set TempFrameDirectoryPath");

        // Resolve crop scheme from configuration, defaulting to (2, 0.3).
        var scheme = new CropScheme(
            NumLayers: visionConfiguration.numEmbeddingLayers ?? 2,
            Overlap: visionConfiguration.embeddingOverlap ?? 0.3f);

        try
        {
            await Task.Run(async () =>
            {
                GetFrames(visionConfiguration, token);
                await GetEmbeddingsAndSaveToBinaryFileAsync(
                    tempFrameDirectoryPath,
                    embeddingsBinaryOutputFilePath,
                    scheme, 
                    token, visionConfiguration.complexityThreshold ?? 0.05f);
            }, token);
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Embeddings process failed");
            throw;
        }

        // Optional subtitle/text embeddings — runs after the visual embeddings complete so we
        // can reuse the same embedder. Lives in a parallel {basePath}.txt-bin file alongside
        // the visual {basePath}.bin so the existing visual pipeline is untouched.
        if (visionConfiguration.embedSubtitles == true && !string.IsNullOrEmpty(embeddingsBinaryOutputFilePath))
        {
            // The subtitle cache shares the base path, for example out.bin becomes out.txt-bin.
            // The search side loads it by the same rule.
            var textBinPath = Path.ChangeExtension(embeddingsBinaryOutputFilePath, ".txt-bin");

            // Prefer an explicit JSON transcript over the sidecar-SRT fallback. transcriptJsonPath wins.
            List<SubtitleChunk>? chunks = null;
            // A JSON transcript that parses to zero chunks falls through to the SRT lookup.
            if (!string.IsNullOrEmpty(visionConfiguration.transcriptJsonPath))
            {
                chunks = SrtParser.ParseJsonTranscript(visionConfiguration.transcriptJsonPath);
                if (chunks.Count > 0)
                    Log.Information("Embedding subtitles from JSON transcript: {path}", visionConfiguration.transcriptJsonPath);
            }
            if (chunks is null || chunks.Count == 0)
            {
                var srtPath = SrtParser.FindAlongsideVideo(visionConfiguration.videoFile);
                if (srtPath is not null)
                {
                    chunks = SrtParser.Parse(srtPath);
                    Log.Information("Embedding subtitles from {srt}", srtPath);
                }
            }

            if (chunks is not null && chunks.Count > 0)
            {
                await SubtitleEmbedder.EmbedAndSaveAsync(chunks, textBinPath, _embedder, token);
            }
            else
            {
                Log.Warning("embedSubtitles=true but no transcript found for {video}. Run transcription first or pass transcriptJsonPath.",
                    visionConfiguration.videoFile);
            }
        }
    }

    /// <summary>
    /// Computes similarity scores between a query (image and/or text) and all frame embeddings stored in a binary file.
    ///
    /// Usage: call GetEmbeddingsAndSaveToBinaryFileAsync() once to build the embeddings file, then call
    /// this method as many times as needed with different queries — it only reads binary embeddings
    /// and embeds the query, never re-embedding the video frames.
    /// </summary>
    public async Task GetFrameSimilaritiesAsync(string embeddingsBinaryFilePath, string? queryImagePath,
        string? videoFilePath, int topN, VisionConfiguration visionConfiguration, CancellationToken token = default)
    {
        if (string.IsNullOrEmpty(embeddingsBinaryFilePath))
            throw new Exception("embeddingFilePath is null");

        // --- 1. Load embeddings ---
        var frameEmbeddingGroups = new Dictionary<int, List<(int cropIndex, float[] embedding)>>();
        // Defaults for result-level scoring. Updated from the file header when it carries
        // crop-scheme metadata — v2 files don't have a header, so the defaults are used.
        // v3 files carry a gamma value that is ignored; v5/v7 are chunk-based.
        int numEmbeddingLayers = 2;
        float overlap = 0.3f;
        // Model the cache was produced with. v6/v7 files carry it in the header; older
        // files don't, so they are treated as produced by this default identifier.
        var fileModel = "embq3_2b_q4";
        using (var reader = new BinaryReader(File.Open(embeddingsBinaryFilePath, FileMode.Open)))
        {
            int version = reader.ReadInt32();
            Log.Information("Embeddings binary file version: {version}", version);

            // v2 files have no header; embedding records start right after the version int.
            if (version == 2)
            {
                // Original format: no header, use default scheme (2, 0.3).
                numEmbeddingLayers = 2;
                overlap = 0.3f;
            }
            else if (version == 3)
            {
                numEmbeddingLayers = reader.ReadInt32();
                overlap = reader.ReadSingle();
                // This read is still required so the stream position lands on the first record.
                float fileGamma = reader.ReadSingle(); // read but ignored; gamma is already applied in stored embeddings
                Log.Information("Crop scheme from file (v3): NumLayers={l} Overlap={o} Gamma={g} (Gamma ignored)",
                    numEmbeddingLayers, overlap, fileGamma);
            }
            else if (version == 4 || version == 6)
            {
                numEmbeddingLayers = reader.ReadInt32();
                overlap = reader.ReadSingle();
                if (version == 6) fileModel = reader.ReadString();
                Log.Information("Crop scheme from file (v{v}): NumLayers={l} Overlap={o} model={m}",
                    version, numEmbeddingLayers, overlap, fileModel);
            }
            else if (version == 5 || version == 7)
            {
                // v5: chunk-based fixed-size segmentation.
                // v7: v5 + model name embedded in the header.
                int chunkSize = reader.ReadInt32();
                float chunkOverlap = reader.ReadSingle();
                if (version == 7) fileModel = reader.ReadString();
                Log.Information("Chunk embedding file (v{v}): chunkSize={cs} chunkOverlap={co} model={m}",
                    version, chunkSize, chunkOverlap, fileModel);
                // Each chunk has one full-tile embedding at frameNumber = chunk start.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    int frameNumber = reader.ReadInt32();
                    reader.ReadInt32();
                    int embeddingSize = reader.ReadInt32();
                    var emb = new float[embeddingSize];
                    for (int j = 0; j < embeddingSize; j++) emb[j] = reader.ReadSingle();
                    // A chunk file has one embedding per key. If two chunks start at the same
                    // frame number, the later one replaces the earlier.
                    frameEmbeddingGroups[frameNumber] = [(0, emb)];
                }
                // numEmbeddingLayers=1 → crop scheme loop is a no-op; cropIndex stays 0.
                SearchCropScheme = new CropScheme(NumLayers: 1, Overlap: 0f);
            }
            else
            {
                Log.Error("Unsupported embeddings binary version {version}. Expected 2, 3, 4, 5, 6, or 7.", version);
                throw new NotSupportedException($"Unsupported embeddings binary file version {version}.");
            }

            // Refuse to compare query embeddings against a cache produced by a different
            // model — vectors across different embedders live in different spaces.
            if (!string.Equals(fileModel, _embedder.ModelName, StringComparison.Ordinal))
            {
                Log.Error(
                    "Embedding cache model mismatch: file was produced by '{fileModel}' but the active embedder is '{activeModel}'. Refusing to compare cross-model vectors.",
                    fileModel, _embedder.ModelName);
                throw new InvalidOperationException(
                    $"Embedding cache '{Path.GetFileName(embeddingsBinaryFilePath)}' was produced by model '{fileModel}', " +
                    $"but the active embedder is '{_embedder.ModelName}'. Regenerate frame embeddings with the current model " +
                    $"before searching — comparing vectors across models yields meaningless results.");
            }

            if (version == 5 || version == 7)
            {
                // Chunk files already populated frameEmbeddingGroups above inside the version branch.
            }
            else
            {
                SearchCropScheme = new CropScheme(numEmbeddingLayers, overlap);
                // -1 ensures the first record starts a new run at crop 0. The crop index is the
                // position of the record within a run of equal frame numbers.
                int currentFrameNumber = -1;
                int currentCropIndex = 0;
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    int frameNumber = reader.ReadInt32();
                    if (frameNumber != currentFrameNumber)
                    {
                        currentCropIndex = 0;
                        currentFrameNumber = frameNumber;
                    }

                    int embeddingSize = reader.ReadInt32();
                    var embedding = new float[embeddingSize];
                    for (int j = 0; j < embeddingSize; j++)
                        embedding[j] = reader.ReadSingle();

                    // If the same frame number appears in two separate runs, the second run
                    // restarts at crop 0 and appends to the existing list, so that frame holds two
                    // crop-0 entries.
                    if (!frameEmbeddingGroups.TryGetValue(frameNumber, out var group))
                        frameEmbeddingGroups[frameNumber] = group = [];
                    group.Add((currentCropIndex++, embedding));
                }
            }
        }

        if (frameEmbeddingGroups.Count == 0)
            throw new InvalidOperationException("No frame embeddings available. Please run the embedding extraction first.");

        // --- 2. Embed the query ---
        // Query image and query text are both optional (but at least one must be present):
        //   image only    → EmbedImageAsync(queryImagePath)
        //   text only     → EmbedTextAsync(QueryText)
        //   image + text  → EmbedImageWithTextAsync
        // An optional negative text is then folded in via a negative Rocchio update.
        var queryText = visionConfiguration.frameSimilaritySearchRequest?.QueryText;
        // At least one of image or text must be present. Empty strings count as missing.
        if (string.IsNullOrEmpty(queryImagePath) && string.IsNullOrEmpty(queryText))
            throw new ArgumentException("Either ImagePath or QueryText must be provided");

        float[] queryEmbedding;
        if (string.IsNullOrEmpty(queryImagePath))
        {
            // Text-only query: embed the text directly.
            Log.Information("Text-only query: embedding '{text}'", queryText);
            queryEmbedding = await _embedder.EmbedTextAsync(queryText!, token);
        }
        else if (string.IsNullOrEmpty(queryText))
        {
            queryEmbedding = await _embedder.EmbedImageAsync(queryImagePath, null, 448, token);
        }
        else
        {
            queryEmbedding = await _embedder.EmbedImageWithTextAsync(queryImagePath, queryText, null, 448, token);
        }
        // The query is stored before the negative adjustment. It is overwritten below when a
        // negative text is given, so callers always see the embedding that was actually scored.
        LastQueryEmbedding = queryEmbedding;

        // Negative query text pushes the query away from the described content.
        var negativeQueryText = visionConfiguration.frameSimilaritySearchRequest?.NegativeQueryText;
        if (!string.IsNullOrWhiteSpace(negativeQueryText))
        {
            Log.Information("Negative query text: embedding '{text}'", negativeQueryText);
            var negEmb = await _embedder.EmbedTextAsync(negativeQueryText, token);
            // With alpha = 1, beta = 0 and gamma = 0.5, this computes q - 0.5*neg and then
            // L2-normalises it. The empty positive array makes beta irrelevant.
            queryEmbedding = RocchioUpdate(queryEmbedding,
                [],
                [negEmb],
                alpha: 1.0f, beta: 0.0f, gamma: 0.5f);
            LastQueryEmbedding = queryEmbedding;
            Log.Information("Query embedding adjusted by negative Rocchio.");
        }


        // Generate tiled query embeddings if enabled, using the same grid layout as the index.
        // Each indexed crop is then scored against its best-matching query tile.
        float[][]? queryTileEmbeddings =  null;
        // Tiles are built only for image queries and use the cache's crop scheme, so each query
        // tile matches the geometry of the indexed crops. Layer 1, the full image, is not tiled,
        // because the full query embedding already covers it.
        if (!string.IsNullOrEmpty(queryImagePath) && visionConfiguration.frameSimilaritySearchRequest?.TiledQueryEmbedding == true)
        {
            Log.Information("Tiled query embedding enabled (scheme: NumLayers={l}, Overlap={o}). Generating query tile embeddings.",
                numEmbeddingLayers, overlap);
            using var bmp = SKBitmap.Decode(queryImagePath);
            if (bmp is null) throw new Exception($"Failed to decode query image: {queryImagePath}");

            var scheme = new CropScheme(numEmbeddingLayers, overlap);
            var cropBitmaps = new List<SKBitmap>();
            for (int layer = 2; layer <= scheme.NumLayers; layer++)
            {
                int times = 1 << (layer - 1);
                cropBitmaps.AddRange(OverlappingCropBitmaps(bmp, cols: times, rows: times, overlap: scheme.Overlap));
            }

            try
            {
                // The tile bitmaps are disposed in finally, whether or not embedding succeeds.
                queryTileEmbeddings = await _embedder.EmbedImagesAsync(cropBitmaps.ToArray(), null, 448, 32, token);
                Log.Information("Generated {count} query tile embeddings.", queryTileEmbeddings.Length);
            }
            finally
            {
                foreach (var b in cropBitmaps) b.Dispose();
            }
        }

        // --- 3. Stream frames and rank by similarity ---
        if (string.IsNullOrEmpty(videoFilePath))
            throw new ArgumentException("videoFile is null or empty");

        var configuration = new Configuration { videoFile = videoFilePath };
        new DibModules(configuration,
            new TrimmableStream(),
            new TrimmableStream(), false);

        using var inputContainer = DibModules.CreateVideoReader(videoFilePath, token)
                                   ?? throw new Exception($"couldn't create reader for '{videoFilePath}'");

        var (frameRate, startTimeCoordinate) = DibModules.GetFrameRateAndStartTimeCode(inputContainer);
        var videoStartTc = Obratia.Soa.Media.TimeCode.Parse(startTimeCoordinate ?? "00:00:00:00");
        Log.Information("Video start timecode: {videoStartTc}", videoStartTc);

        // Per-tile debug trace (read-only diagnostic; no behavior change).
        // Activated by setting FrameSimilaritySearchRequest.DebugFrameNumber to a frame whose
        // per-crop scores you want to inspect. Logs full-frame similarity plus every per-crop
        // similarity and a few alternative pooling formulas.
        int? debugFrameNumber = visionConfiguration.frameSimilaritySearchRequest?.DebugFrameNumber;

        var candidateScores = frameEmbeddingGroups
            .Select(kvp =>
            {
                float sFull = 0f;
                float sMaxTile = float.NegativeInfinity;
                int bestCropIndex = 0;
                // tileSims is kept only for the debug trace below; scoring uses sFull and
                // sMaxTile.
                var tileSims = new List<(int cropIndex, float sim)>();

                foreach (var (cropIndex, emb) in kvp.Value)
                {
                    if (cropIndex == 0)
                    {
                        sFull = CosineSimilarity(queryEmbedding, emb);
                    }
                    else if (queryTileEmbeddings != null)
                    {
                        float maxSimAgainstAllQueryTiles = float.NegativeInfinity;
                        foreach (var qTileEmb in queryTileEmbeddings)
                        {
                            float s = CosineSimilarity(qTileEmb, emb);
                            if (s > maxSimAgainstAllQueryTiles) maxSimAgainstAllQueryTiles = s;
                        }
                        tileSims.Add((cropIndex, maxSimAgainstAllQueryTiles));
                        if (maxSimAgainstAllQueryTiles > sMaxTile)
                        {
                            sMaxTile = maxSimAgainstAllQueryTiles;
                            bestCropIndex = cropIndex;
                        }
                    }
                    else
                    {
                        float sim = CosineSimilarity(queryEmbedding, emb);
                        tileSims.Add((cropIndex, sim));
                        if (sim > sMaxTile)
                        {
                            sMaxTile = sim;
                            bestCropIndex = cropIndex;
                        }
                    }
                }

                // This is a diagnostic for one chosen frame only. It logs values and does not
                // change the score.
                if (debugFrameNumber is { } dfn && kvp.Key == dfn)
                {
                    Log.Debug("Per-tile sims for frame {frame}: s_full={sFullFrame:F6}", kvp.Key, sFull);
                    foreach (var (ci, sim) in tileSims)
                        Log.Debug("  crop[{ci}] = {sim:F6}", ci, sim);
                    if (tileSims.Count > 0)
                    {
                        float tilemean   = tileSims.Sum(t => t.sim) / tileSims.Count;
                        double tileRMS    = Math.Sqrt(tileSims.Sum(t => (double)t.sim * t.sim) / tileSims.Count);
                        Log.Debug("  arithmetic_mean(tiles)={areaWeightedMean:F6}  rms(tiles)={rms:F6}  max(tiles)={sMaxTile:F6}",
                            tilemean, tileRMS, sMaxTile);
                        Log.Debug("  current_score(MaxSim)={score:F6}  predicted_Mp_score={mpScore:F6}",
                            0.5f * sFull + 0.5f * sMaxTile,
                            0.5f * sFull + 0.5f * (float)tileRMS);
                    }
                }

                // The score is the mean of full-frame and best-tile similarity. For example, full
                // 0.6 and best tile 0.8 give 0.7. Frames without crops, including every chunk
                // file, score on full-frame similarity alone.
                float score = sMaxTile > float.NegativeInfinity
                    ? (0.5f * sFull + 0.5f * sMaxTile)
                    : sFull;

                // The timecode is the start timecode plus frameNumber/frameRate seconds. It is
                // cloned first so the parsed start value is not changed.
                double frameSecs = kvp.Key / frameRate;
                var tc = (startTimeCoordinate != null
                    ? Obratia.Soa.Media.TimeCode.Parse(startTimeCoordinate)
                    : Obratia.Soa.Media.TimeCode.Parse("00:00:00:00")).Clone();
                tc.AddSeconds(frameSecs);
                return new FrameSimilaritySearchResult
                {
                    FrameNumber = kvp.Key,
                    TimeCode = tc,
                    SimilarityScore = score,
                    BestCropIndex = bestCropIndex
                };
            })
            .OrderByDescending(r => r.SimilarityScore)
            .ToList();

        // Chunk-relative scene detection.
        float sceneBoundaryThreshold = visionConfiguration.frameSimilaritySearchRequest?.SceneBoundaryThreshold ?? 0.5f;
        // Scene IDs must be assigned to the full candidate list before Take(topN), so boundaries
        // come from neighbouring frames that may not rank.
        AssignSceneIds(candidateScores, frameEmbeddingGroups, sceneBoundaryThreshold);

        // Optional subtitle/text-embedding blend. Runs over the full visual candidate set
        // BEFORE truncation so text matches can lift frames that would otherwise have been
        // outranked below topN.
        var subtitleChunks = AIRender.SubtitleEmbedder.Load(Path.ChangeExtension(embeddingsBinaryFilePath, ".txt-bin"));
        if (subtitleChunks.Count > 0)
        {
            float subtitleWeight = visionConfiguration.frameSimilaritySearchRequest?.SubtitleEmbeddingWeight ?? 0.2f;
            foreach (var r in candidateScores)
            {
                // Chunk bounds are inclusive at both ends, so a frame on a boundary takes the
                // better of the two chunks.
                var frameSecs = r.FrameNumber / frameRate;
                var bestSim = subtitleChunks
                    .Where(c => frameSecs >= c.Start && frameSecs <= c.End)
                    .Select(c => CosineSimilarity(queryEmbedding, c.Embedding))
                    .DefaultIfEmpty(0f)
                    .Max();
                // With weight 0.2, visual 0.7 and text 0.5 give 0.66. A frame with no subtitle
                // chunk covering it gets a text term of 0, so 0.7 drops to 0.56. Blending
                // therefore favours frames that have subtitles.
                r.SimilarityScore = (1f - subtitleWeight) * r.SimilarityScore
                                    + subtitleWeight * bestSim;
            }
            // The list must be re-sorted, because blending changes scores by different amounts and
            // Take(topN) below relies on descending order.
            candidateScores.Sort((a, b) => b.SimilarityScore.CompareTo(a.SimilarityScore));
            Log.Information("Text-blend applied (weight={w}): {n} subtitle chunks.",
                subtitleWeight, subtitleChunks.Count);
        }

        // Score-cliff grouping when smart filtration is enabled.
        _frameSimilaritySearchResults = candidateScores.Take(topN).ToList();
        LastCliffGroups = Array.Empty<CliffGroupInfo>();
        if ((visionConfiguration.frameSimilaritySearchRequest?.EnableSmartFiltration == true)
            && _frameSimilaritySearchResults.Count > 0)
        {
            var smReq = visionConfiguration.frameSimilaritySearchRequest!;
            // Confidence floor precedence: per-search override wins, then EnableAbsentTargetDetection's
            // model profile, then permissive defaults. EnableAbsentTargetDetection only supplies the
            // floor — the drop / strength / temporal knobs stay at their defaults (or other-field
            // overrides) and are orthogonal.
            var smCfgFloor  = SmartFiltrationConfig.ForModel(_embedder.ModelName);
            // Absent-target detection uses the per-search floor if one is set, otherwise the model
            // profile's floor. Without absent-target detection, the floor defaults to 0 unless it
            // is overridden.
            float absentFloor = smReq.EnableAbsentTargetDetection
                ? smReq.SmartFiltrationMinTopScore ?? smCfgFloor.MinTopScore
                : smReq.SmartFiltrationMinTopScore ?? 0f;
            var smCfg       = new SmartFiltrationConfig(
                MinRelDrop:          smReq.SmartFiltrationMinRelDrop          ?? smCfgFloor.MinRelDrop,
                MinKneedleStrength:  smReq.SmartFiltrationMinKneedleStrength  ?? smCfgFloor.MinKneedleStrength,
                MinTopScore:         absentFloor,
                KTemporal:           smReq.SmartFiltrationKTemporal           ?? smCfgFloor.KTemporal,
                MinSegment:          smCfgFloor.MinSegment,
                MaxDepth:            smCfgFloor.MaxDepth);
            // The interval is inferred from the keys actually stored, so dedup gaps and chunk
            // steps are reflected in the cliff math.
            double sampleIntervalSec = InferSampleIntervalSeconds(frameEmbeddingGroups.Keys, frameRate);
            var ranked = _frameSimilaritySearchResults.Select(r =>
                new SmartFiltration.RankedItem(r.SimilarityScore, r.FrameNumber)).ToList();
            var smAlgo = smReq.SmartFiltrationAlgorithm;
            var smResult = SmartFiltration.ComputeGroupings(ranked, sampleIntervalSec, frameRate, smCfg, smAlgo);
            Log.Information(
                "[smart-filtration] topN={TopN} sampleInterval={Si:F2}s algo={Algo} -> {NGroups} groups " +
                "(reason=\"{Reason}\")",
                _frameSimilaritySearchResults.Count, sampleIntervalSec, smAlgo, smResult.Groups.Count, smResult.Reason);
            for (int gi = 0; gi < smResult.Groups.Count; gi++)
            {
                var g = smResult.Groups[gi];
                Log.Information(
                    "[smart-filtration]   group {Gi}: ranks {S}-{E} (n={N}, scores {Bot:F4}..{Top:F4}, avg {Avg:F4}, cliffRelDrop {Rd:F4})",
                    g.GroupIndex, g.StartRank, g.EndRank, g.EndRank - g.StartRank + 1,
                    g.BottomScore, g.TopScore, g.AvgScore, g.CliffRelDrop);
                // CliffGroupIndex is written onto the results so RebaseCliffGroups can rebuild
                // groups after later filtering.
                for (int i = g.StartRank; i <= g.EndRank; i++)
                    _frameSimilaritySearchResults[i].CliffGroupIndex = gi;
            }

            // EnableAbsentTargetDetection: drop the entire result set if the top group's
            // top similarity is below the absolute-confidence floor. LastCliffGroups stays empty.
            if (smReq.EnableAbsentTargetDetection && smResult.Groups.Count > 0
                && smResult.Groups[0].TopScore < absentFloor)
            {
                Log.Information(
                    "[smart-filtration] EnableAbsentTargetDetection: top group's top score {Top:F4} below floor {Floor:F4} -> returning empty.",
                    smResult.Groups[0].TopScore, absentFloor);
                _frameSimilaritySearchResults = new List<FrameSimilaritySearchResult>();
            }
            else
            {
                LastCliffGroups = smResult.Groups
                    .Select(g => new CliffGroupInfo
                    {
                        GroupIndex    = g.GroupIndex,
                        StartRank     = g.StartRank,
                        EndRank       = g.EndRank,
                        Count         = g.EndRank - g.StartRank + 1,
                        TopScore      = g.TopScore,
                        BottomScore   = g.BottomScore,
                        AvgScore      = g.AvgScore,
                        CliffRelDrop  = g.CliffRelDrop,
                    })
                    .ToList();
            }
        }

        // DeduplicateByScene: collapse multiple hits from the same scene to the highest-scoring representative.
        if (visionConfiguration.frameSimilaritySearchRequest?.DeduplicateByScene == true)
        {
            // This runs after cliff grouping, so LastCliffGroups ranks describe the list before
            // dedup. RebaseCliffGroups rebuilds groups from a final list.
            var deduped = _frameSimilaritySearchResults
                .GroupBy(r => r.SceneId)
                .Select(g => g.OrderByDescending(r => r.SimilarityScore).First())
                .OrderByDescending(r => r.SimilarityScore)
                .ToList();
            Log.Information("DeduplicateByScene: {before} → {after} results.",
                topN, deduped.Count);
            _frameSimilaritySearchResults = deduped;
        }

        // Search-time complexity filter: drop frames whose saved bitmap is below the configured
        // threshold. This intercepts transition frames that evade the extraction-time filter
        // without requiring a regenerate from scratch.
        var searchComplexityThreshold = visionConfiguration.complexityThreshold ?? 0.05f;
        if (searchComplexityThreshold > 0f && !string.IsNullOrEmpty(TempFrameDirectoryPath))
        {
            int countBefore = _frameSimilaritySearchResults.Count;
            _frameSimilaritySearchResults = _frameSimilaritySearchResults.Where(r =>
            {
                // The path uses the same {frameNumber:D8}.jpg naming the extractors write. A
                // missing or undecodable file keeps the result.
                string framePath = Path.Combine(TempFrameDirectoryPath, $"{r.FrameNumber:D8}.jpg");
                if (!File.Exists(framePath)) return true; // no local file — keep
                using var bmp = SKBitmap.Decode(framePath);
                if (bmp is null) return true;
                var c = ComputeComplexity(bmp);
                if (c < searchComplexityThreshold)
                {
                    Log.Debug("Search complexity filter: dropping frame {n} (complexity={c:F4})", r.FrameNumber, c);
                    return false;
                }
                return true;
            }).ToList();
            if (_frameSimilaritySearchResults.Count < countBefore)
                Log.Information("Search complexity filter: {before} → {after} results (threshold={t})",
                    countBefore, _frameSimilaritySearchResults.Count, searchComplexityThreshold);
        }


        // Reranker pass (only when a reranker is configured and the query has an image):
        // re-score the top candidates with the reranker and blend the reranker score with
        // the embedding score (0.4 emb + 0.6 rerank). On failure the embedding-only results stay.
        if (_reranker is not null
            && !string.IsNullOrEmpty(queryImagePath)
            && !string.IsNullOrEmpty(TempFrameDirectoryPath))
        {
            // By default this reranks twice topN, capped at the number of results. An explicit
            // RerankCandidates value is used as given.
            var rerankN = visionConfiguration.frameSimilaritySearchRequest?.RerankCandidates
                ?? Math.Min(_frameSimilaritySearchResults.Count, topN * 2);
            var toRerank = _frameSimilaritySearchResults.Take(rerankN).ToList();
            var rerankInstruction = visionConfiguration.frameSimilaritySearchRequest?.RerankInstruction
                ?? "Given a query image, determine if the candidate image contains the same logo, brand, or visual element.";
            Log.Information("[rerank] Reranking {n} candidates", toRerank.Count);

            var candidatePaths = toRerank
                .Select(r => Path.Combine(TempFrameDirectoryPath, $"{r.FrameNumber:D8}.jpg"))
                .ToArray();
            try
            {
                var rerankResults = await _reranker.RerankImagesAsync(
                    "Find frames containing this logo or visual element.",
                    candidatePaths,
                    rerankInstruction,
                    token);

                var reranked = new List<FrameSimilaritySearchResult>();
                // idx indexes toRerank. Only candidates the reranker returns make it into the new
                // list.
                foreach (var (score, idx) in rerankResults)
                {
                    var item = toRerank[idx];
                    // The blend is 0.4 embedding plus 0.6 reranker. For example, embedding 0.7 and
                    // reranker 0.9 give 0.82.
                    item.SimilarityScore = 0.4f * item.SimilarityScore + 0.6f * score;
                    reranked.Add(item);
                    Log.Debug("[rerank] Frame {fn}: reranker={score:F3} blended={blended:F3}",
                        item.FrameNumber, score, item.SimilarityScore);
                }

                if (reranked.Count == 0)
                    throw new InvalidOperationException("Reranker returned no results.");
                _frameSimilaritySearchResults = reranked
                    .OrderByDescending(r => r.SimilarityScore)
                    .Take(topN)
                    .ToList();
                Log.Information("[rerank] Reranking complete: top frame {fn} score={s:F3}",
                    _frameSimilaritySearchResults[0].FrameNumber, _frameSimilaritySearchResults[0].SimilarityScore);
            }
            catch (Exception ex)
            {
                // On any reranker exception, _frameSimilaritySearchResults is left as it was
                // before the rerank block.
                Log.Warning("[rerank] Reranking failed, using embedding-only results: {msg}", ex.Message);
            }
        }

        // The count is read through the public property, which returns the current backing list.
        Log.Information($"Found {FrameSimilaritySearchResults.Count} similar frames for query image '{queryImagePath}'.");
    }

    /// <summary>
    /// Runs a similarity search using the query, embeddings file and video configured in
    /// <paramref name="visionConfiguration"/> (top 10 results unless TopN is set).
    /// </summary>
    public async Task ExecuteSimilaritySearchProcess(VisionConfiguration visionConfiguration, CancellationToken token)
    {
        var queryImagePath = visionConfiguration.frameSimilaritySearchRequest?.ImagePath;
        var embeddingsBinaryFilePath = visionConfiguration.frameEmbeddingOutputs?.embeddingOutputFilePath
            ?? throw new Exception("embeddingFilePath is null");
        var topN = visionConfiguration.frameSimilaritySearchRequest?.TopN ?? 10;
        await GetFrameSimilaritiesAsync(embeddingsBinaryFilePath, queryImagePath, visionConfiguration.videoFile,
            topN, visionConfiguration, token);
    }


    /// <summary>
    /// Reads all per-frame embedding vectors from any supported binary version (v2 to v7)
    /// into a dictionary keyed by frame number.
    /// </summary>
    private static Dictionary<int, List<(int cropIndex, float[] embedding)>> LoadFrameEmbeddingGroupsFromBinary(string path)
    {
        var groups = new Dictionary<int, List<(int cropIndex, float[] embedding)>>();
        // Unlike the search path, this loader does no model check, so callers must pass a cache
        // built by the intended model.
        using var reader = new BinaryReader(File.Open(path, FileMode.Open));
        int version = reader.ReadInt32();

        // Skip crop-scheme header for v3/v4/v6 files; chunk files (v5/v7) are read here directly.
        if (version == 3) { reader.ReadInt32(); reader.ReadSingle(); reader.ReadSingle(); }
        else if (version == 4 || version == 6)
        {
            reader.ReadInt32(); reader.ReadSingle();
            if (version == 6) reader.ReadString();
        }
        else if (version == 5 || version == 7) {
            reader.ReadInt32(); reader.ReadSingle();
            if (version == 7) reader.ReadString();
            // Chunk files: each group has exactly one entry (the chunk-level full-tile
            // embedding at cropIndex=0). numEmbeddingLayers=1 → no tile dimension.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                int frameNumber = reader.ReadInt32();
                reader.ReadInt32(); // frameNumberLast — ignored in embedding-group load
                int embeddingSize = reader.ReadInt32();
                var embedding = new float[embeddingSize];
                for (int j = 0; j < embeddingSize; j++) embedding[j] = reader.ReadSingle();
                groups[frameNumber] = [(0, embedding)];
            }
            return groups;
        }
        else if (version != 2)
            throw new NotSupportedException($"Unsupported embeddings binary file version {version}.");

        int currentFrameNumber = -1;
        int currentCropIndex = 0;

        while (reader.BaseStream.Position < reader.BaseStream.Length)
        {
            int frameNumber = reader.ReadInt32();
            if (frameNumber != currentFrameNumber) { currentCropIndex = 0; currentFrameNumber = frameNumber; }

            int embeddingSize = reader.ReadInt32();
            var embedding = new float[embeddingSize];
            for (int j = 0; j < embeddingSize; j++) embedding[j] = reader.ReadSingle();

            if (!groups.TryGetValue(frameNumber, out var group))
                groups[frameNumber] = group = [];
            // Crop indices are assigned by position within a run of equal frame numbers, matching
            // the writer's full-frame-first order.
            group.Add((currentCropIndex++, embedding));
        }
        return groups;
    }




    /// <summary>
    /// Rocchio relevance-feedback update: combines the original query with positive and negative
    /// frame embeddings to produce an improved query vector.
    /// <para>
    /// Formula: q_new = α·q_orig + β·mean(pos) − γ·mean(neg), then L2-normalised.
    /// </para>
    /// </summary>
    private static float[] RocchioUpdate(
        float[] qOrig,
        float[][] pos,
        float[][] neg,
        float alpha,
        float beta,
        float gamma)
    {
        int dims = qOrig.Length;
        var upd = new float[dims];

        // Worked example with alpha = 1, beta = 0.75, gamma = 0.2, q = (1, 0), one positive (0, 1)
        // and no negatives: upd = (1, 0.75), which normalises to (0.8, 0.6).
        for (int i = 0; i < dims; i++) upd[i] = alpha * qOrig[i];

        if (pos.Length > 0)
            for (int i = 0; i < dims; i++)
                upd[i] += beta * pos.Sum(e => e[i]) / pos.Length;

        if (neg.Length > 0)
            for (int i = 0; i < dims; i++)
                upd[i] -= gamma * neg.Sum(e => e[i]) / neg.Length;

        // A zero vector is returned unnormalised rather than divided by zero.
        float mag = (float)Math.Sqrt(upd.Sum(v => (double)v * v));
        if (mag > 0)
            for (int i = 0; i < dims; i++) upd[i] /= mag;

        return upd;
    }

    /// <summary>
    /// L2-normalises the mean of a set of embedding vectors. Used to centroid the
    /// negative embeddings; requires at least one embedding.
    /// </summary>
    private static float[] MeanNormalize(float[][] embeddings)
    {
        // The first embedding sets the dimension; an empty array throws here.
        int dims = embeddings[0].Length;
        var avg = new float[dims];
        foreach (var e in embeddings)
            for (int i = 0; i < dims; i++) avg[i] += e[i];
        for (int i = 0; i < dims; i++) avg[i] /= embeddings.Length;
        float mag = (float)Math.Sqrt(avg.Sum(v => (double)v * v));
        if (mag > 0)
            for (int i = 0; i < dims; i++) avg[i] /= mag;
        return avg;
    }

    /// <summary>
    /// Maximum Marginal Relevance (MMR) greedy re-ranking.
    /// Iteratively selects the frame that maximises λ·rel − (1−λ)·max_sim(selected)
    /// so the top-N list stays relevant while being topically diverse.
    /// Preserves scene IDs and complexity metadata from the original ranked list.
    /// </summary>
    private static List<FrameSimilaritySearchResult> ApplyMmr(
        List<FrameSimilaritySearchResult> candidates,
        float[] query,
        Dictionary<int, List<(int cropIndex, float[] embedding)>> groups,
        float lambda,
        int topN)
    {
        var selected = new List<FrameSimilaritySearchResult>();
        var remaining = candidates.ToList();

        while (selected.Count < topN && remaining.Count > 0)
        {
            FrameSimilaritySearchResult? best = null;
            float bestMmr = float.NegativeInfinity;

            foreach (var candidate in remaining)
            {
                // A candidate with no stored full-frame embedding falls back to the query itself,
                // which gives it relevance 1.
                var fullEmb = groups.TryGetValue(candidate.FrameNumber, out var grp)
                    ? grp.FirstOrDefault(x => x.cropIndex == 0).embedding ?? query
                    : query;
                float relevance = CosineSimilarity(query, fullEmb);
                float similarityToSelected = selected.Count == 0
                    ? 0
                    : selected.Max(s =>
                    {
                        var sEmb = groups.TryGetValue(s.FrameNumber, out var sg)
                            ? sg.FirstOrDefault(x => x.cropIndex == 0).embedding ?? query
                            : query;
                        return CosineSimilarity(fullEmb, sEmb);
                    });
                // With lambda = 0.5, relevance 0.8 and maximum similarity to the already-selected
                // set 0.6 give 0.4 - 0.3 = 0.1. A lower lambda trades more relevance for
                // diversity.
                float mmr = lambda * relevance - (1.0f - lambda) * similarityToSelected;
                if (mmr > bestMmr)
                {
                    bestMmr = mmr;
                    best = candidate;
                }
            }

            if (best is null) break;
            selected.Add(best);
            // Each pick rescans all remaining candidates against all selected ones, so the cost
            // grows roughly as topN squared times the candidate count.
            remaining.Remove(best);
        }

        return selected;
    }

    /// <summary>Cosine similarity between two vectors.</summary>
    public static float CosineSimilarity(float[] a, float[] b)
    {
        float dot = 0, normA = 0, normB = 0;
        for (int i = 0; i < a.Length; i++)
        {
            dot   += a[i] * b[i];
            normA += a[i] * a[i];
            normB += b[i] * b[i];
        }
        return dot / (float)(Math.Sqrt(normA) * Math.Sqrt(normB));
    }

    public void Dispose()
    {
        // Dispose is idempotent. Only the embedder is disposed; the reranker is not.
        if (_disposed) return;
        _disposed = true;
        _embedder.Dispose();
    }

    // ── Local refinement (Rocchio as data transform, NOT a model rerun) ──

    /// <summary>
    /// Refines a similarity search using Rocchio relevance feedback WITHOUT re-running the
    /// embedding model. Loads existing per-frame embeddings from <paramref name="embeddingsBinaryFilePath"/>,
    /// applies Rocchio update with the supplied positive/negative frame embeddings, re-scores
    /// every frame, then applies scene detection, MMR diversification, and a complexity filter
    /// (read from disk) before returning the top-N.
    /// <para>
    /// This is the scrub-level refinement path — record rejections as the
    /// user scrubs, fold them into the next search via this method.
    /// </para>
    /// </summary>
    /// <param name="positiveFrameNumbers">Frame numbers the user has scrubbed past without rejecting.</param>
    /// <param name="negativeFrameNumbers">Frame numbers the user has explicitly rejected.</param>
    public static async Task<List<FrameSimilaritySearchResult>> RefineSimilaritySearchAsync(
        string embeddingsBinaryFilePath,
        string? tempFrameDirectoryPath,
        string videoFilePath,
        float[] originalQueryEmbedding,
        IReadOnlyList<int> positiveFrameNumbers,
        IReadOnlyList<int> negativeFrameNumbers,
        int topN,
        CancellationToken token = default,
        float alpha = 1.0f,
        float beta = 0.75f,
        float gamma = 0.20f,
        bool applyMmr = false, 
        float mmrLambda = 0.50f,
        bool applyNegativeFilter = false,
        float negativeFilterThreshold = 0.7f,
        float[][]? textNegativeEmbeddings = null,
        float sceneBoundaryThreshold = 0.50f,
        float subtitleEmbeddingWeight = 0.20f,
        bool deduplicateByScene = false,
        float complexityThreshold = 0.05f)
    {
        var frameEmbeddingGroups = LoadFrameEmbeddingGroupsFromBinary(embeddingsBinaryFilePath);
        if (frameEmbeddingGroups.Count == 0)
            throw new InvalidOperationException("No frame embeddings in binary file.");

        // Only the full-frame (crop 0) embedding represents a frame. Frame numbers missing from
        // the cache are dropped silently.
        var positives = positiveFrameNumbers
            .Select(fn => frameEmbeddingGroups.TryGetValue(fn, out var grp)
                ? grp.FirstOrDefault(x => x.cropIndex == 0).embedding
                : null)
            .Where(e => e is not null)
            .Select(e => e!)
            .ToArray();

        var negatives = negativeFrameNumbers
            .Select(fn => frameEmbeddingGroups.TryGetValue(fn, out var grp)
                ? grp.FirstOrDefault(x => x.cropIndex == 0).embedding
                : null)
            .Where(e => e is not null)
            .Select(e => e!)
            .ToList();

        // Text-derived negatives are embedded by the caller (this method has no embedder)
        // and merged into the negative pool here.
        if (textNegativeEmbeddings is { Length: > 0 })
            negatives.AddRange(textNegativeEmbeddings);

        // With no positives and no negatives, the result is just the normalised original query.
        var qNew = RocchioUpdate(originalQueryEmbedding, positives, negatives.ToArray(), alpha, beta, gamma);

        // Read video properties (fps + start timecode) — same path the search uses so the
        // TimeCode reconstruction is identical.
        var configuration = new Configuration { videoFile = videoFilePath };
        new DibModules(configuration,
            new TrimmableStream(),
            new TrimmableStream(), false);
        using var inputContainer = DibModules.CreateVideoReader(videoFilePath, token)
                                   ?? throw new Exception($"couldn't create reader for '{videoFilePath}'");
        var (frameRate, startTimeCoordinate) = DibModules.GetFrameRateAndStartTimeCode(inputContainer);
        var videoStartTc = Obratia.Soa.Media.TimeCode.Parse(startTimeCoordinate ?? "00:00:00:00");

        var candidateScores = frameEmbeddingGroups
            .Select(kvp =>
            {
                float sFull = 0, sMaxTile = float.NegativeInfinity;
                int bestCrop = 0;
                // Unlike the search path, tiles are scored against the refined query directly;
                // there are no query tiles here.
                foreach (var (cropIndex, emb) in kvp.Value)
                {
                    if (cropIndex == 0) { sFull = CosineSimilarity(qNew, emb); continue; }
                    float s = CosineSimilarity(qNew, emb);
                    if (s > sMaxTile) { sMaxTile = s; bestCrop = cropIndex; }
                }
                float score = sMaxTile > float.NegativeInfinity ? (0.5f * sFull + 0.5f * sMaxTile) : sFull;
                double frameSecs = kvp.Key / frameRate;
                var tc = videoStartTc.Clone();
                tc.AddSeconds(frameSecs);
                return new FrameSimilaritySearchResult
                {
                    FrameNumber = kvp.Key,
                    TimeCode = tc,
                    SimilarityScore = score,
                    BestCropIndex = bestCrop
                };
            })
            .OrderByDescending(r => r.SimilarityScore)
            .ToList();

        // Optional negative gate: drop frames whose full-frame embedding is closer than
        // negativeFilterThreshold to the centroid of all negatives.
        if (applyNegativeFilter && negatives.Count > 0)
        {
            var negCentroid = MeanNormalize(negatives.ToArray());
            candidateScores = candidateScores
                .Where(r =>
                {
                    var clsEmb = frameEmbeddingGroups.TryGetValue(r.FrameNumber, out var grp)
                        ? grp.FirstOrDefault(x => x.cropIndex == 0).embedding
                        : null;
                    // A frame is kept when its cosine with the negative centroid is at most the
                    // threshold. Frames without a full-frame embedding are always kept.
                    return clsEmb is null || CosineSimilarity(clsEmb, negCentroid) <= negativeFilterThreshold;
                })
                .ToList();
        }

        // Chunk-relative scene detection (threshold overridable per-search).
        AssignSceneIds(candidateScores, frameEmbeddingGroups, sceneBoundaryThreshold);

        // Optional subtitle/text blend with the Rocchio-refined query. Mirrors the logic in
        // GetFrameSimilaritiesAsync — applied pre-truncation so a strong text match can lift
        // a frame that visual scoring alone outranks below topN.
        // .txt-bin sits alongside the .bin when the embeddings ran with embedSubtitles=true.
        var subtitleChunks = AIRender.SubtitleEmbedder.Load(Path.ChangeExtension(embeddingsBinaryFilePath, ".txt-bin"));
        if (subtitleChunks.Count > 0)
        {
            foreach (var r in candidateScores)
            {
                var frameSecs = r.FrameNumber / frameRate;
                var bestSim = subtitleChunks
                    .Where(c => frameSecs >= c.Start && frameSecs <= c.End)
                    .Select(c => CosineSimilarity(qNew, c.Embedding))
                    .DefaultIfEmpty(0f)
                    .Max();
                r.SimilarityScore = (1f - subtitleEmbeddingWeight) * r.SimilarityScore
                                    + subtitleEmbeddingWeight * bestSim;
            }
            candidateScores.Sort((a, b) => b.SimilarityScore.CompareTo(a.SimilarityScore));
        }

        // Truncation comes before scene dedup and the complexity filter, so either step can return
        // fewer than topN results.
        var results = candidateScores.Take(topN).ToList();

        // DeduplicateByScene: collapse multiple hits from the same scene to the highest-scoring
        // representative before MMR / complexity filtering so the remaining pool is clean.
        if (deduplicateByScene)
        {
            results = results
                .GroupBy(r => r.SceneId)
                .Select(g => g.OrderByDescending(r => r.SimilarityScore).First())
                .OrderByDescending(r => r.SimilarityScore)
                .ToList();
        }

        // Complexity filter — drop frames whose saved bitmap doesn't meet the threshold.
        // Cheap because the JPEG is already on disk; matches the same gate as the search.
        if (complexityThreshold > 0f && !string.IsNullOrEmpty(tempFrameDirectoryPath))
        {
            results = results.Where(r =>
            {
                var framePath = Path.Combine(tempFrameDirectoryPath, $"{r.FrameNumber:D8}.jpg");
                if (!File.Exists(framePath)) return true; // unknown complexity → keep
                using var bmp = SKBitmap.Decode(framePath);
                return bmp is null || ComputeComplexity(bmp) >= complexityThreshold;
            }).ToList();
        }

        // MMR runs last and selects at most topN items from the already-filtered list.
        if (applyMmr && results.Count > 1)
            results = ApplyMmr(results, qNew, frameEmbeddingGroups, mmrLambda, topN);

        Log.Information("[refine] Refinement complete: {n} results returned.", results.Count);
        return results;
    }

    /// <summary>
    /// Reads the actual sample interval from the spacing of the frames that were indexed (embedded)
    /// rather than from the requested config. The cliff math downstream needs the real sample
    /// interval, which can differ from the requested one.
    /// Falls back to 1.0s if fewer than two frames are indexed.
    /// </summary>
    private static double InferSampleIntervalSeconds(IEnumerable<int> frameNumbers, double frameRate)
    {
        var ks = frameNumbers.OrderBy(n => n).ToArray();
        // Fewer than two frames, or a non-positive frame rate, gives 1.0 s.
        if (ks.Length < 2 || frameRate <= 0) return 1.0;
        var deltas = new List<int>(ks.Length - 1);
        for (int i = 1; i < ks.Length; i++)
        {
            int d = ks[i] - ks[i - 1];
            // Zero gaps are excluded so they do not pull the median down.
            if (d > 0) deltas.Add(d);
        }
        if (deltas.Count == 0) return 1.0;
        // Median is more robust than min or mean against the occasional dedup-skipped pair.
        deltas.Sort();
        // Worked example: keys 0, 50, 100, 250, 300 give deltas 50, 50, 150, 50, which sort to 50,
        // 50, 50, 150. Index 2 is 50, so at 25 fps the interval is 2 s.
        return deltas[deltas.Count / 2] / frameRate;
    }

    /// <summary>
    /// Rewrites <see cref="FrameSimilaritySearchResult.SceneId"/> for all supplied results by
    /// walking the frame-number-sorted list and incrementing the scene counter whenever
    /// consecutive frames (by frame number) show a cosine similarity below <paramref name="threshold"/>.
    /// Must be called with the *full* candidate set before any truncation so that scene
    /// boundaries are detected from adjacent frames regardless of whether they fall within topN.
    /// </summary>
    /// <param name="results">Candidates whose SceneId is to be set.</param>
    /// <param name="frameEmbeddingGroups">Full frame-embedding dictionary (indexed by frame number).</param>
    /// <param name="threshold">Minimum cosine similarity required to stay in the same scene.</param>
    public static void AssignSceneIds(
        List<FrameSimilaritySearchResult> results,
        Dictionary<int, List<(int cropIndex, float[] embedding)>> frameEmbeddingGroups,
        float threshold)
    {
        var sortedFrames = frameEmbeddingGroups.Keys.OrderBy(k => k).ToList();
        var sceneAssignments = new Dictionary<int, int>(sortedFrames.Count);
        int currentSceneId = 0;
        float[]? prevFullEmbedding = null;

        foreach (var frameNum in sortedFrames)
        {
            var fullEmb = frameEmbeddingGroups[frameNum]
                .FirstOrDefault(x => x.cropIndex == 0).embedding;

            // A frame without a full-frame embedding joins the current scene and does not become
            // the comparison reference.
            if (fullEmb is null)
            {
                sceneAssignments[frameNum] = currentSceneId;
                continue;
            }

            // Each frame is compared with the previous frame that has an embedding, not with the
            // start of the scene. A slow fade can therefore stay one scene.
            if (prevFullEmbedding is not null &&
                CosineSimilarity(prevFullEmbedding, fullEmb) < threshold)
            {
                currentSceneId++;
            }

            sceneAssignments[frameNum] = currentSceneId;
            prevFullEmbedding = fullEmb;
        }

        // Results whose frame is not in the dictionary keep their existing SceneId.
        foreach (var r in results)
        {
            if (sceneAssignments.TryGetValue(r.FrameNumber, out int sid))
                r.SceneId = sid;
        }

        Log.Information(
            "Scene detection: {frames} frames → {scenes} scenes (threshold={t:F2}).",
            sortedFrames.Count, currentSceneId + 1, threshold);
    }

    /// <summary>
    /// Rebuilds cliff groups from a final result list: consecutive results sharing a
    /// CliffGroupIndex form one group. Groups are renumbered from 0 (also on the results)
    /// and their score statistics recomputed from the results they contain.
    /// </summary>
    public static List<CliffGroupInfo> RebaseCliffGroups(IReadOnlyList<FrameSimilaritySearchResult> finalResults)
    {
        var groups = new List<CliffGroupInfo>();
        if (finalResults.Count == 0) return groups;

        int start = 0;
        // The loop runs to Count inclusive so the last group is closed and flushed.
        for (int end = 1; end <= finalResults.Count; end++)
        {
            // Groups are contiguous runs of equal CliffGroupIndex. If the same index appears in
            // two runs separated by another group, it becomes two groups.
            if (end < finalResults.Count && finalResults[end].CliffGroupIndex == finalResults[start].CliffGroupIndex)
                continue;

            float top = finalResults[start].SimilarityScore;
            float bottom = top;
            float sum = 0f;
            for (int i = start; i < end; i++)
            {
                float s = finalResults[i].SimilarityScore;
                if (s > top) top = s;
                if (s < bottom) bottom = s;
                sum += s;
            }

            float cliffRelDrop = 0f;
            if (start > 0)
            {
                float prev = finalResults[start - 1].SimilarityScore;
                float first = finalResults[start].SimilarityScore;
                // CliffRelDrop compares the first score of this group with the last score of the
                // previous group. For example, 0.8 then 0.6 gives 0.25. A previous score at or
                // near 0 gives 0.
                cliffRelDrop = prev > 1e-9f ? (prev - first) / prev : 0f;
            }

            int groupIndex = groups.Count;
            // The results are renumbered in place, so later reads of CliffGroupIndex see the
            // rebased values.
            for (int i = start; i < end; i++)
                finalResults[i].CliffGroupIndex = groupIndex;

            groups.Add(new CliffGroupInfo
            {
                GroupIndex    = groupIndex,
                StartRank     = start,
                EndRank       = end - 1,
                Count         = end - start,
                TopScore      = top,
                BottomScore   = bottom,
                AvgScore      = sum / (end - start),
                CliffRelDrop  = cliffRelDrop,
            });
            start = end;
        }
        return groups;
    }
}
