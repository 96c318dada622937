using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Serilog;
using Obratia;
using Obratia.Llm;

/// <summary>
/// Static allocator shared by the whole process. Meters and job counts are refreshed from
/// nvidia-smi and read under the single-slot semaphore, and claims add one job per GPU until
/// ReleaseGpus removes it.
/// </summary>
public class GpuManager
{
    public static string? SystemInfo => _systemInfo;
    private static string? _systemInfo;
    private static bool _failed = false;
    public static Dictionary<string, double> Meters => _meters;
    private static int? _gpuCount = null;
    private static Dictionary<string, double> _meters = new Dictionary<string, double>();
    /// <summary>
    /// Jobs claimed per GPU index. ProcessStats seeds every detected index with 0, so the claim
    /// paths can index it without checking.
    /// </summary>
    private static ConcurrentDictionary<int, int> _busyGpus = new ConcurrentDictionary<int, int>();
    private static SemaphoreSlim _sem = new SemaphoreSlim(1,1);
    private static int MonitorIntervalMs = 2000;
    private static Task? _monitorTask;
    private static CancellationTokenSource _cts = new CancellationTokenSource();
    /// <summary>
    /// Passed on as the GPU layer count when no layer estimate is made. It is large enough to cover
    /// every layer of typical models.
    /// </summary>
    private static int DefaultNumberGpuLayers = 99; // 0 means no offloading

