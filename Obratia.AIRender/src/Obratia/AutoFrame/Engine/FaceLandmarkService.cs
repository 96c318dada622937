/*
 * Estimates how open the mouth is for one detected face. ComputeMouthAspectRatio crops the face
 * box from a packed BGRA frame with 25% padding and bilinearly resamples the crop to a 192x192 RGB
 * tensor. It then runs the landmark model, reads 468 (X, Y, Conf) points and turns four lip point
 * pairs into a ratio. An unloaded model, a crop under 10 pixels, short output or any exception all
 * return 0.
 */
namespace Obratia.AutoFrame.Engine
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Microsoft.ML.OnnxRuntime;
    using Microsoft.ML.OnnxRuntime.Tensors;

    public class FaceLandmarkService : IDisposable
    {
        private InferenceSession? _session;
        private const int InputSize = 192;
        private const float FacePadding = 0.25f;
        /// <summary>
        /// Indices into the 468-point landmark array; CalculateMAR uses the corner pair for width
        /// and the other three pairs as vertical openings.
        /// </summary>
        private const int UpperLipTop = 13, LowerLipBottom = 14, LipLeftCorner = 61, LipRightCorner = 291;
        private const int InnerUpperLeft = 82, InnerLowerLeft = 87, InnerUpperRight = 312, InnerLowerRight = 317;

        public bool IsAvailable => _session != null;

        public void Initialize(string modelsDir, SessionOptions sessionOptions)
        {
            var modelPath = Path.Combine(modelsDir, "face_landmark_192.onnx");
            if (File.Exists(modelPath))
            {
                try { _session = new InferenceSession(modelPath, sessionOptions); }
                catch (Exception ex) { Serilog.Log.Error($"[Landmarks] Failed to load model: {ex.Message}"); _session = null; }
            }
        }

        /// <summary>
        /// Compute Mouth Aspect Ratio (MAR) directly on BGRA memory frame data.
        /// Reads BGRA[i*4+0..2] directly with bilinear sampling — no Bitmap or GetPixel.
        /// </summary>
        public float ComputeMouthAspectRatio(ReadOnlySpan<byte> bgra, int frameWidth, int frameHeight, Detection face)
        {
            // Failures return 0 just like a zero measurement, so the result alone does not
            // separate the two.
            if (_session == null) return 0f;
            try
            {
                var landmarks = RunLandmarkInference(bgra, frameWidth, frameHeight, face);
                if (landmarks == null) return 0f;
                return CalculateMAR(landmarks);
            }
            catch { return 0f; }
        }

        private (float X, float Y, float Conf)[]? RunLandmarkInference(ReadOnlySpan<byte> bgra, int frameWidth, int frameHeight, Detection face)
        {
            if (_session == null) return null;

            float fw = face.X2 - face.X1, fh = face.Y2 - face.Y1;
            float padX = fw * FacePadding, padY = fh * FacePadding;
            // Padding is a quarter of the box on each side, clamped to the frame: a face from x
            // 100 to 200 becomes a crop from 75 to 225, 150 pixels wide.
            int cropX1 = Math.Max(0, (int)(face.X1 - padX)), cropY1 = Math.Max(0, (int)(face.Y1 - padY));
            int cropX2 = Math.Min(frameWidth, (int)(face.X2 + padX)), cropY2 = Math.Min(frameHeight, (int)(face.Y2 + padY));
            int cropW = cropX2 - cropX1, cropH = cropY2 - cropY1;
            if (cropW < 10 || cropH < 10) return null;

            var inputTensor = new DenseTensor<float>(new[] { 1, 3, InputSize, InputSize });
            var buffer = inputTensor.Buffer.Span;
            // Source pixels per tensor pixel; for that 150-pixel crop, 150 / 192 = 0.78125.
            float cropScaleX = (float)cropW / InputSize, cropScaleY = (float)cropH / InputSize;

            for (int c = 0; c < 3; c++)
            {
                // Tensor channel c reads byte 2 - c, so the tensor holds R, G, B in that order,
                // scaled to [0,1] below.
                int rgbChannel = 2 - c;
                int chanOffset = c * InputSize * InputSize;
                for (int y = 0; y < InputSize; y++)
                {
                    float srcY = cropY1 + y * cropScaleY;
                    // The second neighbour is clamped to the last row, so edge samples repeat the
                    // border pixel instead of reading past the frame.
                    int y0 = Math.Min((int)srcY, frameHeight - 1), y1 = Math.Min(y0 + 1, frameHeight - 1);
                    float wy = srcY - y0, wy1 = 1f - wy;
                    int rowOff = chanOffset + y * InputSize;
                    for (int x = 0; x < InputSize; x++)
                    {
                        float srcX = cropX1 + x * cropScaleX;
                        int x0 = Math.Min((int)srcX, frameWidth - 1), x1 = Math.Min(x0 + 1, frameWidth - 1);
                        // For x = 10 in that crop, srcX = 75 + 7.8125 = 82.8125, so pixels 82 and
                        // 83 are blended with weights 0.1875 and 0.8125.
                        float wx = srcX - x0, wx1 = 1f - wx;

                        float v00 = bgra[(y0 * frameWidth + x0) * 4 + rgbChannel];
                        float v10 = bgra[(y0 * frameWidth + x1) * 4 + rgbChannel];
                        float v01 = bgra[(y1 * frameWidth + x0) * 4 + rgbChannel];
                        float v11 = bgra[(y1 * frameWidth + x1) * 4 + rgbChannel];

                        float val = (v00 * wx1 * wy1 + v10 * wx * wy1 + v01 * wx1 * wy + v11 * wx * wy) * (1f / 255f);
                        buffer[rowOff + x] = val;
                    }
                }
            }

            var namedInputs = new List<NamedOnnxValue>();
            foreach (string inputName in _session.InputNames)
            {
                // The first declared input takes the image; every other input gets one int as a
                // 1x1 tensor, the matching crop value by name or 0 for an unknown name.
                if (inputName == _session.InputNames[0])
                    namedInputs.Add(NamedOnnxValue.CreateFromTensor(inputName, inputTensor));
                else
                {
                    int val = inputName switch { "crop_x1" => cropX1, "crop_y1" => cropY1, "crop_width" => cropW, "crop_height" => cropH, _ => 0 };
                    namedInputs.Add(NamedOnnxValue.CreateFromTensor(inputName, new DenseTensor<int>(new[] { val }, new[] { 1, 1 })));
                }
            }

            using var inferenceResults = _session.Run(namedInputs);
            var outputList = inferenceResults.ToList();
            return ExtractLandmarks(outputList);
        }

        private static (float X, float Y, float Conf)[]? ExtractLandmarks(List<DisposableNamedOnnxValue> outputs)
        {
            // Landmarks come from the second output, read as int values and converted to floats.
            var coordTensor = outputs[1].AsTensor<int>();
            var dims = coordTensor.Dimensions;
            int total = 1; foreach (int d in dims) total *= d;
            // At least 468 triples and a count divisible by 3 are required, else null; values past
            // the first 468 triples are ignored.
            if (total < 468*3 || total % 3 != 0) return null;
            if (total / 3 < 468) return null;

            int[] vals = coordTensor.ToArray();
            var result = new (float X, float Y, float Conf)[468];
            for (int i = 0; i < 468; i++)
                result[i] = (vals[i * 3], vals[i * 3 + 1], vals[i * 3 + 2]);
            return result;
        }

        private static float CalculateMAR((float X, float Y, float Conf)[] lm)
        {
            float mouthW = Distance2D(lm[LipLeftCorner], lm[LipRightCorner]);
            // A near-zero corner distance returns 0 instead of dividing by it.
            if (mouthW < 0.001f) return 0f;
            float v1 = Distance2D(lm[UpperLipTop], lm[LowerLipBottom]);
            float v2 = Distance2D(lm[InnerUpperLeft], lm[InnerLowerLeft]);
            float v3 = Distance2D(lm[InnerUpperRight], lm[InnerLowerRight]);
            // Example: width 40 and openings 10, 8 and 6 average to 8, giving 8 / 40 = 0.2.
            return ((v1 + v2 + v3) / 3f) / mouthW;
        }

        private static float Distance2D((float X, float Y, float Conf) a, (float X, float Y, float Conf) b)
        {
            float dx = a.X - b.X, dy = a.Y - b.Y;
            return MathF.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>
        /// Does nothing when no session was loaded.
        /// </summary>
        public void Dispose() => _session?.Dispose();
    }
}
