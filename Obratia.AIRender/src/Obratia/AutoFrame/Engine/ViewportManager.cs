using Obratia.AutoFrame.Pipeline;

namespace Obratia.AutoFrame.Engine;

/// <summary>
/// Manages the virtual camera viewport with Kalman smoothing.
/// Converts raw focus detections into smooth, cinematic camera movements
/// using exponential dampening and velocity clamping.
///
/// Key guarantee: the focused object must be FULLY visible in the crop window.
/// When a detection has HalfWidth info, the viewport shifts minimally to
/// contain the entire object. If the object is wider than the crop window,
/// the viewport centers on it (best effort).
/// </summary>
public class ViewportManager
{
    private readonly int _sourceWidth;
    private readonly int _sourceHeight;
    private readonly int _cropWidth;
    private readonly int _cropHeight;
    private readonly float _deadZonePercent;
    private readonly float _smoothingFactor;
    private readonly float _maxVelocityPerFrame;

    // Kalman state
    private float _currentX;
    private float _velocityX;
    /// <summary>
    /// Position the camera settled at; dead-zone checks measure from here while the camera is
    /// nearly still, so slow drift cannot add up past the zone unnoticed.
    /// </summary>
    private float _anchorX;

    // Start position of the mid-scene smooth segment currently being executed.
    private FocusSegment? _smoothSegment;
    private float _smoothFromX;

    public float CurrentCropX => _currentX;

    // Camera operator speed constraint: max fraction of screen width per second.
    private const float DefaultMaxSpeedScreenWidthsPerSecond = 0.5f; // 50% of screen per second

    // Containment fraction threshold for "good enough" check.
    // A detection is considered "contained" if this fraction of it fits in the viewport.
    private const float SegmentContainmentThreshold = 0.7f;

    // Fraction of source width beyond which a focus change snaps instead of gliding.
    private const float LargeDeltaThreshold = 0.4f;

    // Minimum snap priority for a subject to be used directly as the anchor after a cut.
    private const float SnapPriorityThreshold = 0.6f;

    /// <summary>
    /// Forward scan past a cut/scene boundary to find a stable focus anchor.
    /// Scans the given future frames and always stops at the next cut.
    ///
    /// Three-tier strategy:
    ///   1. Current frame has a subject with high snap priority? Return it.
    ///   2. Any later frame before the next cut has a high-priority subject? Return the first one.
    ///   3. No high-priority subject anywhere? Return the median X position.
    /// </summary>
    public FocusRegion FindStableFocusAfterCut(FocusRegion currentFocus, IReadOnlyList<Pipeline.BufferedFrame> futureFrames)
    {
        // Collect focus positions from current + future frames (BEFORE next cut)
        var allPositions = new List<FocusRegion> { currentFocus };
        // Only the first frame reaching the threshold is kept, so the earliest strong subject wins
        // over later stronger ones.
        FocusRegion? highPriorityFocus = null;

        // Check current frame's priority first
        if (currentFocus.SnapPriority >= SnapPriorityThreshold)
        {
            highPriorityFocus = currentFocus;
        }

        foreach (var f in futureFrames)
        {
            // Stop at next cut — we only care about the current shot
            if (f.SceneResult.BoundaryType != BoundaryType.None)
                break;

            if (f.ScaledFocus is null)
                continue;

            if (highPriorityFocus is null && f.ScaledFocus.SnapPriority >= SnapPriorityThreshold)
            {
                highPriorityFocus = f.ScaledFocus;
            }

            allPositions.Add(f.ScaledFocus);
        }

        // Tier 1+2: high-priority subject found (current frame or future) — use it
        if (highPriorityFocus is not null)
            return highPriorityFocus;

        // Tier 3: no high-priority subject, use median position
        var sorted = allPositions.OrderBy(f => f.X).ToList();
        // With an even count this takes the upper of the two middle entries; the list always holds
        // at least the current focus, so it is never empty.
        return sorted[sorted.Count / 2]; // Median
    }

