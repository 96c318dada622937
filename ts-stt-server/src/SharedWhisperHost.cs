/*
 * Loads one Whisper model factory whose GPU, DTW and model settings come from the constructor
 * configuration, and shares it across jobs. Configure stores a processor builder per job id, and
 * Process builds a fresh processor from it for each call. Process waits on a semaphore that caps
 * concurrent decodes, streams the segments, and disposes the processor. Release drops a job's
 * builder, and Dispose clears every job and frees the factory and the gate. The builder map is
 * only read or changed under a lock.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using Whisper.net;
using Whisper.net.LibraryLoader;
using Environment = System.Environment;


/// <summary>
/// Single-GPU Whisper host with bounded decode concurrency
/// and per-connection processors. The model is loaded exactly once on the
/// requested GPU device.
/// </summary>
public sealed class SharedWhisperHost : IDisposable
{
    private readonly WhisperFactory _factory;
    private readonly SemaphoreSlim _decodeGate;
    private readonly object _lock = new();
    private readonly Dictionary<string, WhisperProcessorBuilder> _jobs = new();

    public bool UseGpu { get; }
    public bool Dtw { get; }
    public SpeechModels? Model { get; }

    public SharedWhisperHost(string modelPath, WhisperNet.WhisperConfiguration factoryConfig, int gpuDevice, int maxConcurrency)
    {
        UseGpu = factoryConfig.useGPU ?? false;
        // Unset values default to GPU off and DTW on, and ValidateFactoryMatch applies the same
        // defaults so an unset job config matches a default host.
        Dtw = factoryConfig.useDtwTiming ?? true;
        Model = factoryConfig.model;


        WhisperNet.ConfigureRuntime(UseGpu);
        WhisperNet.HookLibraryLogging();
        var options = WhisperNet.BuildFactoryOptions(factoryConfig, gpuDevice);


        _factory = WhisperFactory.FromPath(modelPath, options);

        //gate size MUST be positive
        _decodeGate = new SemaphoreSlim(Math.Max(1, maxConcurrency));

        string runtimeMsg = $"STT Library: {RuntimeOptions.LoadedLibrary}";
        if (RuntimeOptions.LoadedLibrary == RuntimeLibrary.Cuda)
            runtimeMsg += $", CUDA device: {options.GpuDevice}";

        Log.Information(runtimeMsg);
        Log.Information("shared whisper host loaded {model} (gpu={gpu}, dtw={dtw}, maxConcurrency={n}) from {path}",
            Model, UseGpu, Dtw, Math.Max(1, maxConcurrency), modelPath);
    }

    public void Configure(string jobId, WhisperNet.WhisperConfiguration config)
    {
        ValidateFactoryMatch(config);

        // Each job gets its own builder from the shared factory, with language "en" when none is
        // given.
        var builder = _factory.CreateBuilder()
            .WithProbabilities()
            .WithLanguage(config.language ?? "en");

        if (config.translate == true) builder = builder.WithTranslate();

        // A null normalized prompt becomes an empty prompt.
        builder = builder.WithPrompt(WhisperNet.NormalizePrompt(config.prompt) ?? string.Empty);

        lock (_lock)
        {
            // Configuring an existing job id again replaces its builder.
            _jobs[jobId] = builder;
        }

        Log.Information("configured whisper job {job} (lang={lang}, translate={t})",
            jobId, config.language ?? "en", config.translate == true);
    }

    public async IAsyncEnumerable<SegmentData> Process(string jobId, float[] floats,
        [EnumeratorCancellation] CancellationToken token)
    {
        WhisperProcessorBuilder builder;
        lock (_lock)
        {
            if (!_jobs.TryGetValue(jobId, out builder!))
                throw new InvalidOperationException($"job {jobId} not configured");
        }

        // The lookup runs before the wait, so an unconfigured job throws without taking a slot. A
        // cancelled wait throws before the try, so nothing is released.
        await _decodeGate.WaitAsync(token);
        WhisperProcessor? processor = null;
        try
        {
            // A new processor on every call keeps concurrent calls for the same job from sharing
            // processor state.
            processor = builder.Build();
            await foreach (var segment in processor.ProcessAsync(floats, token))
            {
                yield return segment;
            }
        }
        finally
        {
            if (processor != null)
                await processor.DisposeAsync();
            // The release is in finally, so the slot returns even if decoding throws or the
            // consumer stops enumerating early.
            _decodeGate.Release();
        }
    }

    public void Release(string jobId)
    {
        // Removing an unknown id does nothing.
        lock (_lock) _jobs.Remove(jobId);
        Log.Information("released whisper job {job}", jobId);
    }

    private void ValidateFactoryMatch(WhisperNet.WhisperConfiguration config)
    {
        bool wantGpu = config.useGPU ?? false;
        bool wantDtw = config.useDtwTiming ?? true;
        // The GPU check fails only when the host uses GPU and the job asks for CPU, so a GPU
        // request on a CPU host passes. The model is checked only when the job names one.
        bool okGpu = !(!wantGpu && UseGpu);
        bool okDtw = wantDtw == Dtw;
        bool okModel = config.model == null || (Model != null && config.model == Model);
        if (!(okGpu && okDtw && okModel))
            throw new InvalidOperationException(
                $"configure factory options (gpu={wantGpu}, dtw={wantDtw}, model={config.model}) do not match this " +
                $"shared instance (gpu={UseGpu}, dtw={Dtw}, model={Model})");
    }
    /// <summary>
    /// C# floats are 4 bytes.  A 32-bit float is used to ensure uniform length and reduce the converted buffer size
    /// </summary>
    public static float[] ConvertBase64ToFloatArray(string base64)
    {
        var bytes = Convert.FromBase64String(base64);
        // Integer division drops trailing bytes. For example, 10 bytes give 2 floats, 8 bytes are
        // copied, and the last 2 are ignored. The floats are read in the machine's native byte
        // order.
        var floats = new float[bytes.Length / 4];
        Buffer.BlockCopy(bytes, 0, floats, 0, floats.Length * 4);
        return floats;
    }

    public void Dispose()
    {
        lock (_lock) _jobs.Clear();
        // Errors from disposing the factory are swallowed so the gate is still disposed.
        try { _factory.Dispose(); } catch { }
        _decodeGate.Dispose();
    }
}