    public static bool IsGpuSupported
    {
        get
        {
            if( RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                return true; // On macOS, we assume GPU support is available

            if (GpuCount == 0)
                return false; // No GPU detected

            if (_isCudaFound == null)
            {
                _isCudaFound = CudaLoader.TestCudaDlls(CudaLoader.Cuda12Libs);
            }

            return _isCudaFound.Value;
        }
    }
    private static bool? _isCudaFound = null;

    public static int GpuCount
    {
        get
        {
            // An integer in DEBUG_GPU_COUNT overrides detection on every platform and is never
            // cached.
            if( int.TryParse(Environment.GetEnvironmentVariable("DEBUG_GPU_COUNT"), out var count) )
            {
                return count;
            }
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                return 1; // Assume at least one GPU on macOS

            if (_gpuCount != null)
            {
                return _gpuCount.Value;
            }
            // The first detection blocks the caller. It runs the async refresh on the thread pool
            // so waiting here cannot deadlock on a captured context.
            _sem.Wait();
            try
            {
                Task.Run(GetNvidiaSmiStats).Wait();
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "GetNvidiaSmiStats exception: {message}", ex.Message);
                // If the refresh throws, the count becomes 0 and is cached, so later reads never
                // retry.
                _gpuCount = 0;
            }
            finally
            {
                _sem.Release();
            }
            // This is 0 when nvidia-smi cannot run, because ProcessStats then never sets the
            // count.
            return _gpuCount.GetValueOrDefault();
        }
    }
    /// <summary>
    /// Given the set of GPUs available, identify the "best" GPUs which can accommodate
    /// the provided model and context.
    /// A single GPU with enough free memory and the fewest jobs is preferred;
    /// otherwise the model is split across GPUs if "allowSplit" is true.
    /// </summary>
    private static (int[], int) GetBestGpusWithLayers(GgmlModelInfo model, int maxContext, double layerScale, bool allowSplit, bool multiModal )
    {
        var memRequiredMiB = model.PeakMiBRequired;
        int weightsMiB = 0, kvCacheMiB = 0;
        int numberGpuLayers = DefaultNumberGpuLayers;

        // The product is positive only when layers, context, embedding size and parameter count
        // are all nonzero, which guards against empty manifests. The product is computed in long
        // so typical sizes do not overflow.
        if ((model.LlmParams != null) && ((long)model.LlmParams.Layers * maxContext * model.LlmParams.NEmbed * model.LlmParams.ParamsB > 0)) // context checks ensure manifests are valid
        {
            // At scale 0.8 with 40 layers, (int)32.0 gives 32 layers offloaded.
            numberGpuLayers = (int)(model.LlmParams.Layers * layerScale);
            if (layerScale < 1.0)
            {
                Log.Information("Limiting to {layers} GPU layers ({layerPct:F0}%)", numberGpuLayers, 100.0 * layerScale);
            }
            var weightsSize = GgmlModelInfo.GetBytesPerWeight(model.LlmParams.Quantization);
            long computeFactor = 2; // KV cache is 2 * ...
            // Weights are billions of parameters times bytes per weight, plus 5% overhead, in
            // decimal MB. For example, 7B at 0.5 bytes is 7e9*0.5*1.05/1e6, which is 3675 MiB.
            weightsMiB = (int)(model.LlmParams.ParamsB * layerScale * 1.0e9 * weightsSize * 1.05 / 1e6);
            // The KV cache is layers times context times half the embedding size times 2, divided
            // by 2^20. For example, 32 layers, 8192 context and 4096 embed give
            // 32*8192*2048*2/1048576, which is 1024 MiB. The cast to long keeps the product from
            // overflowing int.
            kvCacheMiB =  (int)(((long)(model.LlmParams.kvCacheLayers ?? model.LlmParams.Layers) * maxContext * (model.LlmParams.NEmbed / 2) * computeFactor / (1024 * 1024)));
            var mmprojMiB = multiModal ? model.LlmParams.ProjectorSizeMiB : 0;
            Log.Information("Estimated VRAM for weights: {weightsMiB} MiB, KV cache: {kvCacheMiB} MiB, mmproj: {mmprojMiB} MiB", weightsMiB, kvCacheMiB, mmprojMiB);
            var heuristic = weightsMiB + kvCacheMiB + mmprojMiB;

            // The heuristic replaces the model card size.
            if( heuristic != memRequiredMiB)
	            Log.Information("GPU VRAM estimate revised from {old} to {new}", memRequiredMiB, heuristic);
            // Here the estimate replaces the card size even when it is smaller.
            // ComputeSingleGpuPeakMiB instead keeps the larger of the two.
            memRequiredMiB = heuristic;
        }

        if( TryClaimSingleGpu(memRequiredMiB, out int best) )
        {
            return (new[] { best }, numberGpuLayers);
        }

        // Otherwise, we need to split across multiple GPUs.
        var freeMemoryKeys = _meters.Keys.Where(key => key.EndsWith(".freeMiB"));
        if (allowSplit)
        {
            List<int> selectedGpus = new List<int>();
            int total = memRequiredMiB;
            foreach (var key in freeMemoryKeys.OrderByDescending(key => _meters[key]))
            {
                // Keys have the form "GPU{n}.freeMiB", so the index is the text between position 3
                // and the first dot.
                var gpu = int.Parse(key.Substring(3, key.IndexOf('.') - 3));
                selectedGpus.Add(gpu);
                // Reserve 256MB less than reported free
                total -= (int)_meters[key];
                total += (256); // Allow some reserve space, as free memory reading may be outdated.
                memRequiredMiB += (256);
                Log.Information("Include GPU {id} with {free} MiB free", gpu, _meters[key]);
                if (total <= 0)
                    break;
            }
            if (total <= 0)
            {
                Log.Information("GPUs selected: {@selectedGpus} to provide {total} MiB", selectedGpus, memRequiredMiB);
                // Also note which gpus are busy
                foreach (var gpu in selectedGpus)
                {
                    // Every GPU in the split gets a job added, so the caller must release all
                    // returned ids.
                    _busyGpus[gpu]++;
                }

                return (selectedGpus.ToArray(), numberGpuLayers);
            }
            else
            {
                throw new Exception($"No combination of GPUs with {memRequiredMiB} MiB free memory");
            }
        }

        throw new Exception($"No GPU with {memRequiredMiB} MiB free memory");
    }

    private static bool TryClaimSingleGpu(int peakMiBRequired, out int best)
    {
        best = -1;
        // Find GPUs with enough free memory.
        var freeMemoryKeys = _meters.Keys.Where(key => key.EndsWith(".freeMiB"));

        // The query is deferred and re-enumerated on each use below, always against the current
        // meters.
        var candidates = freeMemoryKeys.Where(key => _meters[key] >= peakMiBRequired).Select(key => int.Parse(key.Substring(3, key.IndexOf('.') - 3)));
        if (!candidates.Any())
        {
            return (false); // No single GPU found
        }
        // Find GPU with fewest jobs
        Log.Information("GPUs with {required} free memory: {@candidates}", peakMiBRequired, candidates);
        // This relies on every candidate having an entry in _busyGpus. Min throws on an empty
        // sequence.
        var fewestJobs = _busyGpus.Where(kvp => candidates.Contains(kvp.Key)).Min(kvp => kvp.Value);
        Log.Information("GPUs with {required} free memory AND fewest jobs: {@gpus}", peakMiBRequired, _busyGpus.Where(key => candidates.Contains(key.Key) && _busyGpus[key.Key] == fewestJobs).Select(key => key.Key));
        // Among the least busy candidates, the GPU with the most free memory wins.
        best = _busyGpus.Where(key => candidates.Contains(key.Key) && _busyGpus[key.Key] == fewestJobs).Select(key => key.Key).OrderByDescending(key => _meters[$"GPU{key}.freeMiB"]).FirstOrDefault();
        if (_meters.TryGetValue($"GPU{best}.freeMiB", out var freeMiB))
        {
            Log.Information("Using GPU {best}, Free VRAM: {free} MiB", best, freeMiB);
        }

        _busyGpus[best]++;
        return (true);
    }

