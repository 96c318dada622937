/*
 * Loads the CUDA driver library at run time and calls three of its exports through unmanaged
 * function pointers, so a machine without CUDA gets false and a reason instead of a load failure.
 */
using System.Runtime.InteropServices;

namespace Obratia.Llm;

public static partial class OrtCudaSupport
{
    /// <summary>
    /// Asks the CUDA driver (libcuda / nvcuda) for device 0's compute capability as an sm_ number
    /// (major * 10 + minor). False, with the reason, when there is no driver or no device.
    /// </summary>
    public static unsafe bool TryGetComputeCapability(out int computeCapability, out string detail)
    {
        computeCapability = 0;
        string[] names = OperatingSystem.IsWindows() ? ["nvcuda.dll"] : ["libcuda.so.1", "libcuda.so"];
        IntPtr lib = IntPtr.Zero;
        // Any stops at the first name that loads, so on Linux the versioned libcuda.so.1 is tried
        // before libcuda.so, and lib holds the handle of whichever loaded.
        if (!names.Any(n => NativeLibrary.TryLoad(n, out lib)))
        {
            detail = "CUDA driver not found (" + string.Join(", ", names) + ")";
            return false;
        }
        if (!NativeLibrary.TryGetExport(lib, "cuInit", out var init)
            || !NativeLibrary.TryGetExport(lib, "cuDeviceGet", out var deviceGet)
            || !NativeLibrary.TryGetExport(lib, "cuDeviceGetAttribute", out var getAttribute))
        {
            detail = "CUDA driver lacks cuInit/cuDeviceGet/cuDeviceGetAttribute";
            return false;
        }
        // cuInit(0) must succeed before any other driver call; a nonzero return is a CUDA error
        // code, reported as it is.
        int rc = ((delegate* unmanaged<uint, int>)init)(0);
        if (rc != 0)
        {
            detail = $"cuInit failed ({rc})";
            return false;
        }
        int device, major, minor;
        rc = ((delegate* unmanaged<int*, int, int>)deviceGet)(&device, 0);
        if (rc != 0)
        {
            detail = $"no CUDA device ({rc})";
            return false;
        }
        var attribute = (delegate* unmanaged<int*, int, int, int>)getAttribute;
        if (attribute(&major, CU_DEVICE_ATTRIBUTE_COMPUTE_CAPABILITY_MAJOR, device) != 0
            || attribute(&minor, CU_DEVICE_ATTRIBUTE_COMPUTE_CAPABILITY_MINOR, device) != 0)
        {
            detail = "could not read the compute capability";
            return false;
        }
        // Example: major 8 and minor 6 give 8 * 10 + 6 = 86, reported as sm_86.
        computeCapability = major * 10 + minor;
        detail = $"sm_{computeCapability}";
        return true;
    }
}
