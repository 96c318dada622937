using System.Text;

namespace Obratia.Tests;

/// <summary>
/// Tiny models made at test time, since no real weights can be had here: a ggml Whisper model that
/// whisper.cpp loads and runs (random weights, so its text is noise), and ONNX speaker embedders
/// (waveform [B,N]→[B,E] and WeSpeaker-style fbank [B,T,80]→[B,E]).
/// </summary>
public static class TestModels
{
    /// <summary>
    /// Writes a Whisper model in ggml form (magic, hparams, mel filters, vocabulary, then named F32 tensors)
    /// with the layer and head counts of "tiny" (4 and 6, so the Tiny alignment heads fit) and a width of 24.
    /// As in converted models, matrices and conv kernels are F16, vectors and positional embeddings F32.
    /// </summary>
    public static string WriteWhisperGgml(string path, int seed = 1, int words = 256)
    {
        const int vocab = 51864, audioCtx = 1500, textCtx = 448, state = 24, heads = 6, layers = 4, mels = 80, fft = 201;
        var rng = new Random(seed);
        using var w = new BinaryWriter(File.Create(path));
        w.Write(0x67676d6c); // "ggml"
        foreach (var v in new[] { vocab, audioCtx, state, heads, layers, textCtx, state, heads, layers, mels, 1 /* F16 */ })
            w.Write(v);
        w.Write(mels);
        w.Write(fft);
        for (int i = 0; i < mels * fft; i++)
            w.Write((float)(rng.NextDouble() * 0.01));
        // A short vocabulary (with " ", which whisper.cpp looks up); it names the tokens not listed itself. With words up to
        // the end-of-text id (50256), every text token is a word, so the noise the model decodes reads as words.
        w.Write(words);
        for (int i = 0; i < words; i++)
        {
            var word = Encoding.UTF8.GetBytes(i < 26 ? ((char)('a' + i)).ToString() : i == 26 ? " " : $" w{i}");
            w.Write(word.Length);
            w.Write(word);
        }

        void Tensor(string name, float fill, params int[] ne)
        {
            var bytes = Encoding.UTF8.GetBytes(name);
            bool f16 = ne.Length > 1 && !name.EndsWith("bias") && !name.EndsWith("positional_embedding");
            w.Write(ne.Length);
            w.Write(bytes.Length);
            w.Write(f16 ? 1 : 0);
            foreach (var n in ne)
                w.Write(n);
            w.Write(bytes);
            long count = ne.Aggregate(1L, (a, b) => a * b);
            for (long i = 0; i < count; i++)
            {
                var v = fill != 0 ? fill : (float)((rng.NextDouble() - 0.5) * 0.2);
                if (f16) w.Write((Half)v); else w.Write(v);
            }
        }
        void Norm(string name, int n)
        {
            Tensor(name + ".weight", 1, n);
            Tensor(name + ".bias", 0, n);
        }
        void Attention(string name)
        {
            Tensor(name + ".query.weight", 0, state, state);
            Tensor(name + ".query.bias", 0, state);
            Tensor(name + ".key.weight", 0, state, state);
            Tensor(name + ".value.weight", 0, state, state);
            Tensor(name + ".value.bias", 0, state);
            Tensor(name + ".out.weight", 0, state, state);
            Tensor(name + ".out.bias", 0, state);
        }
        void Block(string name, bool cross)
        {
            Norm(name + ".mlp_ln", state);
            Tensor(name + ".mlp.0.weight", 0, state, 4 * state);
            Tensor(name + ".mlp.0.bias", 0, 4 * state);
            Tensor(name + ".mlp.2.weight", 0, 4 * state, state);
            Tensor(name + ".mlp.2.bias", 0, state);
            Norm(name + ".attn_ln", state);
            Attention(name + ".attn");
            if (cross)
            {
                Norm(name + ".cross_attn_ln", state);
                Attention(name + ".cross_attn");
            }
        }

        Tensor("encoder.positional_embedding", 0, state, audioCtx);
        Tensor("encoder.conv1.weight", 0, 3, mels, state);
        Tensor("encoder.conv1.bias", 0, 1, state);
        Tensor("encoder.conv2.weight", 0, 3, state, state);
        Tensor("encoder.conv2.bias", 0, 1, state);
        Norm("encoder.ln_post", state);
        for (int i = 0; i < layers; i++)
            Block($"encoder.blocks.{i}", cross: false);
        Tensor("decoder.positional_embedding", 0, state, textCtx);
        Tensor("decoder.token_embedding.weight", 0, state, vocab);
        Norm("decoder.ln", state);
        for (int i = 0; i < layers; i++)
            Block($"decoder.blocks.{i}", cross: true);
        return path;
    }