    public static async Task<int> ClaimGpuForMiB(string what, int peakMiB)
    {
        if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            return 0;

        await _sem.WaitAsync();
        try
        {
            // Meters are refreshed just before choosing, so the free-memory readings are current.
            await GetNvidiaSmiStats();
            if( TryClaimSingleGpu(peakMiB, out int best) )
            {
                Log.Information("{what}: claimed GPU {gpu} for {mib} MiB", what, best, peakMiB);
                return best;
            }
        }
        finally
        {
            _sem.Release();
        }
        // Reached only when no single GPU fits, because the semaphore has already been released by
        // then.
        throw new Exception($"No GPU with {peakMiB} MiB free memory for {what}");
    }

    /// <summary>
    /// Returns the GPUs whose total VRAM can hold the model on a single device,
    /// ordered by device index, along with the required peak MiB. Never splits across GPUs.
    /// </summary>
    public static Task<(int[] GpuIds, int NumberGpuLayers)> GetGpusFittingSingleModel(GgmlModelInfo model, int maxContext, bool multiModal = false)
    {
        return GetGpusFitting(model, maxContext, multiModal, byFreeVram: false);
    }

    /// <summary>
    /// Like <see cref="GetGpusFittingSingleModel"/> but only considers GPUs whose free VRAM
    /// can hold the model, ordered by descending free fraction (freeMiB / totalMiB),
    /// with the device index as the tiebreaker.
    /// </summary>
    public static Task<(int[] GpuIds, int NumberGpuLayers)> GetGpusByFreeVramFitting(GgmlModelInfo model, int maxContext, bool multiModal = false)
    {
        return GetGpusFitting(model, maxContext, multiModal, byFreeVram: true);
    }

    private static async Task<(int[] GpuIds, int NumberGpuLayers)> GetGpusFitting(GgmlModelInfo model, int maxContext, bool multiModal, bool byFreeVram)
    {
        var peakMiBRequired = ComputeSingleGpuPeakMiB(model, maxContext, multiModal);

        if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            return (new[] { 0 }, peakMiBRequired); // macOS assumes a single GPU, no splitting

        await _sem.WaitAsync();
        try
        {
            await GetNvidiaSmiStats();
        }
        catch
        {
            // The semaphore is released here and not in a finally, because the next try block owns
            // the release on success.
            _sem.Release();
            throw new Exception("unable to get NVIDIA GPU information");
        }
        try
        {
            // Single-model mode compares against total VRAM and ignores current usage. Free mode
            // compares against free VRAM.
            var suffix = byFreeVram ? ".freeMiB" : ".totalMiB";
            var candidates = _meters.Keys
                .Where(k => k.EndsWith(suffix) && _meters[k] >= peakMiBRequired)
                .Select(k => int.Parse(k.Substring(3, k.IndexOf('.') - 3)));

            var ordered = byFreeVram
                ? candidates.OrderByDescending(FreeFraction).ThenBy(i => i)
                : candidates.OrderBy(i => i);

            return (ordered.ToArray(), peakMiBRequired);
        }
        finally
        {
            _sem.Release();
        }
    }

    private static double FreeFraction(int gpu)
    {
        if (_meters.TryGetValue($"GPU{gpu}.totalMiB", out var total) && total > 0
            && _meters.TryGetValue($"GPU{gpu}.freeMiB", out var free))
        {
            // Both operands are doubles, so for example 6000/24000 gives 0.25 and not an integer
            // 0.
            return free / total;
        }
        return 0.0;
    }

