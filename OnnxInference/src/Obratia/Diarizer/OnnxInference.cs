using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.OnnxRuntime.Tensors;
using Serilog;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Threading;
using Obratia.Llm;

namespace Obratia.Diarizer;

/// <summary>
/// One fixed-shape CUDA-graph embedding session. Its input and output are bound once
/// to device buffers, staged through pinned host mirrors, and every run goes through
/// <see cref="CudaGraphGate"/> so it never overlaps a capture.
/// </summary>
internal sealed class CudaGraphRung : IDisposable
{
    private readonly InferenceSession _session;
    private readonly OrtIoBinding _binding;
    private readonly OrtValue _inValue, _outValue;
    /// <summary>
    /// Device buffers (_dIn, _dOut) and the pinned host mirrors (_hIn, _hOut); Dispose frees
    /// whichever of them were allocated.
    /// </summary>
    private readonly IntPtr _dIn, _dOut, _hIn, _hOut;
    private readonly int _samples;
    private readonly int _dim;
    // Nothing shrinks: every byte this rung's replays touch must stay resident.
    private readonly RunOptions _runOptions = new();

    /// <summary>
    /// cudaMemcpyKind values passed to cudaMemcpy.
    /// </summary>
    const int HostToDevice = 1;
    const int DeviceToHost = 2;

    [DllImport("cudart64_12.dll", EntryPoint = "cudaSetDevice")]
    static extern int cudaSetDevice(int device);

    [DllImport("cudart64_12.dll", EntryPoint = "cudaMalloc")]
    static extern int cudaMalloc(out IntPtr p, nuint size);

    [DllImport("cudart64_12.dll", EntryPoint = "cudaFree")]
    static extern int cudaFree(IntPtr p);

    [DllImport("cudart64_12.dll", EntryPoint = "cudaMallocHost")]
    static extern int cudaMallocHost(out IntPtr p, nuint size);

    [DllImport("cudart64_12.dll", EntryPoint = "cudaFreeHost")]
    static extern int cudaFreeHost(IntPtr p);

    [DllImport("cudart64_12.dll", EntryPoint = "cudaMemcpy")]
    static extern int cudaMemcpy(IntPtr dst, IntPtr src, nuint count, int kind);

    public int Samples => _samples;

    public CudaGraphRung(string modelPath, int numThreads,
        string input, string output, IReadOnlyList<string> dimNames, int samples, int dim,
        int deviceId = 0)
    {
        _samples = samples;
        _dim = dim;
        try
        {
            // The device is selected before any allocation so that the buffers and the session
            // share one card.
            Check(cudaSetDevice(deviceId), "cudaSetDevice");
            using (var opts = DiarizationProviders.CreateSessionOptions(numThreads,
                       DiarizationProviders.Cuda, cudaGraph: true, deviceId: deviceId))
            {
                // A CUDA graph needs the real provider; a silent fallback to CPU would leave the
                // buffers bound to device memory that the session cannot use, so the constructor
                // fails instead.
                if (DiarizationProviders.EffectiveProvider(opts) != DiarizationProviders.Cuda)
                    throw new InvalidOperationException("cuda provider unavailable");
                // Pins both free dimensions (batch 1, and the sample count) so that the graph has
                // the one static shape that capture requires.
                opts.AddFreeDimensionOverrideByName(dimNames[0], 1);
                opts.AddFreeDimensionOverrideByName(dimNames[1], samples);
                _session = new InferenceSession(modelPath, opts);
            }
            // 4 bytes per float32: a 2 s rung at 16000 Hz is 32000 samples, or 128000 bytes.
            var inBytes = 4L * samples;
            var outBytes = 4L * dim;
            Check(cudaMalloc(out _dIn, (nuint)inBytes), "cudaMalloc");
            Check(cudaMalloc(out _dOut, (nuint)outBytes), "cudaMalloc");
            Check(cudaMallocHost(out _hIn, (nuint)inBytes), "cudaMallocHost");
            Check(cudaMallocHost(out _hOut, (nuint)outBytes), "cudaMallocHost");
            // Tensors wrap the device pointers without copying, so _dIn and _dOut must outlive
            // _inValue and _outValue.
            using var memInfo = new OrtMemoryInfo(OrtMemoryInfo.allocatorCUDA,
                OrtAllocatorType.DeviceAllocator, deviceId, OrtMemType.Default);
            _inValue = OrtValue.CreateTensorValueWithData(memInfo, TensorElementType.Float,
                new[] { 1L, (long)samples }, _dIn, inBytes);
            _outValue = OrtValue.CreateTensorValueWithData(memInfo, TensorElementType.Float,
                new[] { 1L, (long)dim }, _dOut, outBytes);
            // The binding is made once; replays need the same addresses on every run.
            _binding = _session.CreateIoBinding();
            _binding.BindInput(input, _inValue);
            _binding.BindOutput(output, _outValue);
        }
        catch
        {
            // A partial construction releases whatever was created, because the caller never
            // receives the object to dispose it.
            Dispose();
            throw;
        }
    }

