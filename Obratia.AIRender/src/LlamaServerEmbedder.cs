using System.Diagnostics;
using System.Net.Http.Json;
using System.Text.Json;
using SkiaSharp;
using Serilog;
using Obratia.Llm;

/// <summary>
/// Native multimodal embedder using llama-server process for embeddings.
/// </summary>
public class LlamaServerEmbedder : IMultimodalEmbedder, IDisposable
{
    public const string DefaultModelName = "embq3_2b_q4";
    /// <summary>
    /// The process is started with this many parallel slots so that concurrent embedding calls can
    /// be served at once.
    /// </summary>
    private const int EmbeddingParallelSlots = 4;

    private LlamaServerProcessManager _processManager;
    private readonly string _modelName;
    private bool _disposed;

    // Native video seq-path support: null until probed or after a failure, then the probe's verdict.
    private bool? _seqInputSupported;

    private int[] _gpuDevices = Array.Empty<int>();
    public int[] GpuDevices { get { return _gpuDevices; } }
    public string ModelName { get { return _modelName; } }

    /// <summary>
    /// Looked up in the model registry on each use; a model missing from the registry, or one
    /// without params, counts as not e5-style.
    /// </summary>
    private bool E5Style => GgmlModelInfo.GetModel(_modelName)?.LlmParams?.E5PromptStyle == true;

    // e5 multimodal models use the 'query:'/'passage:' prompt style; others use the
    // given prefix or a default image prompt.
    internal static string ResolveMediaPrefix(bool e5Style, bool isQuery, string promptPrefix)
    {
        if (e5Style)
            return isQuery ? "query:" : "passage:";
        // A null prefix gets the default image prompt, but an empty string is kept as given.
        return promptPrefix ?? "Represent the given image.";
    }

    /// <summary>
    /// Create embedder with downloaded model files.
    /// </summary>
    /// <param name="model">Model to use (e.g., EmbeddingModels.MmEmbeddingQ4)</param>
    /// <param name="basePath">Path to model directory</param>
    /// <param name="useGpu">Enable GPU acceleration</param>
    /// <param name="gpuLayers">Number of GPU layers</param>
    /// <param name="downloadProgress">Optional progress callback</param>
    /// <param name="token">Cancellation token</param>
    public LlamaServerEmbedder(EmbeddingModels model, string basePath, bool useGpu = true, int gpuLayers = 99,
        Action<int?> downloadProgress = null, CancellationToken token = default)
    {
        _modelName = model.ToString();
        // Blocks on the async download and start, so the constructor can stall for the whole
        // download and throws any failure directly.
        InitializeWithModelDownload(model, basePath, useGpu, gpuLayers, downloadProgress, token).GetAwaiter().GetResult();
    }

    /// <summary>
    /// Create embedder with explicit model paths.
    /// </summary>
    public LlamaServerEmbedder(string modelPath, string mmprojPath, EmbeddingModels model = EmbeddingModels.MmEmbeddingQ4, bool useGpu = true, int gpuLayers = 99)
    {
        _modelName = model.ToString();
        InitializeProcessManager(modelPath, mmprojPath, useGpu, gpuLayers, null);
    }

    private async Task InitializeWithModelDownload(EmbeddingModels model, string basePath, bool useGpu, int gpuLayers, Action<int?> downloadProgress, CancellationToken token)
    {
        var ggmlModel = GgmlModelInfo.GetModel(model.ToString());

        if (ggmlModel is null)
        {
            throw new Exception($"couldn't determine embedding model type for {model}");
        }
        
        if (!await Download(model.ToString(), basePath, token, downloadProgress))
        {
            throw new Exception("failed to download embedding model");
        }

        var fileNames = GgmlModelInfo.GetFileNames(ggmlModel);

        // By convention fileNames[0] is the model and fileNames[1] is the projector; any further
        // files are ignored.
        if (fileNames.Length < 2)
        {
            throw new Exception($"embedding model {model} requires 2 files (model + mmproj), found {fileNames.Length}");
        }

        // basePath is resolved to an absolute path so the process receives full file paths.
        string modelPath = Path.Combine(Path.GetFullPath(basePath), fileNames[0]);
        string mmprojPath = Path.Combine(Path.GetFullPath(basePath), fileNames[1]);

        InitializeProcessManager(modelPath, mmprojPath, useGpu, gpuLayers, ggmlModel);
    }

