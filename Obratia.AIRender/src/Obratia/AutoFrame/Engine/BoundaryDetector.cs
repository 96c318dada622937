using System.Diagnostics;

namespace Obratia.AutoFrame.Engine
{
    /// <summary>
    /// Detects scene boundaries by comparing consecutive-frame color histogram differences.
    /// </summary>
    public class BoundaryDetector
    {
        public TimeSpan HistogramTime { get; private set; }
        public TimeSpan DeltaTime { get; private set; }
        public TimeSpan ThresholdTime { get; private set; }
        public TimeSpan SharpnessTime { get; private set; }
        public TimeSpan ScoreTime { get; private set; }

        // Histogram configuration
        private const int HistogramBins = 64;
        /// <summary>
        /// The fourth byte of each BGRA pixel (alpha) is skipped.
        /// </summary>
        private const int BgraChannelCount = 3; // B, G, R channels
        private const int YuvChannelCount = 1; // Luma only — faster, sufficient for scene detection

        // Adaptive threshold parameters
        private const int WindowSize = 30;
        private const float DefaultAdaptiveK = 5.0f;
        private const float DefaultTransitionFloorK = 2.0f; // elevated-delta floor multiplier for TransitionStart
        /// <summary>
        /// Lower bound for both the floor and the adaptive threshold. It is also the default
        /// threshold when the window holds fewer than two deltas.
        /// </summary>
        private const float MinimumFloor = 0.08f;

        private readonly bool _yuvMode;
        private readonly float? _fixedThreshold;
        private readonly float _adaptiveK;
        private readonly float _transitionFloorK;
        private readonly int _transitionMinFrames;
        private readonly int _confirmationFrames;
        private readonly int _maxTransitionFrames;
        private readonly float _minFrameSharpness;
        private readonly int _sharpnessSampleStep;
        private float[]? _previousHistogram;
        /// <summary>
        /// Holds only deltas from stable frames, so transition frames do not inflate the mean and
        /// stddev.
        /// </summary>
        private readonly Queue<float> _deltaWindow = new();
        /// <summary>
        /// Exactly one result is queued for each non-null frame. Some are held in _pendingFrames
        /// until their type is decided, but output order is always input order.
        /// </summary>
        private readonly Queue<SceneBoundaryResult> _outputQueue = new();

        private struct PendingFrame { public float Delta; public float Threshold; public float Score; }
        private readonly List<PendingFrame> _pendingFrames = new();

        private enum TransitionState { Stable, InTransition, Settling }
        private TransitionState _state = TransitionState.Stable;
        private int _elevatedCount;
        private float _peakDelta;
        private int _stableConfirmCount;
        private int _transitionFrameCount;

        /// <summary>
        /// Create a boundary detector.
        /// </summary>
        /// <param name="yuvMode">True for YUV format (I420/NV12), false for BGRA.</param>
        /// <param name="sceneThreshold">Override: fixed threshold (caps adaptive). Null = pure adaptive.</param>
        /// <param name="adaptiveK">Multiplier for adaptive threshold: threshold = mean + K * stddev</param>
        /// <param name="transitionFloorK">Multiplier for elevated-delta floor: floor = mean + K * stddev.</param>
        /// <param name="minTransitionFrames">Consecutive frames above floor before confirming a transition (default 10 at ~25fps ≈ 0.4s).</param>
        /// <param name="confirmationFrames">Consecutive frames below floor before confirming stability (TransitionEnd).</param>
        /// <param name="maxTransitionFrames">Maximum frames in transition before forcing TransitionEnd (prevents permanent hold).</param>
        /// <param name="minFrameSharpness">Minimum average edge-gradient magnitude. TransitionEnd is deferred while sharpness is below this.</param>
        /// <param name="sharpnessSampleStep">Pixel sub-sampling stride for the Sobel transition-end sharpness check. Larger = faster but less precise.</param>
        public BoundaryDetector(bool yuvMode, float? sceneThreshold = null, float adaptiveK = DefaultAdaptiveK,
            float transitionFloorK = DefaultTransitionFloorK, int minTransitionFrames = 10, int confirmationFrames = 3,
            int maxTransitionFrames = 60, float minFrameSharpness = 8f, int sharpnessSampleStep = 4)
        {
            _yuvMode = yuvMode;
            _fixedThreshold = sceneThreshold;
            _adaptiveK = adaptiveK;
            _transitionFloorK = transitionFloorK;
            _transitionMinFrames = minTransitionFrames;
            _confirmationFrames = confirmationFrames;
            _maxTransitionFrames = maxTransitionFrames;
            _minFrameSharpness = minFrameSharpness;
            _sharpnessSampleStep = sharpnessSampleStep;
        }