    static void Check(int status, string what)
    {
        if (status != 0) throw new InvalidOperationException($"{what} failed: cudaError {status}");
    }

    public void Warm()
    {
        // Several runs on silence let the graph capture and then replay, and a non-finite result
        // rejects the rung before real use. This path skips the gate, so the caller must already
        // hold it, for example through Capture.
        var zeros = new float[_samples];
        for (var i = 0; i < 4; i++)
            if (RunCore(zeros).Any(x => !float.IsFinite(x))) throw new InvalidOperationException("non-finite output");
    }

    /// <summary>
    /// One inference. Every call holds the gate's shared side, so it never overlaps a
    /// capture, and stages its bytes through the pinned mirrors.
    /// </summary>
    public float[] Run(ReadOnlySpan<float> samples)
    {
        using var _ = CudaGraphGate.Run();
        return RunCore(samples);
    }

    unsafe float[] RunCore(ReadOnlySpan<float> samples)
    {
        // The bound input buffer has a fixed size, so any other length is refused rather than
        // truncated.
        if (samples.Length != _samples)
            throw new ArgumentException($"expected {_samples} samples, got {samples.Length}");
        // Staged through the pinned host mirror rather than copied straight from managed memory.
        samples.CopyTo(new Span<float>((void*)_hIn, _samples));
        // cudaMemcpy is synchronous, so the device input is complete before the run starts and the
        // output is ready as soon as the copy back returns.
        Check(cudaMemcpy(_dIn, _hIn, (nuint)(4L * _samples), HostToDevice), "cudaMemcpy");
        _session.RunWithBinding(_runOptions, _binding);
        Check(cudaMemcpy(_hOut, _dOut, (nuint)(4L * _dim), DeviceToHost), "cudaMemcpy");
        // The span aliases the pinned buffer: copy out before the next run overwrites it.
        return new ReadOnlySpan<float>((void*)_hOut, _dim).ToArray();
    }

    public void Dispose()
    {
        // The binding and the values are released before the session and before the device memory
        // they point into.
        _binding?.Dispose();
        _inValue?.Dispose();
        _outValue?.Dispose();
        _session?.Dispose();
        _runOptions.Dispose();
        if (_dIn != IntPtr.Zero) cudaFree(_dIn);
        if (_dOut != IntPtr.Zero) cudaFree(_dOut);
        if (_hIn != IntPtr.Zero) cudaFreeHost(_hIn);
        if (_hOut != IntPtr.Zero) cudaFreeHost(_hOut);
    }
}

/// <summary>
/// One fixed-shape CoreML embedding session, compiled as an ML program into a cache
/// keyed by the model file and the sample count.
/// </summary>
internal sealed class CoreMlRung : IDisposable
{
    private readonly InferenceSession _session;
    private readonly string _input, _output;
    private readonly string[] _outputs;
    private readonly int _samples;

    public int Samples => _samples;