    /// <summary>
    /// A waveform speaker embedder (as dia_emb_rdn2.onnx): x [batch, samples] → emb [batch, dim] =
    /// mean(x) · weights. Returns the weights so a test can compute the expected embedding.
    /// </summary>
    public static float[] WriteWaveformEmbedderOnnx(string path, int dim = 16)
    {
        var weights = Enumerable.Range(0, dim).Select(i => (i + 1) / (float)dim).ToArray();
        var graph = new Proto()
            .Msg(1, Node(["x"], ["m"], "ReduceMean", new Proto().Str(1, "axes").Int(20, 7).Int(8, 1)))
            .Msg(1, Node(["m", "w"], ["emb"], "Mul"))
            .Str(2, "waveform_embedder")
            .Msg(5, FloatTensor("w", [dim], weights))
            .Msg(11, ValueInfo("x", "batch", "samples"))
            .Msg(12, ValueInfo("emb", "batch", dim));
        WriteModel(path, graph, []);
        return weights;
    }

    /// <summary>
    /// A WeSpeaker-style embedder (as dia_emb.onnx) with its metadata: feats [batch, frames, 80] →
    /// embs [batch, dim] = time-mean of the features' absolute values (the front end has subtracted their time-mean,
    /// so what is left is how each bin varies, which differs by voice) times a fixed [80, dim] matrix.
    /// </summary>
    public static void WriteWeSpeakerOnnx(string path, int dim = 16)
    {
        const int feat = 80;
        var matrix = Enumerable.Range(0, feat * dim).Select(i => ((i * 7919) % 13 - 6) / 60f).ToArray();
        var graph = new Proto()
            .Msg(1, Node(["feats"], ["a"], "Abs"))
            .Msg(1, Node(["a"], ["m"], "ReduceMean", new Proto().Str(1, "axes").Int(20, 7).Int(8, 1), new Proto().Str(1, "keepdims").Int(20, 2).Int(3, 0)))
            .Msg(1, Node(["m", "w"], ["embs"], "MatMul"))
            .Str(2, "wespeaker_embedder")
            .Msg(5, FloatTensor("w", [feat, dim], matrix))
            .Msg(11, ValueInfo("feats", "batch", "frames", feat))
            .Msg(12, ValueInfo("embs", "batch", dim));
        WriteModel(path, graph, new()
        {
            ["framework"] = "wespeaker", ["sample_rate"] = "16000", ["feature_dim"] = $"{feat}", ["output_dim"] = $"{dim}",
        });
    }

    /// <summary>
    /// A Silero-style VAD (as silero_vad.onnx): input [batch, samples], state [2, batch, 128], sr → output [batch, 1] =
    /// sigmoid(400·mean(x²) − 4), so a window of RMS above about 0.1 is speech, and stateN = state.
    /// </summary>
    public static void WriteSileroVadOnnx(string path)
    {
        var graph = new Proto()
            .Msg(1, Node(["input", "input"], ["sq"], "Mul"))
            .Msg(1, Node(["sq"], ["ms"], "ReduceMean", new Proto().Str(1, "axes").Int(20, 7).Int(8, 1)))
            .Msg(1, Node(["ms", "gain"], ["g"], "Mul"))
            .Msg(1, Node(["g", "bias"], ["z"], "Add"))
            .Msg(1, Node(["z"], ["output"], "Sigmoid"))
            .Msg(1, Node(["state"], ["stateN"], "Identity"))
            .Str(2, "silero_vad")
            .Msg(5, FloatTensor("gain", [1], [400f]))
            .Msg(5, FloatTensor("bias", [1], [-4f]))
            .Msg(11, ValueInfo("input", "batch", "samples"))
            .Msg(11, ValueInfo("state", 2, "batch", 128))
            .Msg(11, new Proto().Str(1, "sr").Msg(2, new Proto().Msg(1, new Proto().Int(1, 7).Msg(2, new Proto().Msg(1, new Proto().Int(1, 1))))))
            .Msg(12, ValueInfo("output", "batch", 1))
            .Msg(12, ValueInfo("stateN", 2, "batch", 128));
        WriteModel(path, graph, []);
    }

