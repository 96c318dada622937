using System.Runtime.InteropServices;

namespace SttProcess;

/// <summary>The CPU features the x64 Whisper build needs (AVX, AVX2, FMA); other architectures pass.</summary>
public static class CpuFeatureCheck
{
    public static (bool Ok, string Message) Check(Architecture architecture, bool avx, bool avx2, bool fma)
    {
        if (architecture is not (Architecture.X64 or Architecture.X86))
            return (true, $"CPU {architecture}");
        var missing = new[] { ("AVX", avx), ("AVX2", avx2), ("FMA", fma) }.Where(f => !f.Item2).Select(f => f.Item1).ToList();
        return missing.Count == 0
            ? (true, "CPU has AVX, AVX2 and FMA")
            : (false, $"This CPU lacks {string.Join(", ", missing)}, which speech-to-text needs");
    }
}