    private void InitializeProcessManager(string modelPath, string mmprojPath, bool useGpu, int gpuLayers, GgmlModelInfo ggmlModel = null)
    {
        int[] gpuDevices = Array.Empty<int>();
        int actualGpuLayers = gpuLayers;

        var model = ggmlModel ?? GgmlModelInfo.GetModel(_modelName)
            ?? throw new InvalidOperationException($"Model '{_modelName}' not found in model registry.");
        // Falls back to a 4096-token context when the model has no MaxContext.
        int contextSize = model.LlmParams?.MaxContext ?? 4096;

        if (useGpu)
        {
            try
            {
                (gpuDevices, actualGpuLayers) = GpuManager.ClaimBestGpus(model, contextSize, allowSplit: false).GetAwaiter().GetResult();
                Log.Information("Embedding using GPU: {@gpuDevices}, GPU layers: {gpuLayers}", gpuDevices, gpuLayers);
            }
            catch (Exception e)
            {
                Log.Warning("Embedding unable to reserve GPU, falling back to CPU: {message}", e.Message);
                // Any claim failure resets both the devices and the layers so the process starts
                // CPU-only.
                gpuDevices = Array.Empty<int>();
                actualGpuLayers = 0;
            }
        }

        _gpuDevices = gpuDevices;
        _processManager = new LlamaServerProcessManager(
            useGpu: useGpu && gpuDevices.Length != 0 && gpuLayers > 0,
            fullModelPath: modelPath,
            mmprojPath: mmprojPath,
            gpuDevices: gpuDevices,
            gpuLayers: actualGpuLayers,
            maxContext: contextSize,
            ggmlModel: model,
            parallelSlots: EmbeddingParallelSlots);
    }
    
    /// <summary>
    /// Release llama-server process and backend resources. Must be called explicitly — GC finalization is unreliable for unmanaged GPU resources.
    /// </summary>
    public void Dispose()
    {
        // The _disposed flag makes repeated Dispose calls no-ops.
        if (!_disposed)
        {
            _disposed = true;
            _processManager.Dispose();
            Log.Information("LlamaServerEmbedder disposed");
        }
    }

    /// <summary>
    /// Embed an image from file path
    /// </summary>
    public async Task<float[]> EmbedImageAsync(string imagePath, string promptPrefix = null, int maxDim = 448, CancellationToken token = default)
    {
        using var stream = File.OpenRead(imagePath);
        using var bitmap = SKBitmap.Decode(stream) ?? throw new Exception($"Failed to decode image: {imagePath}");
        return await EmbedImageAsync(bitmap, promptPrefix, maxDim, token);
    }

    /// <summary>
    /// Embed an image from bitmap
    /// </summary>
    public async Task<float[]> EmbedImageAsync(SKBitmap bitmap, string promptPrefix = null, int maxDim = 448, CancellationToken token = default)
    {
        string base64Image = EmbeddingHelpers.EncodeBitmapToBase64Jpeg(bitmap, maxDim);

        // Images are embedded as documents: e5 models get the "passage:" prefix; the marker shows
        // where the media goes in the prompt.
        string prompt = ResolveMediaPrefix(E5Style, isQuery: false, promptPrefix) + " <__media__>";

        var input = new MultimodalEmbeddingInput
        {
            PromptString = prompt,
            MultimodalData = new[] { base64Image }
        };

        return await CallEmbeddingEndpointAsync(input, token);
    }

    /// <summary>
    /// Embed text using the multimodal model's text capabilities
    /// </summary>
    public async Task<float[]> EmbedTextAsync(string text, CancellationToken token = default)
    {
        // e5 text input is treated as a query.
        var input = E5Style ? "query: " + text : text;
        return await CallEmbeddingEndpointAsync(input, token);
    }

