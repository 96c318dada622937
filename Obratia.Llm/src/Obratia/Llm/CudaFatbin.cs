namespace Obratia.Llm;

/// <summary>One kernel image in a CUDA fat binary: its sm_ number and whether it is PTX (compiled on load) or a cubin.</summary>
public readonly record struct CudaArch(int Sm, bool Ptx);

/// <summary>
/// Reads which GPU architectures a library's embedded CUDA fat binaries carry kernels for. A fat binary is a
/// header (magic 0xBA55ED50, version, header size, size of the entries) followed by entries, each with its
/// kind (1 = PTX, 2 = cubin), header size, payload size and the sm_ number at byte 28.
/// </summary>
public static class CudaFatbin
{
    private const uint Magic = 0xBA55ED50;

    /// <summary>The distinct architectures, sorted; empty when the file holds no readable fat binary.</summary>
    public static IReadOnlyList<CudaArch> ReadArchitectures(string path)
    {
        var found = new SortedSet<CudaArch>(Comparer<CudaArch>.Create((a, b) => a.Sm != b.Sm ? a.Sm.CompareTo(b.Sm) : a.Ptx.CompareTo(b.Ptx)));
        using var fs = File.OpenRead(path);
        foreach (var offset in FindMagic(fs))
        {
            var header = ReadAt(fs, offset, 16);
            if (header.Length < 16 || BitConverter.ToUInt16(header, 4) != 1)
                continue;
            long start = offset + BitConverter.ToUInt16(header, 6);
            long end = start + (long)BitConverter.ToUInt64(header, 8);
            for (long p = start; p + 32 <= end && p + 32 <= fs.Length;)
            {
                var entry = ReadAt(fs, p, 32);
                int kind = BitConverter.ToUInt16(entry, 0);
                uint entryHeader = BitConverter.ToUInt32(entry, 4);
                ulong size = BitConverter.ToUInt64(entry, 8);
                if (kind is not (1 or 2) || entryHeader < 32)
                    break;
                found.Add(new CudaArch((int)BitConverter.ToUInt32(entry, 28), kind == 1));
                p += entryHeader + (long)size;
            }
        }
        return found.ToList();
    }

    public static string Describe(IReadOnlyList<CudaArch> archs)
        => string.Join(", ", archs.Select(a => a.Ptx ? $"compute_{a.Sm} (PTX)" : $"sm_{a.Sm}"));

    /// <summary>
    /// A cubin runs on a GPU of the same major version and an equal or higher minor one; PTX is compiled for
    /// any GPU at or above its version.
    /// </summary>
    public static bool CanRun(IReadOnlyList<CudaArch> archs, int computeCapability)
        => archs.Any(a => a.Ptx
            ? a.Sm <= computeCapability
            : a.Sm / 10 == computeCapability / 10 && a.Sm <= computeCapability);

    private static List<long> FindMagic(FileStream fs)
    {
        var offsets = new List<long>();
        var buffer = new byte[1 << 20];
        long basePos = 0;
        int carry = 0;
        fs.Position = 0;
        int read;
        while ((read = fs.Read(buffer, carry, buffer.Length - carry)) > 0)
        {
            int len = carry + read;
            for (int i = 0; i + 4 <= len; i += 4)
            {
                if (BitConverter.ToUInt32(buffer, i) == Magic)
                    offsets.Add(basePos + i);
            }
            // Fat binaries are 8-byte aligned, so a 4-byte step finds them; keep the unaligned tail.
            carry = len % 4;
            Array.Copy(buffer, len - carry, buffer, 0, carry);
            basePos += len - carry;
        }
        return offsets;
    }

    private static byte[] ReadAt(FileStream fs, long offset, int count)
    {
        var bytes = new byte[count];
        fs.Position = offset;
        int total = 0, n;
        while (total < count && (n = fs.Read(bytes, total, count - total)) > 0)
            total += n;
        return total == count ? bytes : bytes[..total];
    }
}