    public static async Task<(int[] GpuIds, int NumberGpuLayers)> GetGpusFittingModelSplit(GgmlModelInfo model, int maxContext, bool multiModal = false)
    {
        int peakMiBRequired = ComputeSingleGpuPeakMiB(model, maxContext, multiModal);

        if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            return (new[] { 0 }, peakMiBRequired); // On macOS, we assume a single GPU, no splitting

        await _sem.WaitAsync();
        try
        {
            await GetNvidiaSmiStats();
        }
        catch
        {
            _sem.Release();
            throw new Exception("unable to get NVIDIA GPU information");
        }
        try
        {
            var freeMemoryKeys = _meters.Keys
                .Where(k => k.EndsWith(".freeMiB"))
                .OrderByDescending(k => _meters[k])
                .ToList();

            var selectedGpus = new List<int>();
            // This is the same greedy 256 MiB reserve as in GetBestGpusWithLayers, but no jobs are
            // claimed. The result is advisory only.
            int total = peakMiBRequired;
            foreach (var key in freeMemoryKeys)
            {
                var gpu = int.Parse(key.Substring(3, key.IndexOf('.') - 3));
                selectedGpus.Add(gpu);
                // Reserve 256MB less than reported free;
                total -= (int)_meters[key];
                total += (256); // Allow some reserve space, as free memory reading may be outdated.
                if (total <= 0) break;
            }

            if (total <= 0)
            {
                // Order by device index.
                return (selectedGpus.OrderBy(i => i).ToArray(), peakMiBRequired);
            }
            // No GPU combination has sufficient free memory - CPU inference is the better choice
            return (Array.Empty<int>(), peakMiBRequired);
        }
        finally
        {
            _sem.Release();
        }
    }

    /// <summary>
    /// A point-in-time read of a GPU's free and total VRAM, in MiB.
    /// </summary>
    public readonly record struct GpuVram(int FreeMiB, int TotalMiB);

    /// <summary>
    /// Reads current free/total VRAM for every GPU from the meters, after refreshing them.
    /// Indexed by device ordinal. GPUs whose meters are missing are reported as 0.
    /// </summary>
    public static async Task<IReadOnlyDictionary<int, GpuVram>> SnapshotVramAsync(CancellationToken token)
    {
        var result = new Dictionary<int, GpuVram>();
        if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            return new Dictionary<int, GpuVram> { [0] = new GpuVram(int.MaxValue, int.MaxValue) };

        await _sem.WaitAsync(token);
        try { await GetNvidiaSmiStats(); } finally { _sem.Release(); }

        // Only indices below the last parsed count are reported. Before any successful parse, the
        // result is empty.
        int n = _gpuCount ?? 0;
        for (int i = 0; i < n; i++)
        {
            int free = _meters.TryGetValue($"GPU{i}.freeMiB", out var f) ? (int)f : 0;
            int total = _meters.TryGetValue($"GPU{i}.totalMiB", out var t) ? (int)t : 0;
            result[i] = new GpuVram(free, total);
        }
        return result;
    }

    /// <summary>
    /// The peak VRAM (MiB) a model demands when loaded onto a single GPU running at
    /// <paramref name="maxContext"/>.
    /// </summary>
    public static int ComputePeakMiB(GgmlModelInfo model, int maxContext, bool multiModal)
        => ComputeSingleGpuPeakMiB(model, maxContext, multiModal);

    /// <summary>
    /// The peak VRAM (MiB) an ONNX model demands on its GPU, with CUDA-graph buffers
    /// included when <paramref name="cudaGraphs"/> is true.
    /// </summary>
    public static int ComputeOnnxPeakMiB(OnnxModelInfo model, bool cudaGraphs)
        => model.CudaPeakMiB(cudaGraphs);

    /// <summary>
    /// The fixed component of an ONNX model's VRAM demand (MiB).
    /// </summary>
    public static int ComputeOnnxFixedMiB(OnnxModelInfo model, bool cudaGraphs)
        => model.CudaFixedMiB(cudaGraphs);

    private static int ComputeSingleGpuPeakMiB(GgmlModelInfo model, int maxContext, bool multiModal)
    {
        var peakMiBRequired = model.PeakMiBRequired;
        if ((model.LlmParams != null) && ((long)model.LlmParams.Layers * maxContext * model.LlmParams.NEmbed * model.LlmParams.ParamsB > 0))
        {
            var weightsSize = GgmlModelInfo.GetBytesPerWeight(model.LlmParams.Quantization);
            long computeFactor = 2;
            var weightsMiB = (int)(model.LlmParams.ParamsB * 1.0e9 * weightsSize * 1.05 / 1e6);
            var kvCacheMiB = (int)(((long)(model.LlmParams.kvCacheLayers ?? model.LlmParams.Layers) * maxContext * (model.LlmParams.NEmbed / 2) * computeFactor / (1024 * 1024)));
            var mmprojMiB = multiModal ? model.LlmParams.ProjectorSizeMiB : 0;
            var heuristic = weightsMiB + kvCacheMiB + mmprojMiB;
            // Either the model card size or the heuristic may fail to account for some things,
            // so we take the max of the two.
            if (heuristic > peakMiBRequired)
                peakMiBRequired = heuristic;
        }
        return peakMiBRequired;
    }