    /// <summary>
    /// Embed image with text guidance
    /// </summary>
    public async Task<float[]> EmbedImageWithTextAsync(string imagePath, string text, string promptPrefix = null, int maxDim = 448, CancellationToken token = default)
    {
        using var stream = File.OpenRead(imagePath);
        using var bitmap = SKBitmap.Decode(stream) ?? throw new Exception($"Failed to decode image: {imagePath}");
        string base64Image = EmbeddingHelpers.EncodeBitmapToBase64Jpeg(bitmap, maxDim);
        string prefix = ResolveMediaPrefix(E5Style, isQuery: true, promptPrefix);
        string prompt = $"{prefix} {text} <__media__>";

        var input = new MultimodalEmbeddingInput
        {
            PromptString = prompt,
            MultimodalData = new[] { base64Image }
        };

        return await CallEmbeddingEndpointAsync(input, token);
    }

    /// <summary>
    /// Embed video (N frames) as a single vector.
    ///
    /// Native seq-path: all frames are sent as a single "video" input.
    /// First call probes the server's "video_seq" capability.
    /// Fallback (server without video_seq, or a failed native call):
    /// frames are decoded and embedded through EmbedVideoChunkAsync.
    /// </summary>
    public async Task<float[]> EmbedVideoAsync(IReadOnlyList<byte[]> frameJpegBytes, double fps = 1, CancellationToken token = default)
    {
        // Native path known to be unavailable.
        if (_seqInputSupported == false)
            return await FallbackVideoAsync(frameJpegBytes, fps, token);

        try
        {
            // The probe runs only on the first call; later calls go straight to the native path or
            // to the fallback.
            if (!_seqInputSupported.HasValue)
            {
                // Encode a 1×1 black JPEG for the probe.
                byte[] probeJpeg = EmbeddingHelpers.CreateBlackJpeg(1, 1);
                bool? supported = await ProbeSeqInputAsync(probeJpeg, token);
                _seqInputSupported = supported;
                if (supported != true)
                    return await FallbackVideoAsync(frameJpegBytes, fps, token);
            }

            // Native seq-path.
            string[] data = frameJpegBytes.Select(b => Convert.ToBase64String(b)).ToArray();

            // Single "video" part; fps travels via the VideoFps field.
            string prompt = "Represent the video content. <__media__>";
            var input = new VideoEmbeddingInput { PromptString = prompt, MultimodalData = data, VideoFps = (float)fps };
            return await CallEmbeddingEndpointAsync(input, token);
        }
        catch (Exception e) when (!token.IsCancellationRequested)
        {
            Log.Warning(e, "EmbedVideoAsync native path failed; falling back to EmbedVideoChunkAsync");
            // A native failure clears the verdict so that the next call probes the server again.
            _seqInputSupported = null;
            return await FallbackVideoAsync(frameJpegBytes, fps, token);
        }
    }

    /// <summary>
    /// Lightweight capability probe: POST a seq-input request, check
    /// for a success status (native seq-path supported) vs a "seq_not_supported"
    /// rejection.
    /// </summary>
    private async Task<bool?> ProbeSeqInputAsync(byte[] probeJpeg, CancellationToken token)
    {
        await _processManager.EnsureStarted(token);
        string b64 = Convert.ToBase64String(probeJpeg);
        var input = new VideoEmbeddingInput
        {
            PromptString = "<__media__>",
            MultimodalData = new[] { b64, b64 },
            VideoFps = 1f
        };
        var request = new EmbeddingApiRequest { Input = input, Model = _modelName };
        var options = new JsonSerializerOptions(JsonSerializerDefaults.Web);

        try
        {
            var response = await _processManager.Client.PostAsJsonAsync(_processManager.Url + "v1/embeddings", request, options, token);
            if (response.IsSuccessStatusCode)
            {
                Log.Information("Seq-input probe: server supports video_seq");
                return true;
            }
            string body = await response.Content.ReadAsStringAsync(token);
            if (body.Contains("seq_not_supported"))
            {
                Log.Information("Seq-input probe: server reports seq_not_supported — using fallback");
                // Don't stop the process; the fallback issues its calls
                // against the same process.
                return false;
            }
            Log.Warning("Seq-input probe: unexpected error {status} — will retry next call", response.StatusCode);
            return null;
        }
        catch (Exception e) when (!token.IsCancellationRequested)
        {
            Log.Warning(e, "Seq-input probe failed — will retry next call");
            // Don't stop the process on probe failure; the fallback path may still work.
            return null;
        }
    }

