using System.Runtime.CompilerServices;

namespace OnnxInference;

/// <summary>
/// Generate window sequence. It generates some commonly-used frame windows.
/// Based on kaldi-native-fbank and sherpa-onnx.
/// </summary>
public static class FeatureWindowFunction
{
    /// <summary>
    /// This is 2π at double precision.
    /// </summary>
    const double M2Pi = Math.Tau;

    /// <summary>
    /// <returns>
    /// Returns a window function with the given type and size.
    /// </returns></summary>
    public static float[] GetWindow(string windowType, int windowSize, float blackmanCoeff = 0.42f)
    {
        if (windowSize <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(windowSize));
        }
        float[] result = new float[windowSize];
        int n = windowSize;
        // Symmetric windows divide by n-1, so both end samples take the same value. A window of
        // size 1 divides by zero here.
        double da = M2Pi / (n - 1);
        if (windowType == "hann")
        {
            // Hann divides by n instead, which gives a periodic window whose last sample does not
            // repeat the first.
            da = M2Pi / n;
        }
        for (int m = 0; m < n; m++)
        {
            double dm = m;
            result[m] = windowType switch
            {
                "hanning" => (float)(0.5 - 0.5 * Math.Cos(da * dm)),
                "sine" => (float)Math.Sin(0.5 * da * dm),
                "hamming" => (float)(0.54 - 0.46 * Math.Cos(da * dm)),
                "hann" => (float)(0.5 - 0.5 * Math.Cos(da * dm)),
                "povey" => (float)Math.Pow(0.5 - 0.5 * Math.Cos(da * dm), 0.85),
                "rectangular" => 1.0f,
                "blackman" => (float)(blackmanCoeff - 0.5 * Math.Cos(da * dm) + (0.5 - blackmanCoeff) * Math.Cos(2 * da * dm)),
                _ => throw new ArgumentException($"invalid window type '{windowType}'", nameof(windowType)),
            };
        }
        return result;
    }
}