    public CoreMlRung(string modelPath, int numThreads,
        string input, string output, IReadOnlyList<string> dimNames, int samples)
    {
        _input = input;
        _output = output;
        _outputs = [output];
        _samples = samples;
        // Keyed on the model file's name, length and write time as well as the sample
        // count, so a re-exported model never pairs with a stale compile.
        var mtime = File.GetLastWriteTimeUtc(modelPath).Ticks;
        // For example "model-1234-<ticks>-n32000"; each sample count gets its own compiled
        // program.
        var key = $"{Path.GetFileNameWithoutExtension(modelPath)}-{new FileInfo(modelPath).Length}-{mtime}-n{samples}";
        using var opts = DiarizationProviders.CreateSessionOptions(numThreads, DiarizationProviders.CoreMl,
            coreMlProgram: true, coreMlCacheKey: key);
        // Without CoreML the cache key and the fixed shape are pointless, so the constructor fails
        // instead of running on CPU.
        if (DiarizationProviders.EffectiveProvider(opts) != DiarizationProviders.CoreMl)
            throw new InvalidOperationException("coreml provider unavailable");
        opts.AddFreeDimensionOverrideByName(dimNames[0], 1);
        opts.AddFreeDimensionOverrideByName(dimNames[1], samples);
        _session = new InferenceSession(modelPath, opts);
    }

    public void Warm()
    {
        if (Run(new float[_samples]).Any(x => !float.IsFinite(x)))
            throw new InvalidOperationException("non-finite output");
    }

    public float[] Run(ReadOnlySpan<float> samples)
    {
        if (samples.Length != _samples)
            throw new ArgumentException($"expected {_samples} samples, got {samples.Length}");
        var tensor = new DenseTensor<float>(new[] { 1, _samples });
        samples.CopyTo(tensor.Buffer.Span);
        using var results = _session.Run(
            [NamedOnnxValue.CreateFromTensor(_input, tensor)], _outputs);
        // Picks the output by name, since the results are not assumed to be ordered.
        return results.First(r => r.Name == _output).AsEnumerable<float>().ToArray();
    }

    public void Dispose() => _session.Dispose();
}

/// <summary>
/// Execution-provider policy for the diarizer's ONNX graphs.
///
/// A session asks for one preferred provider; CPU always stays underneath. A provider
/// that fails to register leaves the options on CPU, and
/// <see cref="EffectiveProvider"/> reports what the session actually got.
/// </summary>
public static class DiarizationProviders
{
    public const string Cpu = "cpu";
    public const string Cuda = "cuda";
    public const string DirectMl = "directml";
    public const string CoreMl = "coreml";

    /// The pair a host's embedder bench covers: CPU against the platform's accelerator,
    /// CoreML on macOS and CUDA elsewhere.
    public static Pair PreferredAccelerated() =>
        new(Cpu, RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ? CoreMl : Cuda);

    /// <param name="provider">Preferred provider; unknown names throw, registration
    /// failures fall through to CPU.</param>
    /// <param name="cudaGraph">CUDA provider only: capture the fixed-shape embedding
    /// graph once and replay it per call. Kept off for the dynamic-shape segmentation
    /// sessions.</param>
    /// <param name="coreMlProgram">CoreML only: build the graph as an <c>MLProgram</c>
    /// rather than the runtime's default <c>NeuralNetwork</c> path.</param>
    /// <param name="coreMlCacheKey">CoreML only, program mode: the subdirectory the
    /// compiled model caches under; <c>null</c> compiles fresh every session.</param>
    public static SessionOptions CreateSessionOptions(int numThreads,
        string provider, bool cudaGraph = false, int deviceId = 0,
        bool coreMlProgram = false, string? coreMlCacheKey = null)
    {
        // One inter-op thread; parallelism comes only from IntraOpNumThreads.
        var options = new SessionOptions
        {
            IntraOpNumThreads = numThreads,
            InterOpNumThreads = 1,
        };
        // A null provider means CPU; names match case-insensitively.
        switch ((provider ?? Cpu).ToLowerInvariant())
        {
            case Cuda:
                TryAppend(options, Cuda, o =>
                {
                    // PCI bus ordering, so a device id means the same card nvidia-smi
                    // lists, unless the host already chose an order.
                    if (Environment.GetEnvironmentVariable("CUDA_DEVICE_ORDER") == null)
                        Environment.SetEnvironmentVariable("CUDA_DEVICE_ORDER", "PCI_BUS_ID");
                    // Make the CUDA libraries findable before the provider loads them.
                    CudaLoader.AddOrtCudaDllDirectories(Log.Logger);
                    // Throwing inside TryAppend turns an unusable CUDA setup into a logged
                    // fallback to CPU.
                    if (!OrtCudaSupport.IsUsable(out var reason))
                        throw new NotSupportedException(reason);
                    var cuda = new OrtCUDAProviderOptions();
                    var config = new Dictionary<string, string>
                    {
                        ["cudnn_conv_algo_search"] = "HEURISTIC",
                        // kSameAsRequested unless ZOIDBERG_DIAR_ARENA names another strategy.
                        ["arena_extend_strategy"] = Environment.GetEnvironmentVariable("ZOIDBERG_DIAR_ARENA")
                                                    ?? "kSameAsRequested",
                    };
                    // A graph replay needs a fixed shape, so only the sessions that ask get one.
                    if (cudaGraph)
                    {
                        config["enable_cuda_graph"] = "1";
                    }
                    // Invariant culture keeps the id a plain digit string in every locale.
                    config["device_id"] = deviceId.ToString(CultureInfo.InvariantCulture);
                    cuda.UpdateOptions(config);
                    o.AppendExecutionProvider_CUDA(cuda);
                });
                break;
            case DirectMl:
                // DirectML always uses adapter 0; deviceId is ignored here.
                TryAppend(options, DirectMl, o => o.AppendExecutionProvider_DML(0));
                break;
            case CoreMl:
                TryAppend(options, CoreMl, o =>
                    o.AppendExecutionProvider("CoreML",
                        CoreMlOptions(coreMlProgram, coreMlCacheKey)));
                break;
            case Cpu:
                break;
            default:
                throw new ArgumentException(
                    $"unknown provider '{provider}' (expected {Cpu}, {Cuda}, {DirectMl} or {CoreMl})",
                    nameof(provider));
        }
        return options;
    }