    public ViewportManager(
        int sourceWidth, int sourceHeight,
        int ratioW = 9, int ratioH = 16,
        float deadZonePercent = 0.12f,
        float smoothingFactor = 0.08f,
        double fps = 30.0,
        float? maxPanSpeed = null)
    {
        _sourceWidth = sourceWidth;
        _sourceHeight = sourceHeight;
        _deadZonePercent = deadZonePercent;
        _smoothingFactor = smoothingFactor;

        // Compute crop dimensions preserving aspect ratio. H.264 requires
        // even pixel dimensions — odd crops get distorted by the encoder.
        // Mask both dims with `& ~1` to force even.
        int idealCropWidth = (int)((sourceHeight * ratioW) / (double)ratioH) & ~1;
        // If the ideal width does not fit, the source is narrower than the target ratio and height
        // is derived from width instead.
        if (idealCropWidth <= sourceWidth)
        {
            _cropHeight = sourceHeight & ~1;
            _cropWidth = idealCropWidth;
        }
        else
        {
            _cropWidth = sourceWidth & ~1;
            _cropHeight = (int)((sourceWidth * (double)ratioH) / ratioW) & ~1;
        }

        // Camera operator speed constraint: cap pan velocity at a fraction of
        // screen width per second, converted to pixels-per-frame using source FPS.
        double effectiveFps = fps > 0 ? fps : 30.0;
        float maxSpeedFraction = maxPanSpeed ?? DefaultMaxSpeedScreenWidthsPerSecond;
        _maxVelocityPerFrame = (float)(sourceWidth * maxSpeedFraction / effectiveFps);

        // Initial position: center horizontally
        _currentX = (sourceWidth - _cropWidth) / 2.0f;
        _anchorX = _currentX;
        _velocityX = 0f;
    }

    public int CropWidth => _cropWidth;
    public int CropHeight => _cropHeight;

    /// <summary>
    /// Update the viewport to track the given focus point.
    /// Returns the smoothed left edge of the crop window in pixels.
    ///
    /// When the focus has HalfWidth info, the viewport shifts minimally to
    /// keep the entire object visible. When snapToTarget is true (large delta
    /// from last focus), moves directly without smoothing.
    /// </summary>
    public int Update(FocusRegion focus, bool hardReset = false, bool snapToTarget = false, bool tracking = false)
    {
        // Starts with the focus centered in the crop; containment below only shifts it.
        float targetCropX = focus.X - _cropWidth / 2.0f;

        // Containment: ensure the focused object is fully visible.
        // Only applies when the object is smaller than the crop window.
        // In tracking mode, skip containment — it fights the linear interpolation
        // between two static samples, causing visible sudden acceleration/deceleration.
        if (!tracking && focus.HalfWidth > 0 && focus.HalfWidth * 2 < _cropWidth)
        {
            float objLeft = focus.X - focus.HalfWidth;
            float objRight = focus.X + focus.HalfWidth;
            float viewLeft = targetCropX;
            float viewRight = targetCropX + _cropWidth;

            if (objLeft < viewLeft)
                targetCropX = objLeft;
            else if (objRight > viewRight)
                targetCropX = objRight - _cropWidth;
        }

        // Clamp to source bounds
        targetCropX = Math.Clamp(targetCropX, 0, _sourceWidth - _cropWidth);

        // Detect large delta — if focus is far from current position, snap instead of glide
        float delta = targetCropX - _currentX;
        // Deltas beyond 40% of the source width jump at once; a glide that far at the capped speed
        // would take too long.
        if (Math.Abs(delta) > _sourceWidth * LargeDeltaThreshold)
            snapToTarget = true;

        // If snapping but the current position already fully contains the object,
        // don't move the viewport — just hold position. This prevents small objects
        // from triggering viewport movement just because they're far from center.
        if (snapToTarget && !hardReset)
        {
            float viewLeft = _currentX;
            float viewRight = _currentX + _cropWidth;
            // Without HalfWidth the object is treated as a single point at X.
            float objLeft = focus.HalfWidth > 0 ? focus.X - focus.HalfWidth : focus.X;
            float objRight = focus.HalfWidth > 0 ? focus.X + focus.HalfWidth : focus.X;
            if (objLeft >= viewLeft && objRight <= viewRight)
                snapToTarget = false; // Object already visible — hold position
        }

        // In dead zone (and not a snap target) — gradually decelerate
        float referenceX = Math.Abs(_velocityX) < 0.5f ? _anchorX : _currentX;
        if (!tracking && !hardReset && !snapToTarget && Math.Abs(targetCropX - referenceX) < _sourceWidth * _deadZonePercent)
        {
            // Halving each frame brings any speed below the 0.5 cutoff within a few frames, after
            // which the anchor re-locks.
            _velocityX *= 0.5f;
            if (Math.Abs(_velocityX) < 0.5f)
            {
                _velocityX = 0f;
                _anchorX = _currentX;
            }
        }
        // Hard reset or snap to target — no smoothing, immediate lock
        else if (hardReset || snapToTarget)
        {
            _currentX = targetCropX;
            _anchorX = targetCropX;
            _velocityX = 0f;
        }
        else
        {
            // Calculate required velocity to reach target
            float requiredVelocity = delta * _smoothingFactor;

            // Blend with current velocity for spring-damper smoothing
            _velocityX = _velocityX * 0.85f + requiredVelocity;

            // Clamp velocity to prevent jarring movements
            _velocityX = Math.Clamp(_velocityX, -_maxVelocityPerFrame, _maxVelocityPerFrame);

            // Apply movement
            _currentX += _velocityX;

            // Final clamp
            _currentX = Math.Clamp(_currentX, 0, _sourceWidth - _cropWidth);
        }

        return (int)Math.Round(_currentX);
    }