    /// <summary>
    /// Fallback video path: decode the frames and embed them through EmbedVideoChunkAsync.
    /// Used when the server lacks video_seq or the seq-path fails.
    /// </summary>
    private async Task<float[]> FallbackVideoAsync(IReadOnlyList<byte[]> frameJpegBytes, double fps, CancellationToken token)
    {
        // If any frame fails to decode, the exception happens before the try block, so bitmaps
        // decoded before it are not disposed.
        var bitmaps = frameJpegBytes.Select(b => SKBitmap.Decode(b) ?? throw new Exception("Failed to decode frame")).ToArray();
        try
        {
            // Casting to the interface is how the default EmbedVideoChunkAsync implementation is
            // reached; the fallback uses a 448 max dimension and a value of 8.
            return await ((IMultimodalEmbedder)this).EmbedVideoChunkAsync(bitmaps, null, 448, 8, token);
        }
        finally
        {
            foreach (var bitmap in bitmaps)
                bitmap.Dispose();
        }
    }
        
    /// <summary>
    /// Call embedding endpoint with input.
    /// </summary>
    private async Task<float[]> CallEmbeddingEndpointAsync(object input, CancellationToken token)
    {
        await _processManager.EnsureStarted(token);

        var request = new EmbeddingApiRequest
        {
            Input = input,
            Model = _modelName
        };

        var options = new JsonSerializerOptions(JsonSerializerDefaults.Web);
        var sw = Stopwatch.StartNew();

        // Three attempts are made with a 1 s pause between them; on the last attempt the filter is
        // false, so that exception propagates as-is and the throw after the loop is only reached
        // if no exception escapes.
        for (int attempt = 0; attempt < 3; attempt++)
        {
            token.ThrowIfCancellationRequested();

            try
            {
                var response = await _processManager.Client.PostAsJsonAsync(
                    _processManager.Url + "v1/embeddings",
                    request,
                    options,
                    token);

                response.EnsureSuccessStatusCode();

                var embeddingResponse = await response.Content.ReadFromJsonAsync<EmbeddingApiResponse>(options, token)
                    ?? throw new Exception("Null response from embedding server");

                // Only the first vector in the response is used; an empty Data array throws, and
                // that throw counts toward the retries.
                var embedding = embeddingResponse.Data[0].Embedding
                    ?? throw new Exception("Null embedding in response");

                sw.Stop();
                Log.Information("Embedding completed: elapsed={elapsed}ms dim={dim}", sw.ElapsedMilliseconds, embedding.Length);

                return embedding;
            }
            catch (Exception e) when (attempt < 2)
            {
                Log.Warning(e, "Embedding request failed (attempt {attempt}), retrying...", attempt + 1);
                await Task.Delay(1000, token);
            }
        }

        throw new Exception("Embedding server failed after 3 attempts");
    }
        
    /// <summary>
    /// Download embedding model files per modelName;
    ///    </summary>
    private async Task<bool> Download(string modelName, string basePath, CancellationToken token, Action<int?> downloadProgress)
    {
        var ggmlModel = Obratia.Llm.GgmlModelInfo.GetModel(modelName);

        if (ggmlModel is null)
        {
            throw new Exception("couldn't determine embedding model type");
        }

        foreach (var modelFile in ggmlModel.Files)
        {
            string modelPath = Path.Combine(basePath, GgmlModelInfo.GetFileName(modelFile));

            if (!await Downloader.Validate(modelPath, modelFile, token))
            {
                // create directories if needed
                string modelDir = Path.GetDirectoryName(modelPath);
                if (!string.IsNullOrEmpty(modelDir))
                {
                    Directory.CreateDirectory(modelDir);
                }

                // download if file is missing or invalid
                if (!await Downloader.Download(modelFile, modelPath, token, downloadProgress ?? Progress))
                {
                    return false;
                }
            }
        }

        return true;
    }

    private int _progress;
    private void Progress(int? progress)
    {
        // Only increases are logged, so progress is reported at most once per percent and the
        // count does not restart for the next file.
        if (progress != null && progress > _progress)
        {
            _progress = (int)progress;
            Log.Information($"Embedding model download progress: {_progress}%");
        }
    }
}
