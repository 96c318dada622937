using System.Runtime.InteropServices;
using Serilog;

namespace Obratia;

/// <summary>
/// Finds the CUDA 12 runtime libraries the GPU backends need (cudart, cuBLAS) and makes them loadable:
/// in the program's folder, under CUDA_PATH, in the PATH (Windows) or the library path (Linux).
/// Without CUDA every lookup comes back empty and TestCudaDlls is false.
/// </summary>
public static class CudaLoader
{
    public static readonly string[] Cuda12Libs = OperatingSystem.IsWindows()
        ? ["cudart64_12.dll", "cublas64_12.dll", "cublasLt64_12.dll"]
        : ["libcudart.so.12", "libcublas.so.12", "libcublasLt.so.12"];

    private static readonly object _lock = new();
    private static bool _ortDirsAdded;

    /// <summary>True when every named library can be loaded.</summary>
    public static bool TestCudaDlls(string[] libs)
    {
        var found = FindCudaDlls(libs, Log.Logger);
        foreach (var lib in libs)
        {
            var path = found.TryGetValue(lib, out var dir) ? Path.Combine(dir, lib) : lib;
            if (!NativeLibrary.TryLoad(path, out var handle))
                return false;
            NativeLibrary.Free(handle);
        }
        return true;
    }

    /// <summary>Library name → the folder it was found in; libraries not found are left out.</summary>
    public static IReadOnlyDictionary<string, string> FindCudaDlls(string[] libs, ILogger logger)
    {
        var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        var dirs = SearchDirectories().ToList();
        foreach (var lib in libs)
        {
            var dir = dirs.FirstOrDefault(d => File.Exists(Path.Combine(d, lib)));
            if (dir != null)
                result[lib] = dir;
            else
                logger.Debug("CUDA library {lib} not found", lib);
        }
        return result;
    }

    /// <summary>
    /// Makes the CUDA libraries findable for the ONNX Runtime CUDA provider, which loads them by name:
    /// on Windows their folders go on the PATH, elsewhere they are loaded ahead by full path. Done once.
    /// </summary>
    public static void AddOrtCudaDllDirectories(ILogger logger)
    {
        lock (_lock)
        {
            if (_ortDirsAdded)
                return;
            _ortDirsAdded = true;
            var found = FindCudaDlls(Cuda12Libs, logger);
            if (found.Count == 0)
            {
                logger.Information("No CUDA 12 libraries found");
                return;
            }
            if (OperatingSystem.IsWindows())
            {
                var path = Environment.GetEnvironmentVariable("PATH") ?? "";
                var add = found.Values.Distinct().Where(d => !path.Contains(d));
                Environment.SetEnvironmentVariable("PATH", string.Join(';', add.Append(path)));
            }
            else
            {
                foreach (var (lib, dir) in found)
                    NativeLibrary.TryLoad(Path.Combine(dir, lib), out _);
            }
            logger.Information("CUDA libraries: {dirs}", string.Join(", ", found.Values.Distinct()));
        }
    }

    private static IEnumerable<string> SearchDirectories()
    {
        yield return AppContext.BaseDirectory;
        var cudaPath = Environment.GetEnvironmentVariable("CUDA_PATH");
        if (!string.IsNullOrEmpty(cudaPath))
        {
            yield return Path.Combine(cudaPath, "bin");
            yield return Path.Combine(cudaPath, "lib64");
        }
        var pathVar = OperatingSystem.IsWindows() ? "PATH" : "LD_LIBRARY_PATH";
        foreach (var dir in (Environment.GetEnvironmentVariable(pathVar) ?? "").Split(Path.PathSeparator, StringSplitOptions.RemoveEmptyEntries))
            yield return dir;
        if (!OperatingSystem.IsWindows())
        {
            yield return "/usr/local/cuda/lib64";
            yield return "/usr/local/cuda-12/lib64";
            yield return "/usr/lib/x86_64-linux-gnu";
            yield return "/usr/lib64";
        }
    }
}
