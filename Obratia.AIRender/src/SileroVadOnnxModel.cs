using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.OnnxRuntime.Tensors;

/// <summary>
/// The Silero VAD ONNX model: one speech probability per window of samples. The recurrent state
/// is carried from call to call until <see cref="ResetStates"/>, so windows must come in order.
/// </summary>
public class SileroVadOnnxModel : IDisposable
{
    private readonly InferenceSession _session;
    // Recurrent state [2, batch, 128].
    private float[] _state = Array.Empty<float>();
    private int _batch;

    public SileroVadOnnxModel(string modelPath)
    {
        var options = new Microsoft.ML.OnnxRuntime.SessionOptions
        {
            InterOpNumThreads = 1,
            IntraOpNumThreads = 1,
        };
        _session = new InferenceSession(modelPath, options);
        ResetStates();
    }

    public void ResetStates()
    {
        _batch = 0;
        _state = Array.Empty<float>();
    }

    /// <summary>
    /// Speech probability of each window of <paramref name="x"/> (one window per batch row).
    /// </summary>
    public float[] Call(float[][] x, int samplingRate)
    {
        int batch = x.Length;
        int window = x[0].Length;
        // A new batch size starts from a zero state.
        if (batch != _batch)
        {
            _batch = batch;
            _state = new float[2 * batch * 128];
        }

        var input = new DenseTensor<float>(new[] { batch, window });
        for (int b = 0; b < batch; b++)
            for (int i = 0; i < window; i++)
                input[b, i] = x[b][i];

        using var results = _session.Run(new List<NamedOnnxValue>
        {
            NamedOnnxValue.CreateFromTensor("input", input),
            NamedOnnxValue.CreateFromTensor("state", new DenseTensor<float>(_state, new[] { 2, batch, 128 })),
            NamedOnnxValue.CreateFromTensor("sr", new DenseTensor<long>(new long[] { samplingRate }, new[] { 1 })),
        });
        var outputs = results.ToList();
        float[] probs = outputs[0].AsTensor<float>().ToArray();
        _state = outputs[1].AsTensor<float>().ToArray();
        return probs;
    }

    public void Dispose()
    {
        _session.Dispose();
    }
}
