/*
 * Immutable records for model detections, letterbox padding, focus regions and weighted signals;
 * only Detection computes anything, deriving its centre and area from its corner coordinates.
 */
using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.OnnxRuntime.Tensors;
using OnnxInference;

namespace Obratia.AutoFrame.Engine
{
    public record PadInfo(float Scale, int PadX, int PadY);

    public record FocusRegion(float X, float Y, float Confidence, float HalfWidth = 0f, float SnapPriority = 0f);

    public record Detection(float X1, float Y1, float X2, float Y2, float Confidence, int ClassId)
    {
        /// <summary>
        /// A box from (10,20) to (30,60) gives centre (20,40) and area 20 × 40 = 800.
        /// </summary>
        public float CenterX => (X1 + X2) / 2f;
        public float CenterY => (Y1 + Y2) / 2f;
        public float Area => (X2 - X1) * (Y2 - Y1);
    }

    // A single weighted signal candidate
    public record WeightedSignal(float X, float Y, float Weight, string Source);

    public record SignalWeights(
        float Face,
        float Person,
        float Motion,
        float Persistence,
        float Llm,
        float Ball = 0.0f)
    {
        /// <summary>
        /// Ball is zero here, the same as its parameter default.
        /// </summary>
        public static readonly SignalWeights Default = new(0.9f, 0.7f, 0.25f, 0.50f, 0.8f, 0.0f);
    }
}
