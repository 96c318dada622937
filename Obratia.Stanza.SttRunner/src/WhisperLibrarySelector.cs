/*
 * Picks and preloads the native whisper.dll on Windows and returns the path of the library it
 * loaded. With useGpu it first tries the CUDA 11 build. If that fails, it throws when requireGpu
 * is set and otherwise falls back to the CPU build. On any other operating system it returns null
 * without loading anything.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;

public class WhisperLibrarySelector
{
    [DllImport("kernel32", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    static extern IntPtr LoadLibrary([MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string lpFileName);

    [DllImport("kernel32", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    static extern IntPtr AddDllDirectory([MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string lpDirectory);

    [DllImport("kernel32", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    static extern IntPtr LoadLibraryEx([MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string lpFileName, IntPtr hFile, uint dwFlags);

    // Searches the loaded library's own folder first, then the standard order, PATH included.
    private const uint LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008;

    public static string? GetBestLibrary(bool useGpu, bool requireGpu = false)
    {
        if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
        {
            return null;
        }

        var assemblyLocation = Assembly.GetExecutingAssembly().Location;
        // Builds <assembly folder>/runtimes/win-x64; if the assembly folder is unknown, the empty
        // prefix makes the path relative to the current directory.
        string whisperDir = Path.Combine(Path.GetDirectoryName(assemblyLocation) ?? "", "runtimes", "win-x64");

        if (useGpu)
        {
            string cuda = Path.Combine(whisperDir, "cuda11", "whisper.dll");
            Console.WriteLine("Try loading CUDA11 library from: " + cuda);
            AddDllDirectory(Path.Combine(whisperDir, "cuda11"));

            if (LoadLibraryEx(cuda, IntPtr.Zero, LOAD_WITH_ALTERED_SEARCH_PATH) != IntPtr.Zero)
            {
                Console.WriteLine("Using CUDA11");
                return cuda;
            }

            if (requireGpu)
            {
                throw new NotSupportedException("failed to load CUDA DLL");
            }

            Console.WriteLine("Fallback to default library");
        }

        string cpu = Path.Combine(whisperDir, "cpu", "whisper.dll");

        // A nonzero handle means the DLL loaded; the handle is never freed, so the module stays
        // loaded in the process.
        if (LoadLibrary(cpu) != IntPtr.Zero)
        {
            return cpu;
        }

        // Read right after the failed LoadLibrary, which SetLastError = true makes available here,
        // and turned into the system's message text.
        int error = Marshal.GetLastWin32Error();
        string message = new Win32Exception(error).Message;
        throw new Exception($"LoadLibrary error {error}: {message}");
    }
}