    /// <summary>
    /// Given the set of GPUs available, identify the "best" GPUs which can accommodate
    /// the provided model and context.
    /// </summary>
    public static async Task<(int[] GpuIds, int NumberGpuLayers)> ClaimBestGpus(GgmlModelInfo model, int maxContext, bool allowSplit, bool multiModal = false, double minLayerScale = 1.0)
    {
        if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            return (new[] { 0 }, DefaultNumberGpuLayers); // On macOS, we assume a single GPU, no offloading

        await _sem.WaitAsync();
        try // get the free GPUs
        {
            await GetNvidiaSmiStats();
        }
        catch (Exception)
        {
            _sem.Release();
            throw new Exception("unable to get NVIDIA GPU information");
        }
        try
        {
            Exception? retEx = null;
            // Reduce the share of layers on the GPU until the model fits
            for (double layerScale = 1.0; layerScale >= minLayerScale; layerScale -= 0.2)
            {
                try
                {
                    return GetBestGpusWithLayers(model, maxContext, layerScale, allowSplit, multiModal);
                }
                catch (Exception ex)
                {
                    retEx = ex;
                    continue;
                }
            }
            // The failure from the smallest scale attempted is rethrown.
            throw retEx ?? new Exception("an unknown exception occurred");
        }
        finally
        {
            _sem.Release();
        }
    }

    public static void ReleaseGpus(params int[] ids)
    {
        foreach (var id in ids)
        {
            ReleaseGpu(id);
        }
    }
    private static void ReleaseGpu(int busy)
    {
        // -1 is the "no GPU" value that TryClaimSingleGpu leaves in its out parameter.
        if (busy == -1)
            return;

        try
        {
            // Decrement count of jobs running on GPU
            _sem.Wait();
            // An index that was never seeded is ignored, so releasing an unknown GPU is a no-op.
            if (_busyGpus.TryGetValue(busy, out var count))
            {
                _busyGpus[busy] = count - 1;
            }
        }
        finally
        {
            _sem.Release();
        }
        // The peak is the high-water mark since startup across all processes on the GPU, not only
        // this job's usage.
        if (_meters.TryGetValue($"GPU{busy}.peakUsedMiB", out double peakMiB) && peakMiB > 0)
            Log.Information("GPU {busy} peak VRAM used: {peak} MiB", busy, (int)peakMiB);
    }

    public static void StartMonitorTask(CancellationToken token)
    {
        // Only the first call starts polling. Later tokens are not registered.
        if (_monitorTask != null)
        {
            return;
        }
        // Continue polling nvidia-smi at an interval
        token.Register(() =>
        {
            _cts.Cancel();
        });

        _monitorTask = Task.Run(async() =>
        {
            while (!_cts.Token.IsCancellationRequested)
            {
                await _sem.WaitAsync(_cts.Token);
                // The semaphore is held during the refresh so the meters never change while a
                // claim is in progress.
                await GetNvidiaSmiStats();
                _sem.Release();
                // Cancellation during the delay or wait throws inside the task, which ends the
                // loop.
                await Task.Delay(MonitorIntervalMs, _cts.Token);
            }
        }, _cts.Token);
    }
    public static void EndMonitorTask()
    {
        _cts.Cancel();
    }

    public static void LogMeters()
    {
        foreach (var kvp in _meters)
        {
            Log.Information("{key}: {value}", kvp.Key, kvp.Value);
        }
    }