    /// <summary>
    /// A pyannote-style powerset segmentation model (as dia_seg.onnx) with its metadata: x [batch, 1, 32000] (2 s at
    /// 16 kHz) → logits [batch, 100, 7] over 20 ms frames; a frame's energy e = mean(x²) gives silence 4 − 400e, the
    /// first local speaker 400e − 4, and the other classes −10. So a loud frame is one speaker and a quiet one silence.
    /// </summary>
    public static void WriteSegmentationOnnx(string path)
    {
        var weights = new float[7];
        var bias = Enumerable.Repeat(-10f, 7).ToArray();
        (weights[0], bias[0], weights[1], bias[1]) = (-400f, 4f, 400f, -4f);
        var graph = new Proto()
            .Msg(1, Node(["x", "frames"], ["r"], "Reshape"))
            .Msg(1, Node(["r", "r"], ["sq"], "Mul"))
            .Msg(1, Node(["sq"], ["e"], "ReduceMean", new Proto().Str(1, "axes").Int(20, 7).Int(8, 2)))
            .Msg(1, Node(["e", "w"], ["m"], "MatMul"))
            .Msg(1, Node(["m", "b"], ["logits"], "Add"))
            .Str(2, "pyannote_segmentation")
            .Msg(5, new Proto().Int(1, 3).Int(2, 7).Str(8, "frames").Bytes(9, new long[] { 0, 100, 320 }.SelectMany(BitConverter.GetBytes).ToArray()))
            .Msg(5, FloatTensor("w", [1, 7], weights))
            .Msg(5, FloatTensor("b", [7], bias))
            .Msg(11, ValueInfo("x", "batch", 1, 32000))
            .Msg(12, ValueInfo("logits", "batch", 100, 7));
        WriteModel(path, graph, new()
        {
            ["sample_rate"] = "16000", ["window_size"] = "32000", ["receptive_field_size"] = "320",
            ["receptive_field_shift"] = "320", ["num_speakers"] = "3", ["powerset_max_classes"] = "2", ["num_classes"] = "7",
        });
    }

    /// <summary>
    /// A YuNet-style face detector (as yunet-face.onnx): input [1, 3, 64, 64] (B, G, R in 0..255) → for stride 8 only,
    /// cls_8 = obj_8 [1, 64, 1] = sigmoid(0.1·mean(R − B over the 8x8 cell) − 10) and bbox_8 [1, 64, 4] = a 16-pixel box
    /// on the cell's centre. So an orange patch (R − B above about 110) is a face.
    /// </summary>
    public static void WriteFaceDetectorOnnx(string path)
    {
        var box = Enumerable.Range(0, 64).SelectMany(_ => new[] { 0.5f, 0.5f, MathF.Log(2), MathF.Log(2) }).ToArray();
        var graph = new Proto()
            .Msg(1, Node(["input", "w"], ["rb"], "Conv"))
            .Msg(1, Node(["rb"], ["m"], "AveragePool",
                new Proto().Str(1, "kernel_shape").Int(20, 7).Int(8, 8).Int(8, 8), new Proto().Str(1, "strides").Int(20, 7).Int(8, 8).Int(8, 8)))
            .Msg(1, Node(["m", "gain"], ["g"], "Mul"))
            .Msg(1, Node(["g", "bias"], ["z"], "Add"))
            .Msg(1, Node(["z"], ["s"], "Sigmoid"))
            .Msg(1, Node(["s", "cells"], ["cls_8"], "Reshape"))
            .Msg(1, Node(["cls_8"], ["obj_8"], "Identity"))
            .Msg(1, Node(["box"], ["bbox_8"], "Identity"))
            .Str(2, "yunet")
            .Msg(5, FloatTensor("w", [1, 3, 1, 1], [-1f, 0f, 1f]))
            .Msg(5, FloatTensor("gain", [1], [0.1f]))
            .Msg(5, FloatTensor("bias", [1], [-10f]))
            .Msg(5, new Proto().Int(1, 3).Int(2, 7).Str(8, "cells").Bytes(9, new long[] { 1, 64, 1 }.SelectMany(BitConverter.GetBytes).ToArray()))
            .Msg(5, FloatTensor("box", [1, 64, 4], box))
            .Msg(11, ValueInfo("input", 1, 3, 64, 64))
            .Msg(12, ValueInfo("cls_8", 1, 64, 1))
            .Msg(12, ValueInfo("obj_8", 1, 64, 1))
            .Msg(12, ValueInfo("bbox_8", 1, 64, 4));
        WriteModel(path, graph, []);
    }

