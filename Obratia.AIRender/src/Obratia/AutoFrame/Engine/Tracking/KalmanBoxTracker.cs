namespace Obratia.AutoFrame.Engine.Tracking;

/// <summary>
/// Simple 1D constant-velocity Kalman filter tracker for bounding boxes.
/// Each box is tracked as 4 independent dimensions: cx, cy, w, h.
/// </summary>
public class KalmanBoxTracker
{
    /// <summary>
    /// Shared across all instances and advanced with Interlocked, so ids stay unique when trackers
    /// are created on several threads; the first tracker gets 1.
    /// </summary>
    private static int _nextId;

    // State per dimension: [value, velocity]
    private readonly float[] _pos = new float[4];   // cx, cy, w, h
    private readonly float[] _vel = new float[4];   // dx, dy, dw, dh

    // Per-dimension variance (diagonal covariance approximation)
    private readonly float[] _posVar = new float[4];
    private readonly float[] _velVar = new float[4];

    // Noise parameters
    private const float ProcessNoise = 0.01f;
    private const float MeasurementNoise = 0.1f;
    /// <summary>
    /// Large initial velocity variance makes the first updates trust measured motion heavily, since
    /// a new track starts with zero velocity.
    /// </summary>
    private const float InitialVelVariance = 10f;

    public int TrackId { get; }
    public int Age { get; private set; }
    public int TimeSinceUpdate { get; private set; }
    public int HitStreak { get; private set; }
    public Detection LastDetection { get; private set; }

    public KalmanBoxTracker(Detection detection)
    {
        TrackId = Interlocked.Increment(ref _nextId);
        LastDetection = detection;

        // Initialize state from detection
        float cx = (detection.X1 + detection.X2) / 2f;
        float cy = (detection.Y1 + detection.Y2) / 2f;
        float w = detection.X2 - detection.X1;
        float h = detection.Y2 - detection.Y1;

        _pos[0] = cx; _pos[1] = cy; _pos[2] = w; _pos[3] = h;
        _vel[0] = 0; _vel[1] = 0; _vel[2] = 0; _vel[3] = 0;

        for (int i = 0; i < 4; i++)
        {
            _posVar[i] = MeasurementNoise;
            _velVar[i] = InitialVelVariance;
        }

        Age = 1;
        TimeSinceUpdate = 0;
        HitStreak = 1;
    }

    /// <summary>
    /// Not synchronised with Interlocked.Increment; only call this when no trackers are being
    /// created.
    /// </summary>
    public static void ResetIdCounter() => _nextId = 0;

    /// <summary>
    /// Predict the next state. Returns predicted bounding box.
    /// </summary>
    public Detection Predict()
    {
        for (int i = 0; i < 4; i++)
        {
            _pos[i] += _vel[i];
            // Position uncertainty grows each predict by velocity variance plus process noise, so
            // missed frames widen the gain on the next update.
            _posVar[i] += _velVar[i] + ProcessNoise;
        }

        Age++;
        // A predict that follows another predict with no update in between breaks the streak; a
        // predict right after an update keeps it.
        if (TimeSinceUpdate > 0)
            HitStreak = 0;
        TimeSinceUpdate++;

        return ToBbox();
    }

    /// <summary>
    /// Update with a new detection measurement.
    /// </summary>
    public void Update(Detection detection)
    {
        LastDetection = detection;

        float cx = (detection.X1 + detection.X2) / 2f;
        float cy = (detection.Y1 + detection.Y2) / 2f;
        float w = detection.X2 - detection.X1;
        float h = detection.Y2 - detection.Y1;

        float[] measurement = [cx, cy, w, h];

        for (int i = 0; i < 4; i++)
        {
            // Innovation
            float innovation = measurement[i] - _pos[i];

            // Kalman gain
            float s = _posVar[i] + MeasurementNoise;
            // Example: posVar 0.1 gives s = 0.2 and kPos = 0.5, so the position moves halfway
            // toward the measurement.
            float kPos = _posVar[i] / s;
            float kVel = _velVar[i] / s;

            // Update velocity first (before position, so innovation is correct)
            _vel[i] += kVel * innovation;
            _velVar[i] -= kVel * kVel * s;
            // Floors keep variances positive so s never reaches zero and the gain stays finite.
            _velVar[i] = MathF.Max(_velVar[i], 0.001f);

            // Update position
            _pos[i] += kPos * innovation;
            _posVar[i] -= kPos * kPos * s;
            _posVar[i] = MathF.Max(_posVar[i], 0.001f);
        }

        TimeSinceUpdate = 0;
        HitStreak++;
    }

    /// <summary>
    /// Get current predicted bounding box without advancing state.
    /// </summary>
    public Detection PredictedBbox => ToBbox();

    private Detection ToBbox()
    {
        float cx = _pos[0], cy = _pos[1], w = _pos[2], h = _pos[3];
        // Width and height are clamped to at least 1 so a shrinking or negative predicted size
        // still yields a valid box.
        w = MathF.Max(w, 1f);
        h = MathF.Max(h, 1f);
        return new Detection(
            cx - w / 2f, cy - h / 2f,
            cx + w / 2f, cy + h / 2f,
            LastDetection.Confidence, LastDetection.ClassId);
    }
}