    /// <summary>
    /// Executes nvidia-smi -x to get GPU stats
    /// </summary>
    private static async Task GetNvidiaSmiStats()
    {
        if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            return; // Not a NVIDIA GPU; no statistics
        // After nvidia-smi is found missing, no further launches are attempted.
        if (_failed)
            return;
        var proc = new Process
        {
            StartInfo = new ProcessStartInfo
            {
                FileName = "nvidia-smi",
                Arguments = "-q -x",
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            }
        };
        try
        {
            if (proc.Start())
            {
                var output = await proc.StandardOutput.ReadToEndAsync();

                ProcessStats(output);
                return ;
            }
            else
            {
                /* see: https://en.wikipedia.org/wiki/Exit_status for numeric prefix meanings for these values */
                switch (proc.ExitCode)
                {
                    case 127: // Linux sh
                    case 9009: // Windows
                        _failed = true;
                        return; // Not a NVIDIA GPU; no statistics
                    default:
                        Log.Error($"nvidia-smi returned {proc.ExitCode}");
                        return;
                }
            }
        }
        catch (Win32Exception)
        {
            // Win32Exception is what Process.Start throws when the executable cannot be found. It
            // marks the tool as absent for good.
            _failed = true;
            // Not a NVIDIA GPU; no statistics
            return;
        }
        catch (Exception ex)
        {
            Log.Error(ex.Message + " " + ex.StackTrace);
        }
        finally
        {
            proc.Dispose();
        }
    }

    private static void ProcessStats(string output)
    {
        XDocument doc;
        try
        {
            doc = XDocument.Parse(output);
            if(doc?.Root == null)
            {
                // Not a NVIDIA GPU; no statistics
                return;
            }
        }
        catch (Exception)
        {
            return;
        }

        // GPUs are numbered by document order, not by the id attribute, which holds a bus address.
        int gpuId = 0;
        foreach (var gpuEle in doc.Root.Elements().Where(e => e.Name == "gpu"))
        {
            var id = gpuEle.Attribute("id");
            var name = gpuEle.Element("product_name")?.Value;

            if (string.IsNullOrEmpty(_systemInfo))
                Log.Information("GPU {index}: {name}", gpuId, name);

            foreach (var child in gpuEle.Element("utilization")?.Elements() ?? Array.Empty<XElement>())
            {
                AddOrUpdateMeter(child.Name.ToString(), gpuId, child.Value);
            }
            var fbMem = gpuEle.Element("fb_memory_usage");
            string? total = fbMem?.Element("total")?.Value, free = fbMem?.Element("free")?.Value, used = fbMem?.Element("used")?.Value;
            AddOrUpdateMeter("freeMiB", gpuId, free);
            AddOrUpdateMeter("usedMiB", gpuId, used);
            AddOrUpdateMeter("totalMiB", gpuId, total);
            // Memory values look like "1234 MiB", so only the first whitespace-separated token is
            // parsed.
            if (!string.IsNullOrWhiteSpace(used) && double.TryParse(used.Split()[0], out double usedMiB))
            {
                // Track the high-water mark of VRAM usage for this GPU (nvidia-smi
                // "used" = all GPU memory in use).
                var peakKey = $"GPU{gpuId}.peakUsedMiB";
                if (_meters.TryGetValue(peakKey, out var existingPeak))
                {
                    if (usedMiB > existingPeak) _meters[peakKey] = usedMiB;
                }
                else if (usedMiB > 0)
                {
                    // A zero reading is not recorded as a peak, so the key appears only once some
                    // usage is seen.
                    _meters.Add(peakKey, usedMiB);
                }
            }
            gpuId++;
        }
        if (string.IsNullOrEmpty(_systemInfo))
        {
            var driver = doc.Root.Element("driver_version")?.Value;
            var cuda = doc.Root.Element("cuda_version")?.Value;
            var attachedGpus = doc.Root.Element("attached_gpus")?.Value;
            _systemInfo = $"NVIDIA driver version: {driver}, CUDA version: {cuda}, GPU count: {attachedGpus}";
            Log.Information(_systemInfo);
        }
        // Only GPUs that were actually parsed are counted. A document with no gpu elements sets
        // the count to 0.
        _gpuCount = gpuId;
        foreach (var id in Enumerable.Range(0, gpuId))
        {
            if (!_busyGpus.ContainsKey(id))
            {
                // Existing counts are kept across refreshes. Only newly seen indices start at zero
                // jobs.
                _busyGpus[id] = 0;
            }
        }
    }

    private static void AddOrUpdateMeter(string name, int gpuId, string? valueSource)
    {
        if (string.IsNullOrWhiteSpace(valueSource))
            return;
        // Values that do not parse, such as "N/A", leave any previous meter value unchanged.
        if (double.TryParse(valueSource.Split()[0], out var value))
        {
            string key = $"GPU{gpuId}.{name}";
            if (!_meters.ContainsKey(key))
            {
                _meters.Add(key, value);
            }
            else
            {
                _meters[key] = value;
            }
        }
    }
}
