using System.Runtime.CompilerServices;
using Serilog;
using Serilog.Events;
using Whisper.net;
using Whisper.net.LibraryLoader;
using Whisper.net.Logger;

/// <summary>
/// One Whisper model over Whisper.net for the dedicated server (loaded on /configure, decoded on /process),
/// plus the runtime, logging and factory settings that the shared host uses too.
/// </summary>
public sealed class WhisperNet : IDisposable
{
    /// <summary>
    /// The part of the engine's configuration that Whisper reads. The engine posts its whole configuration,
    /// so the names follow its fields and everything else in the JSON is ignored.
    /// </summary>
    public class WhisperConfiguration
    {
        public bool? useGPU { get; set; }
        public bool? useDtwTiming { get; set; }
        public SpeechModels? model { get; set; }
        public string? language { get; set; }
        public bool? translate { get; set; }
        public string? prompt { get; set; }
    }

    private static readonly object _logLock = new();
    private static IDisposable? _logHook;

    private readonly SemaphoreSlim _gate = new(1, 1);
    private WhisperFactory? _factory;
    private WhisperProcessor? _processor;

    /// <summary>Picks the native library: a GPU build first when asked, else the CPU one. Only takes effect before the first load.</summary>
    public static void ConfigureRuntime(bool useGpu)
    {
        RuntimeOptions.RuntimeLibraryOrder = useGpu
            ? [RuntimeLibrary.Cuda, RuntimeLibrary.Vulkan, RuntimeLibrary.Cpu, RuntimeLibrary.CpuNoAvx]
            : [RuntimeLibrary.Cpu, RuntimeLibrary.CpuNoAvx];
    }

    /// <summary>Sends whisper.cpp's own log lines to Serilog, once per process.</summary>
    public static void HookLibraryLogging()
    {
        lock (_logLock)
        {
            _logHook ??= LogProvider.AddLogger((level, message) =>
            {
                var text = message?.TrimEnd();
                if (string.IsNullOrEmpty(text))
                    return;
                Log.Write(level switch
                {
                    WhisperLogLevel.Error => LogEventLevel.Error,
                    WhisperLogLevel.Warning => LogEventLevel.Warning,
                    WhisperLogLevel.Info => LogEventLevel.Information,
                    _ => LogEventLevel.Debug,
                }, "whisper: {text}", text);
            });
        }
    }

    /// <summary>
    /// Factory options from the configuration: GPU and device, and DTW token timing with the alignment heads
    /// of the named model (the top layers' heads when no model is named).
    /// </summary>
    public static WhisperFactoryOptions BuildFactoryOptions(WhisperConfiguration config, int gpuDevice)
    {
        var dtw = config.useDtwTiming ?? true;
        return new WhisperFactoryOptions
        {
            UseGpu = config.useGPU ?? false,
            GpuDevice = Math.Max(0, gpuDevice),
            UseDtwTimeStamps = dtw,
            HeadsPreset = !dtw ? WhisperAlignmentHeadsPreset.None : config.model switch
            {
                SpeechModels.Tiny => WhisperAlignmentHeadsPreset.Tiny,
                SpeechModels.Base => WhisperAlignmentHeadsPreset.Base,
                SpeechModels.Small => WhisperAlignmentHeadsPreset.Small,
                SpeechModels.Medium => WhisperAlignmentHeadsPreset.Medium,
                SpeechModels.LargeV2 => WhisperAlignmentHeadsPreset.LargeV2,
                SpeechModels.LargeV3 => WhisperAlignmentHeadsPreset.LargeV3,
                SpeechModels.LargeV3Turbo => WhisperAlignmentHeadsPreset.LargeV3Turbo,
                _ => WhisperAlignmentHeadsPreset.NTopMost,
            },
            // Without a named model the heads of the top text layers are used; every Whisper size has at least four.
            DtwNTop = 4,
        };
    }

    /// <summary>The prompt without surrounding white space; null when nothing is left.</summary>
    public static string? NormalizePrompt(string? prompt)
        => string.IsNullOrWhiteSpace(prompt) ? null : prompt.Trim();

    /// <summary>Loads the model (replacing one loaded before) and prepares the processor for /process.</summary>
    public void Init(WhisperConfiguration config, string fullModelPath, int gpuDevice)
    {
        if (!File.Exists(fullModelPath))
            throw new FileNotFoundException("Whisper model not found: " + fullModelPath);
        ConfigureRuntime(config.useGPU ?? false);
        HookLibraryLogging();
        _gate.Wait();
        try
        {
            DisposeModel();
            _factory = WhisperFactory.FromPath(fullModelPath, BuildFactoryOptions(config, gpuDevice));
            var builder = _factory.CreateBuilder()
                .WithProbabilities()
                .WithLanguage(config.language ?? "en")
                .WithPrompt(NormalizePrompt(config.prompt) ?? string.Empty);
            if (config.translate == true)
                builder = builder.WithTranslate();
            _processor = builder.Build();
            Log.Information("STT Library: {library}; loaded {path} (gpu={gpu}, dtw={dtw})",
                RuntimeOptions.LoadedLibrary, fullModelPath, config.useGPU == true, config.useDtwTiming ?? true);
        }
        finally
        {
            _gate.Release();
        }
    }

    public float[] ConvertBase64ToFloatArray(string base64) => SharedWhisperHost.ConvertBase64ToFloatArray(base64);

    /// <summary>Transcribes one clip of 16 kHz mono samples; one call at a time.</summary>
    public async IAsyncEnumerable<SegmentData> Process(float[] samples, [EnumeratorCancellation] CancellationToken token)
    {
        await _gate.WaitAsync(token);
        try
        {
            var processor = _processor ?? throw new InvalidOperationException("not configured: call /configure first");
            await foreach (var segment in processor.ProcessAsync(samples, token))
                yield return segment;
        }
        finally
        {
            _gate.Release();
        }
    }

    private void DisposeModel()
    {
        _processor?.Dispose();
        _processor = null;
        _factory?.Dispose();
        _factory = null;
    }

    public void Dispose() => DisposeModel();
}