        /// <summary>
        /// Feed a frame into the detector. Must be called for every frame.
        /// Pass null frameData to flush pending frames at end of stream.
        /// </summary>
        public void WriteSample(byte[]? frameData, int width, int height)
        {
            if (frameData == null)
            {
                FlushPending();
                return;
            }

            // Compute histogram for this frame
            var ts = Stopwatch.GetTimestamp();
            var histogram = _yuvMode
                ? ComputeYuvHistogram(frameData, width, height)
                : ComputeBgraHistogram(frameData);
            HistogramTime += Stopwatch.GetElapsedTime(ts);

            // First frame — no delta to compute, no scene boundary possible
            if (_previousHistogram == null)
            {
                _previousHistogram = histogram;
                // The first frame after construction or Reset always produces a None result, so
                // output counts match input counts.
                _outputQueue.Enqueue(new SceneBoundaryResult(0f, 0f, 0f, BoundaryType.None));
                return;
            }

            ts = Stopwatch.GetTimestamp();
            var delta = ComputeHistogramDelta(_previousHistogram, histogram);
            DeltaTime += Stopwatch.GetElapsedTime(ts);
            // The delta is computed before the previous histogram is replaced, so each delta
            // compares adjacent frames.
            _previousHistogram = histogram;

            ts = Stopwatch.GetTimestamp();
            // Thresholds come from the window before this frame's delta is added, so a spike
            // cannot raise its own bar.
            var threshold = ComputeAdaptiveThreshold();
            var floor = ComputeTransitionFloor();
            ThresholdTime += Stopwatch.GetElapsedTime(ts);

            ts = Stopwatch.GetTimestamp();
            var score = ComputeScore(delta);
            ScoreTime += Stopwatch.GetElapsedTime(ts);

            switch (_state)
            {
                case TransitionState.Stable:
                    if (delta > floor)
                    {
                        // Elevated — buffer until we confirm whether this is a real cut or blur/noise
                        _pendingFrames.Add(new PendingFrame { Delta = delta, Threshold = threshold, Score = score });
                        _elevatedCount++;
                        _peakDelta = Math.Max(_peakDelta, delta);

                        if (_elevatedCount >= _transitionMinFrames)
                        {
                            // Confirmed transition — emit buffered frames, TransitionStart on first
                            for (int i = 0; i < _pendingFrames.Count; i++)
                            {
                                var pf2 = _pendingFrames[i];
                                var type = i == 0 ? BoundaryType.TransitionStart : BoundaryType.None;
                                _outputQueue.Enqueue(new SceneBoundaryResult(pf2.Delta, pf2.Threshold, pf2.Score, type));
                            }
                            _pendingFrames.Clear();
                            _state = TransitionState.InTransition;
                            // The buffered elevated frames count toward the transition, so
                            // maxTransitionFrames is measured from the first elevated frame.
                            _transitionFrameCount = _elevatedCount;
                            _elevatedCount = 0;
                            _peakDelta = 0f;
                        }
                    }
                    else
                    {
                        // Delta dropped back below floor — flush pending frames as None
                        if (_elevatedCount > 0 && _peakDelta > threshold)
                        {
                            // Was a real scene cut that ended quickly — record it
                            // without ever rendering the transition buffer.
                            for (int i = 0; i < _pendingFrames.Count; i++)
                            {
                                var pf2 = _pendingFrames[i];
                                var type = i == 0 ? BoundaryType.SceneCut : BoundaryType.None;
                                _outputQueue.Enqueue(new SceneBoundaryResult(pf2.Delta, pf2.Threshold, pf2.Score, type));
                            }
                            _pendingFrames.Clear();
                        }
                        else if (_pendingFrames.Count > 0)
                        {
                            // Elevated but below threshold — transient blur/noise
                            foreach (var pf in _pendingFrames)
                                _outputQueue.Enqueue(new SceneBoundaryResult(pf.Delta, pf.Threshold, pf.Score, BoundaryType.None));
                            _pendingFrames.Clear();
                        }
                        _elevatedCount = 0;
                        _peakDelta = 0f;

                        // The current frame is queued after the pending frames, which keeps stream
                        // order.
                        _outputQueue.Enqueue(new SceneBoundaryResult(delta, threshold, score, BoundaryType.None));

                        // Stable — add to the adaptive window
                        _deltaWindow.Enqueue(delta);
                        if (_deltaWindow.Count > WindowSize)
                            _deltaWindow.Dequeue();
                    }
                    break;

                case TransitionState.InTransition:
                    _transitionFrameCount++;
                    if (delta < floor)
                    {
                        _state = TransitionState.Settling;
                        _stableConfirmCount = 0;
                        _outputQueue.Enqueue(new SceneBoundaryResult(delta, threshold, score, BoundaryType.None));
                    }
                    else if (_transitionFrameCount >= _maxTransitionFrames)
                    {
                        // Safety valve: forced exit
                        _outputQueue.Enqueue(new SceneBoundaryResult(delta, threshold, score, BoundaryType.TransitionEnd));
                        _state = TransitionState.Stable;
                        _transitionFrameCount = 0;
                    }
                    else
                    {
                        _outputQueue.Enqueue(new SceneBoundaryResult(delta, threshold, score, BoundaryType.None));
                    }
                    break;

                case TransitionState.Settling:
                    _transitionFrameCount++;
                    if (delta >= floor)
                    {
                        // Motion resumed — back to transition
                        _state = TransitionState.InTransition;
                        _stableConfirmCount = 0;
                        _outputQueue.Enqueue(new SceneBoundaryResult(delta, threshold, score, BoundaryType.None));
                    }
                    else
                    {
                        _stableConfirmCount++;
                        if (_stableConfirmCount >= _confirmationFrames)
                        {
                            // Check frame sharpness before confirming stability —
                            // rapid transitions (e.g. 2 frames) can TransitionEnd while still blurry
                            ts = Stopwatch.GetTimestamp();
                            // Sharpness is only measured once enough calm frames have passed, so
                            // the costly pass runs rarely.
                            var sharpness = ComputeFrameSharpness(frameData!, width, height);
                            SharpnessTime += Stopwatch.GetElapsedTime(ts);
                            // A frame that is calm but blurry stays in Settling until the
                            // transition reaches maxTransitionFrames. Its count keeps rising, and
                            // each later calm frame checks sharpness again.
                            if (sharpness >= _minFrameSharpness || _transitionFrameCount >= _maxTransitionFrames)
                            {
                                _outputQueue.Enqueue(new SceneBoundaryResult(delta, threshold, score, BoundaryType.TransitionEnd));
                                _state = TransitionState.Stable;
                                _stableConfirmCount = 0;
                                _transitionFrameCount = 0;
                            }
                            else
                            {
                                // Still settling — captions blurry, hold the transition
                                _outputQueue.Enqueue(new SceneBoundaryResult(delta, threshold, score, BoundaryType.None));
                                // Stay in Settling — next frame might be sharp enough
                            }
                        }
                        else
                        {
                            _outputQueue.Enqueue(new SceneBoundaryResult(delta, threshold, score, BoundaryType.None));
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Pull the next decision in stream order. Returns null when nothing is queued.
        /// </summary>
        public SceneBoundaryResult? ReadSample()
        {
            return _outputQueue.Count > 0 ? _outputQueue.Dequeue() : null;
        }

        /// <summary>
        /// Flush any pending elevated-delta frames (used at stream end).
        /// Emits a SceneCut if the buffered peak exceeded the threshold.
        /// </summary>
        private void FlushPending()
        {
            // Only elevated frames still buffered while Stable are flushed. A transition that is
            // still open at end of stream gets no TransitionEnd.
            if (_pendingFrames.Count == 0) return;
            var threshold = ComputeAdaptiveThreshold();
            if (_peakDelta > threshold)
            {
                // Flush as SceneCut
                for (int i = 0; i < _pendingFrames.Count; i++)
                {
                    var pf = _pendingFrames[i];
                    var type = i == 0 ? BoundaryType.SceneCut : BoundaryType.None;
                    _outputQueue.Enqueue(new SceneBoundaryResult(pf.Delta, pf.Threshold, pf.Score, type));
                }
            }
            else
            {
                foreach (var pf in _pendingFrames)
                    _outputQueue.Enqueue(new SceneBoundaryResult(pf.Delta, pf.Threshold, pf.Score, BoundaryType.None));
            }
            _pendingFrames.Clear();
            _elevatedCount = 0;
            _peakDelta = 0f;
        }

        /// <summary>
        /// Reset the detector state.
        /// </summary>
        public void Reset()
        {
            _previousHistogram = null;
            _deltaWindow.Clear();
            // Reset drops any queued results that were not read, so callers should drain
            // ReadSample first.
            _outputQueue.Clear();
            _pendingFrames.Clear();
            _state = TransitionState.Stable;
            _elevatedCount = 0;
            _peakDelta = 0f;
            _stableConfirmCount = 0;
            _transitionFrameCount = 0;
        }

        #region Private Methods

        /// <summary>
        /// Compute a 0-1 score: how far above the noise floor is this delta?
        /// Uses sigmoid centered at mean + 2*sigma, steepness 1.5.
        /// During window warm-up, uses a sigmoid on the raw delta centered at the minimum floor.
        /// </summary>
        private float ComputeScore(float delta)
        {
            if (_deltaWindow.Count < 2)
                return Sigmoid(delta, MinimumFloor, 20f);

            float mean = _deltaWindow.Average();
            float stddev = MathF.Sqrt(_deltaWindow.Sum(x => (x - mean) * (x - mean)) / _deltaWindow.Count);
            // A window with zero spread gives z = 0, so the score becomes sigmoid(-3), about 0.05,
            // whatever the delta.
            float z = stddev > 1e-6f ? (delta - mean) / stddev : 0f;
            return Sigmoid(z, 2f, 1.5f);
        }

        private static float Sigmoid(float x, float center, float steepness)
        {
            return 1f / (1f + MathF.Exp(-steepness * (x - center)));
        }

        /// <summary>
        /// Compute the elevated-delta floor: lowest delta that counts as a candidate transition start.
        /// Uses lower multiplier K=2 vs threshold's K=5.
        /// </summary>
        private float ComputeTransitionFloor()
        {
            if (_deltaWindow.Count < 2)
                return MinimumFloor;

            float mean = _deltaWindow.Average();
            float stddev = MathF.Sqrt(_deltaWindow.Sum(x => (x - mean) * (x - mean)) / _deltaWindow.Count);
            return MathF.Max(MinimumFloor, mean + _transitionFloorK * stddev);
        }


        /// <summary>
        /// Fast per-frame sharpness metric: average edge gradient magnitude.
        /// Uses Sobel-like gradients on sub-sampled pixels for speed.
        /// Higher = sharper image, lower = blurry (mid-transition).
        /// </summary>
        private float ComputeFrameSharpness(byte[] data, int width, int height)
        {
            int xStart = 1, yStart = 1;
            int xEnd = width - 1, yEnd = height - 1;
            if (xEnd <= xStart || yEnd <= yStart) return 0f;

            // Only sizes the list in advance. The loops decide how many samples are actually
            // taken.
            int totalPixels = ((yEnd - yStart) / _sharpnessSampleStep + 1) * ((xEnd - xStart) / _sharpnessSampleStep + 1);
            var gradients = new List<float>(totalPixels);

            if (_yuvMode)
            {
                for (int y = yStart; y < yEnd; y += _sharpnessSampleStep)
                {
                    for (int x = xStart; x < xEnd; x += _sharpnessSampleStep)
                    {
                        // In YUV mode the first width×height bytes are read as the luma plane.
                        int l = data[y * width + (x - 1)];
                        int r = data[y * width + (x + 1)];
                        int u = data[(y - 1) * width + x];
                        int d = data[(y + 1) * width + x];
                        gradients.Add(Math.Abs(r - l) + Math.Abs(d - u));
                    }
                }
            }
            else
            {
                for (int y = yStart; y < yEnd; y += _sharpnessSampleStep)
                {
                    for (int x = xStart; x < xEnd; x += _sharpnessSampleStep)
                    {
                        int l = data[(y * width + (x - 1)) * 4 + 1];
                        int r = data[(y * width + (x + 1)) * 4 + 1];
                        int u = data[((y - 1) * width + x) * 4 + 1];
                        int d = data[((y + 1) * width + x) * 4 + 1];
                        gradients.Add(Math.Abs(r - l) + Math.Abs(d - u));
                    }
                }
            }

            if (gradients.Count == 0) return 0f;
            // Compute mean of the top 25% of gradients (edge pixels) to avoid
            // flat background regions drowning the text caption gradient signal.
            gradients.Sort((a, b) => b.CompareTo(a));
            // Averages the top quarter. For example, 400 samples average the largest 100. At least
            // one sample is always used.
            int topCount = Math.Max(1, gradients.Count / 4);
            float sum = 0f;
            for (int i = 0; i < topCount; i++) sum += gradients[i];
            return sum / topCount;
        }

        /// <summary>
        /// Compute adaptive threshold from rolling window.
        /// </summary>
        private float ComputeAdaptiveThreshold()
        {
            if (_deltaWindow.Count < 2)
                return _fixedThreshold ?? MinimumFloor;

            float mean = _deltaWindow.Average();
            float stddev = MathF.Sqrt(_deltaWindow.Sum(x => (x - mean) * (x - mean)) / _deltaWindow.Count);

            // Adaptive: mean + K * stddev, floored at MinimumFloor
            var adaptive = MathF.Max(MinimumFloor, mean + _adaptiveK * stddev);

            // If fixed threshold is set, use it as an upper cap
            if (_fixedThreshold.HasValue)
                return MathF.Min(adaptive, _fixedThreshold.Value);

            return adaptive;
        }

        /// <summary>
        /// Compute a 192-element histogram from BGRA pixel data (B+G+R, 64 bins each), sampling every 4th pixel.
        /// </summary>
        private float[] ComputeBgraHistogram(byte[] bgraData)
        {
            var histogram = new float[HistogramBins * BgraChannelCount]; // 64 bins x 3 channels (BGR)
            // 16 bytes is every fourth 4-byte pixel. This assumes the buffer length is a multiple
            // of 4, because bytes i+1 and i+2 are read.
            const int stride = 16;

            int sampledPixels = 0;
            for (int i = 0; i < bgraData.Length; i += stride)
            {
                // Shifting right by 2 maps 0–255 onto the 64 bins, so for example a value of 200
                // goes to bin 50.
                int b = bgraData[i] >> 2;     // 0-255 → 0-63
                int g = bgraData[i + 1] >> 2;
                int r = bgraData[i + 2] >> 2;

                histogram[b]++;
                histogram[HistogramBins + g]++;
                histogram[HistogramBins * 2 + r]++;
                sampledPixels++;
            }

            // Normalize
            for (int i = 0; i < histogram.Length; i++)
                histogram[i] /= sampledPixels;

            return histogram;
        }

        /// <summary>
        /// Compute a 64-element histogram from YUV pixel data (Y plane only).
        /// Sample every 4th pixel for performance.
        /// For NV12: Y plane is first (width × height bytes, one byte per pixel).
        /// </summary>
        private float[] ComputeYuvHistogram(byte[] yuvData, int width, int height)
        {
            var histogram = new float[HistogramBins]; // 64 bins for luma
            // Reads the Y plane only, so the chroma layout (I420 or NV12) does not matter here.
            int ySize = width * height;
            int sampledPixels = 0;

            // Sample Y plane at 4-pixel intervals
            for (int i = 0; i < ySize; i += 4)
            {
                int y = yuvData[i] >> 2; // 0-255 → 0-63
                histogram[y]++;
                sampledPixels++;
            }

            // Normalize
            for (int i = 0; i < histogram.Length; i++)
                histogram[i] /= sampledPixels;

            return histogram;
        }

        /// <summary>
        /// Chi-squared distance between two normalized histograms.
        /// Bounded [0, 1] when histograms are normalized to sum=1.
        /// </summary>
        private static float ComputeHistogramDelta(float[] a, float[] b)
        {
            float sum = 0f;
            for (int i = 0; i < a.Length; i++)
            {
                float denom = a[i] + b[i];
                // Bins that are empty in both histograms are skipped, which avoids dividing 0 by
                // 0.
                if (denom > 0f)
                    sum += (a[i] - b[i]) * (a[i] - b[i]) / denom;
            }
            // Halving keeps each channel's contribution in [0,1]. The BGRA delta adds three
            // channels, so it can reach 3.
            return sum / 2f;
        }

        #endregion
    }
}
