/*
 * Static helpers that prepare the native Dib library and drive its diagnostics. FixDelayLoad adds
 * the directory of the loaded Dib.dll to the DLL search path. The public FuzzyLumpkins hands the
 * native side a pointer to a managed decrypt callback, found through reflection. RestrictAccess
 * passes lists of video and audio decompressor filter types to the two inventories, and the leak
 * helpers set marks and report through CLeaks.
 */
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Obratia.Dib;

namespace Obratia.Glimpse.Common;

public static class DibModel
{
    // https://docs.microsoft.com/en-us/windows/win32/dlls/dynamic-link-library-search-order
    [DllImport("kernel32", CharSet = CharSet.Auto, SetLastError = true)]
    private static extern bool SetDefaultDllDirectories(UInt32 directoryFlags);

    [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern nint AddDllDirectory(string lpPathName);

    public static void FixDelayLoad()
    {
        // https://stackoverflow.com/a/1400447
        var processModules = Process.GetCurrentProcess().Modules;
        // Nothing happens unless Dib.dll is already loaded in the process.
        var foundModule = processModules.OfType<ProcessModule>().FirstOrDefault(m => m.ModuleName == "Dib.dll");
        if (foundModule != null)
        {
            const UInt32 LOAD_LIBRARY_SEARCH_DEFAULT_DIRS = 0x00001000;

            // This limits later loads to the default search directories plus any added through
            // AddDllDirectory, so Dib.dll's own folder is added next.
            SetDefaultDllDirectories(LOAD_LIBRARY_SEARCH_DEFAULT_DIRS);

            var assemblyDirectory = Path.GetDirectoryName(foundModule.FileName);
            if (assemblyDirectory != null)
            {
                AddDllDirectory(assemblyDirectory);
            }
        }
    }

    // This is a terrible thing to do so that we can still protect Assembly.

    private delegate nint Decrypt(vp128 inputPtr);

    /// <summary>
    /// Held in a static field so the delegate stays reachable for as long as native code holds the
    /// pointer made from it.
    /// </summary>
    private static Decrypt fuzzyLumpkins = FuzzyLumpkins;
    private static object staticLock = new object();

    private static object lumpkinsLock = new object();

    // we send in vp128, in Dib.dll it picks that up as two uInt64's...
    [StructLayout(LayoutKind.Sequential, Size = 128/8)]
    private ref struct vp128 {
        public ulong u1;
        public ulong u2;
    }

    /// <summary>
    /// Decrypts one 16-byte block. It writes u1 and then u2 least significant byte first, decrypts
    /// with AES in ECB mode without padding, and reads the first eight output bytes back, least
    /// significant first, as the returned pointer-sized value. Calls run one at a time under
    /// lumpkinsLock.
    /// </summary>
    private static nint FuzzyLumpkins(vp128 inputPtr) {
        lock (lumpkinsLock)
        {
            var key = new System.Guid("{00000000-0000-0000-0000-000000000000}");

            var ptrOut = new byte[16];
            var ivec = new byte[16];
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = key.ToByteArray();
                aesAlg.IV = ivec;
                aesAlg.Mode = CipherMode.ECB;
                aesAlg.Padding = PaddingMode.None;
                using (ICryptoTransform decryptor = aesAlg.CreateDecryptor())
                {
                    var ptrIn = new byte[16];
                    for (var i = 0; i < 8; i++)
                    {
                        // For example, u1 = 0x0102 puts 0x02 in byte 0 and 0x01 in byte 1.
                        ptrIn[i] = (byte)(inputPtr.u1 & 0xff);
                        inputPtr.u1 >>= 8;
                    }

                    for (var i = 8; i < 16; i++)
                    {
                        ptrIn[i] = (byte)(inputPtr.u2 & 0xff);
                        inputPtr.u2 >>= 8;
                    }

                    ptrOut = decryptor.TransformFinalBlock(ptrIn, 0, 16);

                    var val = 0UL;
                    for (var i = 0; i < 8; i++)
                    {
                        val <<= 8;
                        // Reading index 7 first and shifting left leaves byte 0 as the lowest
                        // byte, which mirrors the packing above.
                        val += ptrOut[7-i];
                    }

                    return (nint)val;
                }
            }
        }
    }

    public static void FuzzyLumpkins()
    {
        // Using reflection because the marshalling doesn't work otherwise.
        try
        {
            // Gives a native-callable pointer for the static delegate.
            var ptr = Marshal.GetFunctionPointerForDelegate(fuzzyLumpkins);

            var assembly = Assembly.GetAssembly(typeof(CString));
            // The setter is looked up by name at run time. If the type or method is absent, the
            // null checks skip the call, and any exception is swallowed.
            var type = assembly?.GetType("Obratia.Dib.ModulePINVOKE");
            var met = type?.GetMethod("InventoryDecrypt_set");
            met?.Invoke(null, new object[] { new HandleRef(null, ptr) });

        }
        catch (Exception)
        {
        }
    }