    /// <summary>
    /// Execute a pre-computed focus plan for a given frame index.
    /// The plan defines segments with pre-committed transition types — no reactive
    /// decision-making. This is the primary camera control method.
    ///
    /// Segment types:
    ///   Snap — move directly to target
    ///   Smooth — eased, speed-limited pan to target
    ///   Track — follow interpolated tracking path (continuous subject movement)
    ///   Other — hold position
    ///
    /// previousSceneEndFocus: the last focus of the previous scene, used only for
    /// the first segment of a new scene as the starting point of a smooth pan.
    /// </summary>
    public int ExecutePlan(int frameIndex, SceneFocusPlan plan, FocusRegion? previousSceneEndFocus)
    {
        // Find which segment this frame belongs to
        FocusSegment? segment = null;
        FocusSegment? prevSegment = null;
        for (int i = 0; i < plan.Segments.Count; i++)
        {
            // Segments are half-open: a frame equal to EndFrameIndex belongs to the next segment.
            if (frameIndex >= plan.Segments[i].StartFrameIndex &&
                frameIndex < plan.Segments[i].EndFrameIndex)
            {
                segment = plan.Segments[i];
                prevSegment = i > 0 ? plan.Segments[i - 1] : null;
                break;
            }
        }

        // Frames past every segment reuse the last one; an empty plan would throw here.
        if (segment is null)
        {
            // Past last segment — hold at last position
            // Use last segment if we went past the end
            segment = plan.Segments[^1];
        }

        // First segment of the scene (no previous segment IN this scene) — check if
        // the current position already contains this segment's target.
        if (prevSegment == null
            && (segment.Transition == FocusTransition.Snap
                || segment.Transition == FocusTransition.Track))
        {
            // Leaving the camera still when the new scene's subject is already mostly visible
            // avoids a needless cut or jump.
            if (SegmentFitsInCurrentViewport(segment))
            {
                _anchorX = _currentX;
                _velocityX = 0f;
                return (int)Math.Round(_currentX);
            }
        }

        // Compute target crop X
        float targetCropX = segment.Target.X - _cropWidth / 2.0f;

        // Containment: ensure the target is fully visible
        if (segment.Target.HalfWidth > 0 && segment.Target.HalfWidth * 2 < _cropWidth)
        {
            float objLeft = segment.Target.X - segment.Target.HalfWidth;
            float objRight = segment.Target.X + segment.Target.HalfWidth;
            float viewLeft = targetCropX;
            float viewRight = targetCropX + _cropWidth;

            if (objLeft < viewLeft)
                targetCropX = objLeft;
            else if (objRight > viewRight)
                targetCropX = objRight - _cropWidth;
        }

        targetCropX = Math.Clamp(targetCropX, 0, _sourceWidth - _cropWidth);

        // Compute final crop X based on transition type
        float finalCropX;

        // Track segments are delegated to Update and return before the shared state reset at the
        // end of this method.
        if (segment.Transition == FocusTransition.Track)
        {
            // Interpolate along the tracking path
            FocusRegion trackFocus = FindTrackingFocus(segment, frameIndex);

            // First frame of the scene's first track segment: hard reset so
            // interpolation starts from the tracked position.
            bool needsHandOff = prevSegment == null && frameIndex == segment.StartFrameIndex;
            // Tracking mode skips dead zone and containment so the camera follows the interpolated
            // path directly.
            return Update(trackFocus, hardReset: needsHandOff, snapToTarget: false, tracking: true);
        }
        else if (segment.Transition == FocusTransition.Snap)
        {
            finalCropX = targetCropX;
        }
        else if (segment.Transition == FocusTransition.Smooth)
        {
            // Movement capped by the maximum pan speed.
            float fromCropX;
            if (prevSegment != null)
            {
                // Mid-scene: start from the position held when this segment began
                if (!ReferenceEquals(_smoothSegment, segment))
                {
                    _smoothSegment = segment;
                    _smoothFromX = _currentX;
                }
                fromCropX = _smoothFromX;
            }
            else if (previousSceneEndFocus != null)
            {
                // New scene: start from the previous scene's final focus position
                fromCropX = previousSceneEndFocus.X - _cropWidth / 2f;
            }
            else
            {
                // With nothing to pan from, the segment behaves like a snap.
                fromCropX = targetCropX; // No previous — instant
            }

            // Clamp from-position to valid range
            fromCropX = Math.Clamp(fromCropX, 0, _sourceWidth - _cropWidth);

            // Compute speed-limited travel time in frames
            float distance = MathF.Abs(targetCropX - fromCropX);
            // Travel time at the speed cap; for 600 pixels at 32 pixels per frame this is 19
            // frames.
            int maxFrameTime = _maxVelocityPerFrame > 0
                ? (int)MathF.Ceiling(distance / _maxVelocityPerFrame)
                : 1;

            // Duration: use the longer of segment capacity or speed-limited need
            int segmentCapacity = segment.EndFrameIndex - segment.StartFrameIndex;
            // Normal pans use a third of the segment, capped at 20 frames, but never less than the
            // speed limit needs.
            int maxTransitionFrames = Math.Min(20, segmentCapacity / 3);
            // Must at least give enough time for distance at max speed
            maxTransitionFrames = Math.Max(maxTransitionFrames, maxFrameTime);
            // At least one frame
            maxTransitionFrames = Math.Max(1, maxTransitionFrames);

            int framesSinceSegmentStart = frameIndex - segment.StartFrameIndex;
            if (framesSinceSegmentStart >= maxTransitionFrames)
            {
                finalCropX = targetCropX;
            }
            else
            {
                // Smoothstep (3t^2 - 2t^3): pan velocity ramps up from 0
                // and back down to 0 at the destination.
                float t = (float)framesSinceSegmentStart / maxTransitionFrames;
                // Smoothstep maps t=0.5 to 0.5 but is flat at both ends, so the peak speed is 1.5
                // times the average.
                float eased = t * t * (3f - 2f * t);
                finalCropX = fromCropX + (targetCropX - fromCropX) * eased;
            }
        }
        else // Hold
        {
            finalCropX = _currentX;
        }

        finalCropX = Math.Clamp(finalCropX, 0, _sourceWidth - _cropWidth);

        // Update viewport state
        _currentX = finalCropX;
        _anchorX = finalCropX;
        // Plan-driven moves leave no momentum, so a later Update starts from rest at this
        // position.
        _velocityX = 0f;

        return (int)Math.Round(finalCropX);
    }