    /// <summary>The CoreML provider's option dictionary; <c>NeuralNetwork</c> is the
    /// runtime's own default. In program mode an optional comma-separated
    /// <c>ZOIDBERG_DIAR_COREML</c> overlay of <c>key=value</c> pairs tunes the compile.
    /// Last definition wins, so the overlay may repin anything.</summary>
    private static Dictionary<string, string> CoreMlOptions(bool program, string? cacheKey)
    {
        // Outside program mode the overlay and the cache key are both ignored.
        if (!program) return new Dictionary<string, string> { ["MLComputeUnits"] = "ALL" };
        var opts = new Dictionary<string, string>
        {
            ["ModelFormat"] = "MLProgram",
            ["MLComputeUnits"] = "ALL",
        };
        var overlay = Environment.GetEnvironmentVariable("ZOIDBERG_DIAR_COREML") ?? "";
        foreach (var kv in overlay.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            var split = kv.IndexOf('=');
            // Entries without '=', or with an empty key, are skipped; a later duplicate overwrites
            // an earlier one.
            if (split > 0) opts[kv[..split].Trim()] = kv[(split + 1)..].Trim();
        }
        // A cache directory from the overlay gets one subdirectory per key; without a key there is no cache.
        if (opts.TryGetValue("ModelCacheDirectory", out var baseDir))
        {
            // Without a key the cache directory is dropped, because a shared directory could pair
            // one model with another model's compile.
            if (cacheKey == null) opts.Remove("ModelCacheDirectory");
            else
            {
                opts["ModelCacheDirectory"] = Path.Combine(baseDir, cacheKey);
                // The directory is created up front so that the provider can write into it.
                Directory.CreateDirectory(opts["ModelCacheDirectory"]);
            }
        }
        return opts;
    }

    /// <summary>Run options for a session on <paramref name="effectiveProvider"/>: on CUDA
    /// the device's memory arena shrinks after each run unless
    /// <c>ZOIDBERG_DIAR_SHRINK</c> is <c>off</c>.</summary>
    public static RunOptions CreateRunOptions(string effectiveProvider, int deviceId = 0)
    {
        var options = new RunOptions();
        // The name is compared exactly, so callers pass the value from EffectiveProvider, which is
        // lower-case.
        if (effectiveProvider == Cuda
            && !string.Equals(Environment.GetEnvironmentVariable("ZOIDBERG_DIAR_SHRINK"), "off",
                StringComparison.OrdinalIgnoreCase))
            options.AddRunConfigEntry("memory.enable_memory_arena_shrinkage",
                $"gpu:{deviceId.ToString(CultureInfo.InvariantCulture)}");
        return options;
    }