    /// <summary>
    /// A DBNet-style text detector (as text_det.onnx): x [1, 3, 640, 640] (normalised RGB) → probability map [1, 1, 640,
    /// 640] = sigmoid(−10·(r + g + b) − 30), so black pixels are text and grey, white or coloured ones are not.
    /// </summary>
    public static void WriteTextDetectorOnnx(string path)
    {
        var graph = new Proto()
            .Msg(1, Node(["x", "w", "b"], ["z"], "Conv"))
            .Msg(1, Node(["z"], ["maps"], "Sigmoid"))
            .Str(2, "text_det")
            .Msg(5, FloatTensor("w", [1, 3, 1, 1], [-10f, -10f, -10f]))
            .Msg(5, FloatTensor("b", [1], [-30f]))
            .Msg(11, ValueInfo("x", 1, 3, 640, 640))
            .Msg(12, ValueInfo("maps", 1, 1, 640, 640));
        WriteModel(path, graph, []);
    }

    private static void WriteModel(string path, Proto graph, Dictionary<string, string> metadata)
    {
        var model = new Proto().Int(1, 8).Str(2, "Obratia.Tests").Msg(7, graph).Msg(8, new Proto().Int(2, 13));
        foreach (var (key, value) in metadata)
            model.Msg(14, new Proto().Str(1, key).Str(2, value));
        File.WriteAllBytes(path, model.ToArray());
    }

    private static Proto Node(string[] inputs, string[] outputs, string op, params Proto[] attributes)
    {
        var node = new Proto();
        foreach (var i in inputs) node.Str(1, i);
        foreach (var o in outputs) node.Str(2, o);
        node.Str(4, op);
        foreach (var a in attributes) node.Msg(5, a);
        return node;
    }

    private static Proto FloatTensor(string name, long[] dims, float[] values)
    {
        var tensor = new Proto();
        foreach (var d in dims) tensor.Int(1, d);
        var raw = new byte[values.Length * 4];
        Buffer.BlockCopy(values, 0, raw, 0, raw.Length);
        return tensor.Int(2, 1).Str(8, name).Bytes(9, raw);
    }

    /// <summary>A float tensor input or output; each dimension a name (symbolic) or a size.</summary>
    private static Proto ValueInfo(string name, params object[] dims)
    {
        var shape = new Proto();
        foreach (var d in dims)
            shape.Msg(1, d is string s ? new Proto().Str(2, s) : new Proto().Int(1, Convert.ToInt64(d)));
        var tensorType = new Proto().Int(1, 1).Msg(2, shape);
        return new Proto().Str(1, name).Msg(2, new Proto().Msg(1, tensorType));
    }

    /// <summary>The few protobuf wire forms an ONNX file needs: varints and length-delimited fields.</summary>
    private sealed class Proto
    {
        private readonly MemoryStream _buffer = new();

        public Proto Int(int field, long value)
        {
            Varint((ulong)(field << 3));
            Varint((ulong)value);
            return this;
        }

        public Proto Bytes(int field, byte[] value)
        {
            Varint((ulong)(field << 3 | 2));
            Varint((ulong)value.Length);
            _buffer.Write(value);
            return this;
        }

        public Proto Str(int field, string value) => Bytes(field, Encoding.UTF8.GetBytes(value));

        public Proto Msg(int field, Proto value) => Bytes(field, value.ToArray());

        public byte[] ToArray() => _buffer.ToArray();

        private void Varint(ulong v)
        {
            for (; v >= 0x80; v >>= 7)
                _buffer.WriteByte((byte)(v | 0x80));
            _buffer.WriteByte((byte)v);
        }
    }
}