    /// <summary>
    /// Find the interpolated focus at a given frame within a Track segment.
    /// Linear interpolation between sample points.
    /// </summary>
    private static FocusRegion FindTrackingFocus(FocusSegment segment, int frameIndex)
    {
        var points = segment.TrackingPoints;
        if (points is null || points.Count == 0)
            return segment.Target;

        // Binary search for the interval containing this frame
        int lo = 0, hi = points.Count - 1;
        int idx = 0;

        // Finds the last point at or before the frame; a frame before the first point keeps idx 0
        // and returns that point unchanged.
        while (lo <= hi)
        {
            int mid = (lo + hi) / 2;
            if (points[mid].FrameIndex <= frameIndex)
            {
                idx = mid;
                lo = mid + 1;
            }
            else
            {
                hi = mid - 1;
            }
        }

        if (idx + 1 < points.Count && frameIndex > points[idx].FrameIndex)
        {
            int f0 = points[idx].FrameIndex;
            int f1 = points[idx + 1].FrameIndex;
            // Sample frame indices must strictly increase, otherwise f1 - f0 can be zero.
            float t = (float)(frameIndex - f0) / (f1 - f0);

            FocusRegion p0 = points[idx].Focus;
            FocusRegion p1 = points[idx + 1].Focus;

            // Confidence and snap priority are taken from the earlier sample, not interpolated.
            return new FocusRegion(
                p0.X + (p1.X - p0.X) * t,
                p0.Y + (p1.Y - p0.Y) * t,
                p0.Confidence,
                p0.HalfWidth + (p1.HalfWidth - p0.HalfWidth) * t,
                p0.SnapPriority
            );
        }

        return points[idx].Focus;
    }

