using SkiaSharp;
using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.OnnxRuntime.Tensors;
using Serilog;

namespace Obratia.AutoFrame.Engine;

/// <summary>
/// Detects text regions in video frames using DBNet (PP-OCRv5 detection model).
/// Runs text_det.onnx inference, then extracts text bounding boxes from the
/// probability map via thresholding + connected component labeling.
/// Returns Detection objects with class_id=200 (text).
/// </summary>
public class TextDetectionService : IDisposable
{
    /// <summary>Class ID for text detections (avoids collision with COCO 0-79 and face 100).</summary>
    public const int TextClassId = 200;

    /// <summary>
    /// The model input is a square of this many pixels; the frame is letterboxed into it, so a
    /// 1920x1080 frame scales by 1/3 to 640x360 with 140 pixels of padding above and below.
    /// </summary>
    private const int ModelInputSize = 640;
    /// <summary>
    /// Map pixels at or above this probability count as text; the same cutoff seeds and grows each
    /// component.
    /// </summary>
    private const float BinarizeThreshold = 0.3f;
    /// <summary>
    /// Components smaller than this many map pixels are dropped as noise before any box is built.
    /// </summary>
    private const int MinComponentPixels = 50;

    // PP-OCRv5 mobile detection model preprocessing constants
    private static readonly float[] ChannelMean = [0.485f, 0.456f, 0.406f];
    /// <summary>
    /// Stored as reciprocals so normalization multiplies instead of divides per pixel.
    /// </summary>
    private static readonly float[] ChannelInvStd = [1.0f / 0.229f, 1.0f / 0.224f, 1.0f / 0.225f];

    private InferenceSession? _session;
    /// <summary>
    /// Allocated once and overwritten on every call, so the tensor returned by BuildTensor is only
    /// valid until the next Detect.
    /// </summary>
    private DenseTensor<float>? _reusableTensor;

    public bool IsAvailable => _session != null;

    /// <summary>
    /// Load the DBNet detection model.
    /// </summary>
    public void Initialize(string modelsDir, SessionOptions sessionOptions)
    {
        var modelPath = Path.Combine(modelsDir, "text_det.onnx");
        // A missing model file is not an error; IsAvailable simply stays false and Detect returns
        // an empty list.
        if (File.Exists(modelPath))
        {
            try
            {
                _session = new InferenceSession(modelPath, sessionOptions);
            }
            catch (Exception ex)
            {
                Log.Error($"[TextDet] Failed to load model: {ex.Message}");
                // Leaves the service unavailable rather than rethrowing, so a bad model disables
                // text detection without stopping startup.
                _session = null;
            }
        }
    }

    /// <summary>
    /// Detect text regions in a BGRA frame. Returns class_id=200 Detection objects
    /// with bounding boxes around connected text regions.
    /// </summary>
    public List<Detection> Detect(ReadOnlySpan<byte> bgra, int origW, int origH)
    {
        // Without a session every call yields an empty list, which callers cannot tell apart from
        // a frame with no text.
        if (_session is null)
            return [];

        try
        {
            var (tensor, pad) = BuildTensor(bgra, origW, origH);

            var inputName = _session.InputNames[0];
            var inputs = new List<NamedOnnxValue>
            {
                NamedOnnxValue.CreateFromTensor(inputName, tensor)
            };

            using var results = _session.Run(inputs);
            // Only the first output is read; a non-dense tensor is treated as no detections.
            var outputTensor = results.First().AsTensor<float>() as DenseTensor<float>;

            if (outputTensor is null)
                return [];

            // Output is [1, 1, H, W] — probability map
            var dims = outputTensor.Dimensions;
            int mapH, mapW;
            // Both [1,1,H,W] and [1,H,W] layouts are accepted; the map size is taken from the
            // output, not assumed to be 640.
            if (dims.Length == 4)
            {
                mapH = dims[2];
                mapW = dims[3];
            }
            else if (dims.Length == 3)
            {
                mapH = dims[1];
                mapW = dims[2];
            }
            else
            {
                Log.Warning($"[TextDet] Unexpected output rank: {dims.Length}");
                return [];
            }

            var probMap = outputTensor.Buffer.Span;
            return ExtractTextBoxes(probMap, mapH, mapW, pad, origW, origH);
        }
        catch (Exception ex)
        {
            // Logged at debug level because a failure on one frame should not flood the log; the
            // frame just gets no text boxes.
            Log.Debug($"[TextDet] Inference failed: {ex.Message}");
            return [];
        }
    }

