using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.OnnxRuntime.Tensors;

namespace AIRender.Diarization;

/// <summary>
/// Geometry of the segmentation model, read from the ONNX model metadata.
/// </summary>
public sealed record PyannoteSegmentationMetadata(int SampleRate, int WindowSize, int WindowShift, int ReceptiveFieldSize, int ReceptiveFieldShift, int NumSpeakers, int PowersetMaxClasses, int NumClasses)
{
    public int SampleRate { get; init; } = SampleRate;
    /// <summary>One analysis window, in samples.</summary>
    public int WindowSize { get; init; } = WindowSize;
    /// <summary>The step between successive analysis windows, in samples.</summary>
    public int WindowShift { get; init; } = WindowShift;
    public int ReceptiveFieldSize { get; init; } = ReceptiveFieldSize;
    public int ReceptiveFieldShift { get; init; } = ReceptiveFieldShift;
    public int NumSpeakers { get; init; } = NumSpeakers;
    public int PowersetMaxClasses { get; init; } = PowersetMaxClasses;
    public int NumClasses { get; init; } = NumClasses;
}

/// <summary>
/// pyannote segmentation (powerset). Input <c>(B, 1, T)</c> float32 mono
/// audio; output <c>(B, frames, classes)</c> = per-frame powerset logits.
///
/// Metadata (<c>sample_rate</c>, <c>window_size</c>, <c>receptive_field_size</c>,
/// <c>receptive_field_shift</c>, <c>num_speakers</c>, <c>powerset_max_classes</c>,
/// <c>num_classes</c>) is stored in the model and read back here.
/// </summary>
public sealed class PyannoteSegmentationModel : IDisposable
{
    private readonly InferenceSession _session;
    private readonly string _inputName;
    private readonly string _outputName;

    public PyannoteSegmentationMetadata Metadata { get; }

    /// <summary>
    /// Load the segmentation model.
    /// </summary>
    /// <param name="windowShiftRatio">
    /// Step between analysis windows as a fraction of the window size; the
    /// resulting shift is clamped to [1, window size] samples.
    /// </param>
    /// <param name="numThreads">
    /// Thread count for the ONNX Runtime session.
    /// </param>
    public PyannoteSegmentationModel(string modelPath, int numThreads = 4, string provider = "cpu", float windowShiftRatio = 0.1f, int deviceId = 0)
    {
        using var options = DiarizationProviders.CreateSessionOptions(numThreads, provider, deviceId: deviceId);
        // Session creation, inference and disposal all run inside CudaGraphGate.Run scopes.
        using (CudaGraphGate.Run())
        {
            _session = new InferenceSession(modelPath, options);
        }
        // Throws InvalidOperationException when a required key is missing, and FormatException
        // when a value is not an integer.
        Metadata = ReadMetadata(_session, windowShiftRatio);
        _inputName = _session.InputNames[0];
        _outputName = _session.OutputNames[0];
    }

    private static PyannoteSegmentationMetadata ReadMetadata(InferenceSession session, float windowShiftRatio)
    {
        var custom = session.ModelMetadata.CustomMetadataMap;
        int Required(string key)
        {
            if (!custom.TryGetValue(key, out var value))
            {
                throw new InvalidOperationException($"model metadata is missing '{key}'");
            }
            // int.Parse uses the current culture.
            return int.Parse(value);
        }
        var windowSize = Required("window_size");
        // The window shift is derived from the requested ratio, clamped to
        // [1, window_size] samples.
        var step = Math.Max(1, Math.Min((double)windowSize, windowShiftRatio * windowSize));
        // NaN passes through Math.Min and Math.Max, so it needs its own check. A fractional step
        // truncates: 1600.3 becomes 1600.
        var windowShift = double.IsNaN(step) || step < 1 ? 1 : (int)step;
        return new PyannoteSegmentationMetadata(
            SampleRate: Required("sample_rate"),
            WindowSize: windowSize,
            WindowShift: windowShift,
            ReceptiveFieldSize: Required("receptive_field_size"),
            ReceptiveFieldShift: Required("receptive_field_shift"),
            NumSpeakers: Required("num_speakers"),
            PowersetMaxClasses: Required("powerset_max_classes"),
            NumClasses: Required("num_classes"));
    }

    /// <summary>Run one window. Returns the per-frame powerset logits as
    /// <c>[numFrames, numClasses]</c> row-major with the frame/class counts.</summary>
    public float[] Forward(ReadOnlySpan<float> window, out int numFrames, out int numClasses)
    {
        if (window.Length != Metadata.WindowSize)
        {
            throw new ArgumentException($"expected {Metadata.WindowSize} samples, got {window.Length}", nameof(window));
        }
        // A ReadOnlySpan cannot be stored as Memory, so the window is copied into an array the
        // tensor can wrap.
        var input = new float[Metadata.WindowSize];
        window.CopyTo(input);
        // The batch overload returns one array per window; [0] is the only one here.
        return Forward(input, 1, out numFrames, out numClasses)[0];
    }

    /// <summary>
    /// Run a <b>batch</b> of <paramref name="batch"/> windows in ONE inference.
    /// <paramref name="windows"/> is <c>[batch, 1, W]</c> row-major (each window
    /// contiguous). Every window has the SAME <c>W</c>, so no padding is needed.
    /// Returns the <c>batch</c> logits arrays <c>[numFrames, numClasses]</c> in
    /// window order. Generalizes
    /// <see cref="Forward(System.ReadOnlySpan{float}, out int, out int)"/> (which
    /// is the <c>batch == 1</c> case).
    /// </summary>
    public float[][] Forward(Memory<float> windows, int batch, out int numFrames, out int numClasses)
    {
        if (batch <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(batch), batch, "batch must be > 0");
        }
        // Every window must be exactly WindowSize samples, laid out back to back with no padding.
        if (windows.Length != batch * Metadata.WindowSize)
        {
            throw new ArgumentException($"expected {batch} x {Metadata.WindowSize} = {batch * Metadata.WindowSize} samples, " +
                $"got {windows.Length}", nameof(windows));
        }
        // The tensor is built over the caller's buffer, so the buffer must not change during Run.
        var tensor = new DenseTensor<float>(windows, [batch, 1, Metadata.WindowSize]);
        using (CudaGraphGate.Run())
        {
            using (var results = _session.Run([NamedOnnxValue.CreateFromTensor(_inputName, tensor)], [_outputName]))
            {
                var output = results[0].AsTensor<float>();
                // Output `(B, frames, classes)` row-major: `frames = output.Dimensions[1]`,
                // `numClasses = output.Dimensions[2]`.
                numFrames = output.Dimensions[1];
                numClasses = output.Dimensions[2];
                var perWindow = numFrames * numClasses;
                var logits = new float[batch][];
                if (output is DenseTensor<float> dense)
                {
                    // Read each window's logits directly from the dense
                    // tensor's row-major buffer.
                    var span = dense.Buffer.Span;
                    for (var w = 0; w < batch; w++)
                    {
                        // ToArray copies the logits so they outlive the results, which are
                        // disposed at the end of the using block.
                        logits[w] = span.Slice(w * perWindow, perWindow).ToArray();
                    }
                }
                else
                {
                    // Other tensor types are flattened row-major first, then split per window.
                    var all = output.ToArray();
                    for (var w = 0; w < batch; w++)
                    {
                        logits[w] = new float[perWindow];
                        Array.Copy(all, w * perWindow, logits[w], 0, perWindow);
                    }
                }
                return logits;
            }
        }
    }

    public void Dispose()
    {
        using (CudaGraphGate.Run())
        {
            _session.Dispose();
        }
    }
}