    /// Maps a session back to the provider it actually runs on, so callers
    /// calibrating per provider (batch sizing) read the truth after CPU fallback.
    static readonly ConditionalWeakTable<SessionOptions, string> Effective = new();

    /// <summary>
    /// Options that never registered an accelerator read as CPU, including options created for CPU
    /// on purpose.
    /// </summary>
    public static string EffectiveProvider(SessionOptions options) =>
        Effective.TryGetValue(options, out var provider) ? provider : Cpu;

    private static void TryAppend(SessionOptions options, string provider, Action<SessionOptions> append)
    {
        try
        {
            append(options);
            // Recorded only after append succeeds, so a provider that failed never appears as
            // effective.
            Effective.AddOrUpdate(options, provider);
            Log.Debug("diarizer execution provider: {provider}", provider);
        }
        catch (Exception ex)
        {
            // A provider that cannot register leaves the options on CPU.
            Log.Warning("diarizer execution provider {provider} unavailable ({message}); using cpu", provider, ex.Message);
        }
    }

    /// The providers a session's two diarizer graphs effectively run on; they may
    /// differ when one of them fell back to CPU.
    public readonly record struct Pair(string Segmentation, string Embedding);
}

/// <summary>
/// One execution thread for a CUDA-graph instance: work queued from any thread runs
/// on this one, in order, while the callers wait their turn.
/// </summary>
internal sealed class CudaGraphThread : IDisposable
{
    private readonly BlockingCollection<Action> _work = new();
    private readonly Thread _thread;

    public CudaGraphThread(string name)
    {
        // The loop ends once CompleteAdding is called and the queue drains.
        _thread = new Thread(() =>
        {
            foreach (var work in _work.GetConsumingEnumerable())
                work();
        }) { IsBackground = true, Name = name };
        _thread.Start();
    }

    /// <summary>Runs <paramref name="f"/> on the graph thread and returns its result;
    /// callers already on the thread just run it inline.</summary>
    public T Invoke<T>(Func<T> f)
    {
        // Inline on the graph thread itself; queuing there would wait on itself forever.
        if (Thread.CurrentThread == _thread) return f();
        // Continuations run asynchronously so that completing the task never runs a waiter's code
        // on the graph thread.
        var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        _work.Add(() =>
        {
            // Exceptions are carried back to the caller rather than killing the worker thread.
            try { done.SetResult(f()); }
            catch (Exception ex) { done.SetException(ex); }
        });
        // Blocks the caller until the graph thread has run it.
        return done.Task.GetAwaiter().GetResult();
    }

    public void Dispose()
    {
        _work.CompleteAdding();
        // A worker tearing its own rung down cannot join itself - CompleteAdding above
        // lets it wind down once the work in hand (this one) returns.
        if (Thread.CurrentThread != _thread) _thread.Join();
        // When called from the worker itself, the queue is left undisposed, since its enumeration is
        // still in progress.
        if (Thread.CurrentThread != _thread) _work.Dispose();
    }
}

/// <summary>
/// Process-wide gate for the CUDA-graph sessions: a capture holds it exclusively and
/// runs hold it shared, so no run overlaps a capture. The lock is recursive, so a
/// holder may re-enter it.
/// </summary>
internal static class CudaGraphGate
{
    /// <summary>
    /// Recursion is enabled so that a capture holder can call Run inside its write scope.
    /// </summary>
    static readonly ReaderWriterLockSlim Gate =
        new(LockRecursionPolicy.SupportsRecursion);

    public static Scope Run()
    {
        Gate.EnterReadLock();
        return new Scope(write: false);
    }

    public static Scope Capture()
    {
        Gate.EnterWriteLock();
        return new Scope(write: true);
    }

    /// <summary>
    /// A default Scope has write false; disposing one that Run did not return would exit a read
    /// lock that is not held.
    /// </summary>
    public readonly struct Scope(bool write) : IDisposable
    {
        public void Dispose()
        {
            if (write) Gate.ExitWriteLock(); else Gate.ExitReadLock();
        }
    }
}