    /// <summary>
    /// Build [1,3,640,640] float32 tensor from BGRA frame.
    /// Resize with aspect ratio preservation, pad with gray.
    /// </summary>
    private (DenseTensor<float> tensor, PadInfo pad) BuildTensor(
        ReadOnlySpan<byte> bgra, int width, int height)
    {
        // The smaller ratio makes the whole frame fit inside the square; the other axis is
        // centered with padding.
        float scale = MathF.Min((float)ModelInputSize / width, (float)ModelInputSize / height);
        float invScale = 1.0f / scale;
        // Truncation can leave newW or newH one pixel short, which the pad then absorbs.
        int newW = (int)(width * scale);
        int newH = (int)(height * scale);
        int padX = (ModelInputSize - newW) / 2;
        int padY = (ModelInputSize - newH) / 2;

        // The pad fill below rewrites every element, so stale values from the previous frame never
        // leak through.
        _reusableTensor ??= new DenseTensor<float>([1, 3, ModelInputSize, ModelInputSize]);
        var data = _reusableTensor.Buffer.Span;

        int planeSize = ModelInputSize * ModelInputSize;

        // Pre-fill with normalized gray (114) for the pad area
        for (int c = 0; c < 3; c++)
        {
            // Pad pixels get the same mean/std normalization as image pixels so the model sees a
            // uniform gray border.
            float padPixel = 114f / 255f;
            float normalized = (padPixel - ChannelMean[c]) * ChannelInvStd[c];
            data.Slice(c * planeSize, planeSize).Fill(normalized);
        }

        // Resize + BGRA→RGB + normalize
        for (int c = 0; c < 3; c++)
        {
            // Output channel 0 is R, which sits at byte 2 of each BGRA pixel; alpha is skipped.
            int srcChannel = 2 - c; // B=0,G=1,R=2 in BGRA
            float mean = ChannelMean[c];
            float invStd = ChannelInvStd[c];
            int chanBase = c * planeSize;

            for (int dy = 0; dy < newH; dy++)
            {
                // Nearest-neighbour sampling; the clamp keeps rounding at the last row inside the
                // source.
                int srcY = Math.Min((int)(dy * invScale), height - 1);
                // Rows are written offset by the pad so the image lands centered in the square.
                int destRow = chanBase + (dy + padY) * ModelInputSize + padX;
                int srcRowBase = srcY * width * 4;

                for (int dx = 0; dx < newW; dx++)
                {
                    int srcX = Math.Min((int)(dx * invScale), width - 1);
                    int srcIdx = srcRowBase + srcX * 4 + srcChannel;

                    float val = bgra[srcIdx] * (1f / 255f);
                    data[destRow + dx] = (val - mean) * invStd;
                }
            }
        }

        var pad = new PadInfo(scale, padX, padY);
        return (_reusableTensor, pad);
    }

    /// <summary>
    /// Extract text bounding boxes from the probability map via thresholding +
    /// connected component labeling (BFS). Returns Detection objects with class_id=200.
    /// </summary>
    private static List<Detection> ExtractTextBoxes(
        ReadOnlySpan<float> probMap, int mapH, int mapW,
        PadInfo pad, int origW, int origH)
    {
        int totalPixels = mapH * mapW;
        var visited = new bool[totalPixels];
        var detections = new List<Detection>();

        // Scale factor from probability map to model input space
        float mapToModelX = (float)ModelInputSize / mapW;
        float mapToModelY = (float)ModelInputSize / mapH;

        var queue = new Queue<int>();

        for (int startIdx = 0; startIdx < totalPixels; startIdx++)
        {
            // Each above-threshold pixel starts at most one component because visited is set when
            // a pixel is first queued.
            if (visited[startIdx] || probMap[startIdx] < BinarizeThreshold)
                continue;

            // BFS flood fill to find connected component
            int minMapX = mapW, minMapY = mapH, maxMapX = 0, maxMapY = 0;
            float sumProb = 0;
            int pixelCount = 0;

            queue.Clear();
            queue.Enqueue(startIdx);
            visited[startIdx] = true;

            while (queue.Count > 0)
            {
                int idx = queue.Dequeue();
                int my = idx / mapW;
                int mx = idx % mapW;

                if (mx < minMapX) minMapX = mx;
                if (mx > maxMapX) maxMapX = mx;
                if (my < minMapY) minMapY = my;
                if (my > maxMapY) maxMapY = my;
                // Summed over the whole component so the confidence reported is its mean
                // probability.
                sumProb += probMap[idx];
                pixelCount++;

                // 4-connected neighbors
                if (mx > 0)
                {
                    int ni = idx - 1;
                    if (!visited[ni] && probMap[ni] >= BinarizeThreshold)
                    { visited[ni] = true; queue.Enqueue(ni); }
                }
                if (mx < mapW - 1)
                {
                    int ni = idx + 1;
                    if (!visited[ni] && probMap[ni] >= BinarizeThreshold)
                    { visited[ni] = true; queue.Enqueue(ni); }
                }
                if (my > 0)
                {
                    int ni = idx - mapW;
                    if (!visited[ni] && probMap[ni] >= BinarizeThreshold)
                    { visited[ni] = true; queue.Enqueue(ni); }
                }
                if (my < mapH - 1)
                {
                    int ni = idx + mapW;
                    if (!visited[ni] && probMap[ni] >= BinarizeThreshold)
                    { visited[ni] = true; queue.Enqueue(ni); }
                }
            }

            if (pixelCount < MinComponentPixels)
                continue;

            // Map bounding box back to original image space
            float bx1 = (minMapX * mapToModelX - pad.PadX) / pad.Scale;
            float by1 = (minMapY * mapToModelY - pad.PadY) / pad.Scale;
            // The +1 makes the box cover the full last cell, so a one-cell component still has
            // nonzero width.
            float bx2 = ((maxMapX + 1) * mapToModelX - pad.PadX) / pad.Scale;
            float by2 = ((maxMapY + 1) * mapToModelY - pad.PadY) / pad.Scale;

            // Clamp to frame bounds
            bx1 = Math.Clamp(bx1, 0, origW);
            by1 = Math.Clamp(by1, 0, origH);
            bx2 = Math.Clamp(bx2, 0, origW);
            by2 = Math.Clamp(by2, 0, origH);

            // Boxes lying entirely in the pad collapse to zero size after clamping and are
            // discarded.
            if (bx2 <= bx1 || by2 <= by1)
                continue;

            float avgConf = sumProb / pixelCount;
            detections.Add(new Detection(bx1, by1, bx2, by2, avgConf, TextClassId));
        }

        return detections;
    }

    public void Dispose() => _session?.Dispose();
}