    /// <summary>
    /// Check whether the segment already fits in the current viewport.
    /// With tracking points, the average containment over all points is used;
    /// otherwise the containment of the segment's target.
    /// </summary>
    private bool SegmentFitsInCurrentViewport(FocusSegment segment)
    {
        float viewLeft = _currentX;
        float viewRight = _currentX + _cropWidth;
        var points = segment.TrackingPoints;

        if (points is not null && points.Count > 0)
        {
            float totalOverlap = 0f;
            foreach (var point in segment.TrackingPoints)
            {
                totalOverlap += FocusViewportOverlap(point.Focus, viewLeft, viewRight);
            }
            totalOverlap /= segment.TrackingPoints.Count;
            // Averaging lets a few samples outside the view pass as long as the mean overlap
            // reaches 70%.
            return totalOverlap >= SegmentContainmentThreshold;
        }

        // Smooth or static: does segment.Target fit?
        float overlap = FocusViewportOverlap(segment.Target, viewLeft, viewRight);
        return overlap >= SegmentContainmentThreshold;
    }

    /// <summary>
    /// What fraction of this focus's visual extent fits within the given viewport?
    /// Handles both point focuses (HalfWidth == 0) and range focuses (HalfWidth > 0).
    /// Returns 1.0 if fully contained, 0.0 if not at all, in between for partial.
    /// </summary>
    private static float FocusViewportOverlap(FocusRegion focus, float viewLeft, float viewRight)
    {
        if (focus.HalfWidth <= 0)
        {
            // Point focus — binary: is it inside the viewport?
            return (focus.X >= viewLeft && focus.X <= viewRight) ? 1.0f : 0.0f;
        }

        // Range focus — compute overlap fraction
        float objLeft = focus.X - focus.HalfWidth;
        float objRight = focus.X + focus.HalfWidth;
        float objWidth = objRight - objLeft;

        float overlapStart = MathF.Max(objLeft, viewLeft);
        float overlapEnd = MathF.Min(objRight, viewRight);
        float overlapWidth = overlapEnd - overlapStart;

        if (overlapWidth <= 0 || objWidth <= 0)
            return 0.0f;

        return overlapWidth / objWidth;
    }

    /// <summary>
    /// Scale a focus region from detection space to source space.
    /// Detection inference may run at a scaled resolution.
    /// </summary>
    public FocusRegion ScaleFocus(FocusRegion detectionFocus, int detectionWidth, int detectionHeight)
    {
        // Width and height scale separately, so a non-uniform detection resize is handled;
        // HalfWidth follows the X scale.
        float scaleX = (float)_sourceWidth / detectionWidth;
        float scaleY = (float)_sourceHeight / detectionHeight;

        return new FocusRegion(
            detectionFocus.X * scaleX,
            detectionFocus.Y * scaleY,
            detectionFocus.Confidence,
            detectionFocus.HalfWidth * scaleX,
            detectionFocus.SnapPriority
        );
    }
}
