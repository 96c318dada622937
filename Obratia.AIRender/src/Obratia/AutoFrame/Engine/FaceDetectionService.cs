/*
 * Finds faces in a packed BGRA frame with a YuNet ONNX model and returns them as Detection boxes
 * in frame pixels, tagged with FaceClassId. Until Initialize loads a session, Detect returns an
 * empty list. Detect letterboxes the frame into the model's input size and runs inference. Decode
 * then maps each confident grid cell back through the same scale and padding, and the boxes go on
 * to ReframerInferenceEngine.NonMaxSuppression.
 */
namespace Obratia.AutoFrame.Engine
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Microsoft.ML.OnnxRuntime;
    using Microsoft.ML.OnnxRuntime.Tensors;

    public class FaceDetectionService : IDisposable
    {
        /// <summary>Class ID for face detections (beside COCO 0-79 and text 200).</summary>
        public const int FaceClassId = 100;
        /// <summary>
        /// Null when the model file is absent or failed to load; IsAvailable and Detect both depend
        /// on it.
        /// </summary>
        private InferenceSession? _session;
        private int _inputW = DefaultInputSize;
        private int _inputH = DefaultInputSize;
        private const int DefaultInputSize = 640;
        /// <summary>
        /// Minimum combined score per grid cell; since confidence is sqrt(cls * obj), 0.6 needs a
        /// product of at least 0.36.
        /// </summary>
        private const float ScoreThreshold = 0.6f;
        private const float NmsIouThreshold = 0.3f;
        private static readonly int[] Strides = { 8, 16, 32 };

        public bool IsAvailable => _session != null;

        public void Initialize(string modelsDir, SessionOptions sessionOptions)
        {
            var modelPath = Path.Combine(modelsDir, "yunet-face.onnx");
            // A missing model is not logged as an error; the service just stays unavailable.
            if (!File.Exists(modelPath)) return;
            try
            {
                _session = new InferenceSession(modelPath, sessionOptions);
                var inputMeta = _session.InputMetadata.First().Value;
                var dims = inputMeta.Dimensions;
                // Only a rank-4 NCHW shape with positive H and W replaces the 640 default, so
                // dynamic dimensions keep it, and Decode's grid sizes follow whichever size is
                // kept.
                if (dims.Length == 4 && dims[2] > 0 && dims[3] > 0) { _inputH = dims[2]; _inputW = dims[3]; }
                Serilog.Log.Information($"[FaceDet] YuNet loaded ({_inputW}x{_inputH}), outputs: {string.Join(",", _session.OutputNames)}");
            }
            catch (Exception ex) { Serilog.Log.Error($"[FaceDet] Failed to load YuNet model: {ex.Message}"); _session = null; }
        }

        /// <summary>
        /// bgra must hold width * height * 4 bytes with rows packed back to back, because source
        /// offsets are computed as row * width * 4.
        /// </summary>
        public List<Detection> Detect(ReadOnlySpan<byte> bgra, int width, int height)
        {
            var results = new List<Detection>();
            if (_session == null) return results;

            // Uniform fit that keeps the aspect ratio, e.g. 1920x1080 into 640x640 gives scale
            // 1/3, a scaled size of 640x360, padX 0 and padY 140.
            float scale = Math.Min((float)_inputW / width, (float)_inputH / height);
            float invScale = 1f / scale;
            int scaledW = (int)(width * scale), scaledH = (int)(height * scale);
            int padX = (_inputW - scaledW) / 2, padY = (_inputH - scaledH) / 2;

            // The new tensor starts zeroed, so the padding bands around the scaled image stay 0.
            var inputTensor = new DenseTensor<float>(new[] { 1, 3, _inputH, _inputW });
            var buffer = inputTensor.Buffer.Span;
            int pixelOffset = _inputW * _inputH;

            for (int c = 0; c < 3; c++)
            {
                // Tensor channel c reads byte c of each pixel, so the channels are filled in B, G,
                // R order with raw 0-255 values.
                int rgbChannel = c;
                int cOffset = c * pixelOffset;
                for (int y = 0; y < scaledH; y++)
                {
                    // Nearest-neighbour sampling: each destination row and column maps back
                    // through invScale, clamped to the last source row or column.
                    int origY = Math.Min((int)(y * invScale), height - 1);
                    int destRowBase = cOffset + (y + padY) * _inputW + padX;
                    int srcRowBase = origY * width * 4;
                    for (int x = 0; x < scaledW; x++)
                    {
                        int origX = Math.Min((int)(x * invScale), width - 1);
                        buffer[destRowBase + x] = bgra[srcRowBase + origX * 4 + rgbChannel];
                    }
                }
            }

            try
            {
                var namedInputs = new List<NamedOnnxValue> { NamedOnnxValue.CreateFromTensor(_session.InputNames[0], inputTensor) };
                using var inferenceResults = _session.Run(namedInputs);
                // Only the session run and the decode are guarded; a failure there is logged at
                // debug level and yields an empty list.
                return ReframerInferenceEngine.NonMaxSuppression(Decode(inferenceResults, scale, padX, padY, width, height), NmsIouThreshold);
            }
            catch (Exception ex)
            {
                Serilog.Log.Debug($"[FaceDet] Inference failed: {ex.Message}");
                return new List<Detection>();
            }
        }

        private List<Detection> Decode(IDisposableReadOnlyCollection<DisposableNamedOnnxValue> results, float scale, int padX, int padY, int origW, int origH)
        {
            var outputs = results.ToDictionary(r => r.Name, r => r.AsTensor<float>().ToArray());
            var detections = new List<Detection>();
            foreach (int stride in Strides)
            {
                // A stride whose three outputs are not all present is skipped, and faces from the
                // other strides are still kept.
                if (!outputs.TryGetValue($"cls_{stride}", out var cls) ||
                    !outputs.TryGetValue($"obj_{stride}", out var obj) ||
                    !outputs.TryGetValue($"bbox_{stride}", out var bbox)) { Serilog.Log.Debug($"[FaceDet] Missing outputs for stride {stride}"); continue; }

                // Ceiling division gives the grid size, e.g. (640 + 7) / 8 = 80 columns at stride
                // 8; short outputs are skipped below, and bbox needs four values per cell.
                int cols = (_inputW + stride - 1) / stride;
                int rows = (_inputH + stride - 1) / stride;
                int total = cols * rows;
                if (cls.Length < total || obj.Length < total || bbox.Length < total * 4) continue;

                for (int i = 0; i < total; i++)
                {
                    // Both scores are clamped to [0,1] first, e.g. cls 0.9 and obj 0.5 give
                    // sqrt(0.45) ≈ 0.67, which passes.
                    float confidence = MathF.Sqrt(Math.Clamp(cls[i], 0f, 1f) * Math.Clamp(obj[i], 0f, 1f));
                    if (confidence < ScoreThreshold) continue;

                    int row = i / cols;
                    // Cell index i is row-major: at stride 8, i = 85 is row 1, column 5, and an x
                    // offset of 0.5 gives cx = (5 + 0.5) * 8 = 44 in input pixels; sizes are
                    // exp-encoded in stride units.
                    float cx = ((i % cols) + bbox[i * 4]) * stride;
                    float cy = (row + bbox[i * 4 + 1]) * stride;
                    float w = MathF.Exp(bbox[i * 4 + 2]) * stride;
                    float h = MathF.Exp(bbox[i * 4 + 3]) * stride;

                    // Undo the letterbox by subtracting the padding, dividing by scale and
                    // clamping to the frame; with padY 140 and scale 1/3, input y 200 becomes
                    // frame y 180.
                    float x1 = Math.Clamp((cx - w / 2 - padX) / scale, 0, origW);
                    float y1 = Math.Clamp((cy - h / 2 - padY) / scale, 0, origH);
                    float x2 = Math.Clamp((cx + w / 2 - padX) / scale, 0, origW);
                    float y2 = Math.Clamp((cy + h / 2 - padY) / scale, 0, origH);

                    // Boxes clamped to zero width or height, such as ones lying wholly in the
                    // padding, are dropped.
                    if (x2 <= x1 || y2 <= y1) continue;
                    detections.Add(new Detection(x1, y1, x2, y2, confidence, FaceClassId));
                }
            }
            return detections;
        }

        public void Dispose() => _session?.Dispose();
    }
}
