/*
 * Loads a local LLM and returns a model object backed by a separate server process. The model's
 * metadata is resolved first, then Download checks each of its files and fetches only those that
 * fail validation. GPUs are claimed only if they were requested, and any failure to claim them
 * falls back to CPU. If the process fails to start, the wrapper is disposed so the claimed GPUs
 * are released before the error is rethrown.
 */
using System.Net.Http.Json;
using System.Net.Sockets;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obratia.Llm;

public class LlamaServerClient : ILlmClient
{
    private int _progress = 0;

    /// <summary>
    /// True when a GPU is present and the CUDA 12 runtime libraries the server needs can be found.
    /// </summary>
    public static bool IsGpuSupported => GpuManager.GpuCount > 0 && CudaLoader.TestCudaDlls(ILlamaServerEndpoint.CUDA12_LIBS);

    /// <summary>
    /// The GPU budget covers the context of every slot. For example, maxContext 4096 with 4
    /// parallel slots asks GpuManager to fit 16384 tokens.
    /// </summary>
    public async Task<ILlmModel?> LoadModel(string basePath, LlmModels model, int maxContext, bool? useGpu, Action<int?>? downloadProgress, CancellationToken token, bool multiModal = false, int parallelSlots = 1)
    {
        var ggmlModel = GgmlModelInfo.GetModel(model.ToString());
        if (ggmlModel == null)
            throw new Exception($"couldn't determine LLM model type for {model}");

        if (await Download(model, basePath, token, downloadProgress) == false)
            throw new Exception("failed to download model");

        var gpu = Array.Empty<int>();
        var layers = 0;

        // Only an explicit true tries the GPU. Null or false keeps the empty device list and zero
        // layers.
        if (useGpu == true)
        {
            try
            {
                (gpu, layers) = await GpuManager.ClaimBestGpus(ggmlModel, maxContext * Math.Max(parallelSlots, 1), allowSplit: true, multiModal: multiModal, minLayerScale: 1.0);
                Serilog.Log.Information($"LLM using GPUs: {{@gpuDevices}}, GPU layers: {{gpuLayers}}", gpu, layers);
            }
            catch (Exception e)
            {
                // On failure gpu stays empty and layers stays 0, which the process manager treats
                // as a CPU run.
                Serilog.Log.Warning($"LLM unable to reserve GPU, falling back to CPU: {{message}}", e.Message);
            }
        }

        var fileNames = GgmlModelInfo.GetFileNames(ggmlModel);
        var fullModelPath = Path.Combine(Path.GetFullPath(basePath), fileNames[0]);
        // The second model file is the multimodal projector. It is used only when multiModal is
        // set and the model has more than one file.
        var mmprojPath = (multiModal && fileNames.Length > 1) ? Path.Combine(Path.GetFullPath(basePath), fileNames[1]) : null;

        var client = new LlamaServerProcessManager(useGpu == true, fullModelPath, mmprojPath, gpu, layers, maxContext, ggmlModel, parallelSlots);
        try
        {
            await client.EnsureStarted(token);
        }
        catch
        {
            // Disposing the model disposes the process manager and releases the claimed GPUs.
            new LlamaServerModel(client, model, gpu).Dispose();
            throw;
        }

        return new LlamaServerModel(client, model, gpu);
    }

    /// <summary>
    /// Returns false at the first file that fails to download, and true once every file is valid.
    /// </summary>
    private async Task<bool> Download(LlmModels model, string basePath, CancellationToken token, Action<int?>? downloadProgress)
    {
        var ggmlModel = GgmlModelInfo.GetModel(model.ToString());
        if (ggmlModel == null)
            throw new Exception("couldn't determine LLM model type");

        foreach (var modelFile in ggmlModel.Files)
        {
            var modelPath = Path.Combine(basePath, GgmlModelInfo.GetFileName(modelFile));
            var valid = await Downloader.Validate(modelPath, modelFile, token);
            if (valid == false)
            {
                var directory = Path.GetDirectoryName(modelPath);
                if (string.IsNullOrEmpty(directory) == false)
                    Directory.CreateDirectory(directory);
                // Resets the logged maximum so progress for each file starts again from 0.
                _progress = 0;
                if (await Downloader.Download(modelFile, modelPath, token, downloadProgress ?? Progress) == false)
                    return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Logs only when the percentage rises, so nulls and repeated or lower values are dropped. For
    /// example, 5, 5, 3, 7 logs 5 and then 7.
    /// </summary>
    private void Progress(int? progress)
    {
        if (progress != null && progress > _progress)
        {
            _progress = (int)progress;
            Serilog.Log.Information($"LLM Download progress: {_progress}%");
        }
    }
}