    public static void RestrictAccess()
    {
        using var videoFlist = new CFourList();
        // AddValue returns a disposable object that is not needed here, so it is released at once.
        videoFlist.AddValue(FilterType.AnimationDecompressor).Dispose();
        videoFlist.AddValue(FilterType.AppleProResDecompressor).Dispose();
        videoFlist.AddValue(FilterType.AvidDNxHDDecompressor).Dispose();
        videoFlist.AddValue(FilterType.CineFormDecompressor).Dispose();
        videoFlist.AddValue(FilterType.ComprimatoJpeg2000Decompressor).Dispose();
        videoFlist.AddValue(FilterType.DpxDecompressor).Dispose();
        videoFlist.AddValue(FilterType.FraunhoferH266Decompressor).Dispose();
        videoFlist.AddValue(FilterType.JpegDecompressor).Dispose();
        videoFlist.AddValue(FilterType.MainConceptDvDecompressor).Dispose();
        videoFlist.AddValue(FilterType.MainConceptH264Decompressor).Dispose();
        videoFlist.AddValue(FilterType.MainConceptH265Decompressor).Dispose();
        videoFlist.AddValue(FilterType.MainConceptMpeg2Decompressor).Dispose();
        videoFlist.AddValue(FilterType.MainConceptMpeg4Part2Decompressor).Dispose();
        videoFlist.AddValue(FilterType.PngDecompressor).Dispose();
        videoFlist.AddValue(FilterType.QuickSyncDecompressor).Dispose();
        videoFlist.AddValue(FilterType.SonyMpeg4StPDecompressor).Dispose();
        videoFlist.AddValue(FilterType.SonyRawDecompressor).Dispose();
        videoFlist.AddValue(FilterType.VideoToolboxDecompressor).Dispose();
        videoFlist.AddValue(FilterType.WmvDecompressor).Dispose();
        videoFlist.AddValue(FilterType.XPressionDecompressor).Dispose();
        videoFlist.AddValue(FilterType.NvidiaDecompressor).Dispose();
        videoFlist.AddValue(FilterType.MediaFoundationVideoDecompressor).Dispose();
        CVideoDecompressorInventory.RestrictAccess(videoFlist);

        using var audioFlist = new CFourList();
        audioFlist.AddValue(FilterType.AacDecompressor).Dispose();
        audioFlist.AddValue(FilterType.AppleLosslessDecompressor).Dispose();
        audioFlist.AddValue(FilterType.CoreAudioDecompressor).Dispose();
        audioFlist.AddValue(FilterType.Ec3Decompressor).Dispose();
        audioFlist.AddValue(FilterType.FlacDecompressor).Dispose();
        audioFlist.AddValue(FilterType.MainConceptAacDecompressor).Dispose();
        audioFlist.AddValue(FilterType.MainConceptMpegDecompressor).Dispose();
        audioFlist.AddValue(FilterType.Mp3Decompressor).Dispose();
        audioFlist.AddValue(FilterType.Smpte302Decompressor).Dispose();
        audioFlist.AddValue(FilterType.Smpte331Decompressor).Dispose();
        audioFlist.AddValue(FilterType.Smpte337Ac3Decompressor).Dispose();
        audioFlist.AddValue(FilterType.WmaDecompressor).Dispose();
        CAudioDecompressorInventory.RestrictAccess(audioFlist);
    }

    public static void EnableLeaksDetection()
    {
        // Sets a leak-tracking mark on objects; ShowLeaks later reports leaks made since a mark.
        CLeaks.Mark(CLeaks.Object);
    }

    private static uint FourToUint(string four)
    {
        // Pads to four characters with spaces and packs them big-endian, so "ab" becomes "ab  "
        // and then 0x61622020. A string longer than four makes the count passed to Repeat
        // negative, which throws.
        four += string.Join("", Enumerable.Repeat(" ", 4 - four.Length));
        return ((uint)four[0]) << 24 |
               ((uint)four[1]) << 16 |
               ((uint)four[2]) << 8 |
               ((uint)four[3]);
    }

    public static void MarkObjectStack(string type)
    {
        MarkObjectStack(FourToUint(type));
    }

    public static void MarkObjectStack(uint type)
    {
        // Sets a stack-tracking mark tagged with the packed four-character code.
        CLeaks.Mark(CLeaks.Stack, type);
    }

    public static void ShowLeaks()
    {
        CLeaks.ShowLeaksSinceMark();
    }
}
