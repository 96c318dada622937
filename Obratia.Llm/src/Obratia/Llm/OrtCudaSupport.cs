using Serilog;

namespace Obratia.Llm;

/// <summary>
/// Can the GPU execution provider actually execute here? Compares the GPU's compute capability with the
/// architectures the ONNX Runtime CUDA provider library carries kernels for. Probe once, answer forever.
/// </summary>
public static partial class OrtCudaSupport
{
    // CUdevice_attribute values, from cuda.h.
    private const int CU_DEVICE_ATTRIBUTE_COMPUTE_CAPABILITY_MAJOR = 75;
    /// <summary>
    /// Major and minor are queried separately and combined into the sm_ number compared against the
    /// provider's architectures.
    /// </summary>
    private const int CU_DEVICE_ATTRIBUTE_COMPUTE_CAPABILITY_MINOR = 76;

    /// <summary>
    /// Lazy runs the probe once, thread-safely, and caches the result including a failure, for the
    /// life of the process.
    /// </summary>
    private static readonly Lazy<(bool Usable, string Reason)> _result = new(Evaluate);

    public static bool IsUsable(out string reason)
    {
        reason = _result.Value.Reason;
        return _result.Value.Usable;
    }

    private static (bool Usable, string Reason) Evaluate()
    {
        try
        {
            // Without a readable compute capability there is nothing to compare, so the GPU is
            // reported unusable.
            if (!TryGetComputeCapability(out var cc, out var detail))
                return (false, detail);

            var provider = FindProviderLibrary();
            if (provider is null)
                return (false, "ONNX Runtime CUDA provider library not found");

            var archs = CudaFatbin.ReadArchitectures(provider);
            // An empty list means the library's architectures could not be read, which is treated
            // as supported rather than blocking the GPU.
            if (archs.Count == 0)
            {
                // Unknown is not unusable: assume the GPU is supported.
                Log.Warning("[ORT] could not read CUDA architectures from {provider}; assuming sm_{cc} is supported", provider, cc);
                return (true, $"sm_{cc}, provider architectures unknown");
            }

            var have = CudaFatbin.Describe(archs);
            return CudaFatbin.CanRun(archs, cc)
                ? (true, $"GPU sm_{cc}, provider has {have}")
                : (false, $"GPU is sm_{cc} but the ONNX Runtime CUDA provider only has kernels for {have}");
        }
        catch (Exception e)
        {
            // Any exception during probing disables the GPU instead of escaping to the caller.
            return (false, "CUDA capability check failed: " + e.Message);
        }
    }

    private static string? FindProviderLibrary()
    {
        // Only Windows and Linux x64 names are probed; other platforms look for the Linux library
        // name.
        var (name, runtimeDir) = OperatingSystem.IsWindows()
            ? ("onnxruntime_providers_cuda.dll", "win-x64")
            : ("libonnxruntime_providers_cuda.so", "linux-x64");

        // The application directory is checked before the runtimes folder, and the first existing
        // file is used.
        return new[]
            {
                Path.Combine(AppContext.BaseDirectory, name),
                Path.Combine(AppContext.BaseDirectory, "runtimes", runtimeDir, "native", name)
            }
            .FirstOrDefault(File.Exists);
    }
}
