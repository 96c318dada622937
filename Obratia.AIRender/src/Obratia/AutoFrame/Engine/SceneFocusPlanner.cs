/*
 * Plans where a horizontal crop window should sit across one scene, given buffered frames that
 * carry scaled focus, talker, face and motion data. PlanScene builds a timeline from the frames
 * that have a focus point. If every focus X, after outliers are dropped, fits in one crop width,
 * it returns a single fixed viewport. Otherwise SegmentScene passes one list of MutableSegment
 * objects, changed in place, through these steps in order: find segments, assign transitions,
 * merge, convert steady drifts to tracking, remove brief reversals, and possibly replace the plan
 * with one that follows the talker. The only shared state is the read-only configuration set by
 * the constructor.
 */
using System.Collections.Immutable;
using Obratia.AutoFrame.Engine;
using Obratia.AutoFrame.Pipeline;

namespace Obratia.AutoFrame.Engine;

/// <summary>
/// Each PlanScene call depends only on its arguments and the configuration fields, so one instance
/// can plan many scenes. Continuity between scenes comes only through the previousSceneEndFocus
/// argument.
/// </summary>
public class SceneFocusPlanner
{
    private readonly int _sourceWidth;
    private readonly int _sourceHeight;
    private readonly int _cropWidth;
    /// <summary>
    /// A duration measured as a difference of FrameIndex values. It sets how long a change must
    /// last, the minimum segment length, the minimum stable-region span and the length of a
    /// dead-air gap. When it is zero or negative, the three Validate methods accept every change at
    /// once.
    /// </summary>
    private readonly int _minPersistenceFrames;
    /// <summary>
    /// Set to 15% of the source width, for example 288 pixels for a 1920-wide source. Nearly every
    /// "is this the same place" test in the planner uses it as the tolerance.
    /// </summary>
    private readonly float _movementThreshold;
    private readonly double _fps;
    /// <summary>
    /// Fraction of the source width above which a move is snapped rather than smoothed. For a
    /// 1920-wide source the cut-off is 768 pixels.
    /// </summary>
    private const float LargeDeltaThreshold = 0.40f;
    private const int MinMotionConfirmFrames = 3;
    /// <summary>
    /// At 30 fps this makes SuppressDirectionReversals treat any back-and-forth shorter than 30
    /// frames as jitter.
    /// </summary>
    private const float MaxReversalsPerSecond = 1.0f;
    private const float DominantTalkerMinThreshold = 0.5f;

    public SceneFocusPlanner(int sourceWidth, int sourceHeight, int cropWidth, int minPersistenceFrames, double fps = 30)
    {
        _sourceWidth = sourceWidth;
        _sourceHeight = sourceHeight;
        _cropWidth = cropWidth;
        _minPersistenceFrames = minPersistenceFrames;
        // The threshold scales with the source width, not the crop width.
        _movementThreshold = sourceWidth * 0.15f;
        // A zero or negative frame rate falls back to 30, which keeps the reversal window in
        // SuppressDirectionReversals a positive frame count.
        _fps = fps > 0 ? fps : 30;
    }

    /// <summary>
    /// One frame that has a focus point. FrameIndex is the global frame number used for segment
    /// bounds. BufferIndex is the frame's position in the sceneFrames list, so
    /// BuildFilteredTalkerPoints can reach back to that frame's faces. Where FocusNoMotionX is
    /// present, it is preferred over FocusX when segmenting.
    /// </summary>
    private record DetectionFrame(
        int FrameIndex,
        int BufferIndex,
        float FocusX,
        float FocusY,
        float Confidence,
        float HalfWidth,
        float SnapPriority,
        float? FocusNoMotionX,
        bool HasClearTalker,
        float? ClearTalkerX,
        float? ClearTalkerY,
        float? ClearTalkerHalfWidth,
        bool HasMotion,
        int? FocusPersonTrackId = null);

    /// <summary>
    /// A frame range [Start, End) with an end that excludes End. Merge, reversal and tracking steps
    /// change it in place. TrackingPoints is filled only for segments whose camera follows
    /// per-frame points.
    /// </summary>
    private class MutableSegment
    {
        public int Start;
        public int End;
        public FocusRegion Target;
        public FocusTransition Transition;
        public bool IsClearTalker;
        public List<(int frameIndex, FocusRegion position)>? TrackingPoints;

        public MutableSegment(int start, int end, FocusRegion target, bool isClearTalker = false)
        {
            Start = start;
            End = end;
            Target = target;
            IsClearTalker = isClearTalker;
        }
    }

    public SceneFocusPlan PlanScene(
        IReadOnlyList<BufferedFrame> sceneFrames,
        bool isSceneCut,
        bool isContinuation,
        FocusRegion? previousSceneEndFocus)
    {
        // Confidence is 1 and half-width and snap priority are 0. It serves as the default when
        // nothing has been detected.
        var centerRegion = new FocusRegion(_sourceWidth / 2f, _sourceHeight / 2f, 1f, 0, 0);

        // With no frames, the plan is a zero-length hold at frame 0, so callers still receive one
        // segment.
        if (sceneFrames.Count == 0)
        {
            return new SceneFocusPlan
            {
                Segments = [new FocusSegment(0, 0, centerRegion, FocusTransition.Hold)],
                IsSceneCut = isSceneCut,
                IsContinuation = isContinuation
            };
        }

        var firstFrame = sceneFrames[0].FrameIndex;
        // Segment ends exclude the end frame, so the last frame index is incremented by one.
        var lastFrameExclusive = sceneFrames[^1].FrameIndex + 1;

        var detections = ExtractDetectionTimeline(sceneFrames);

        // Frames exist but none has a focus point. The previous scene's end position, or the
        // centre, is kept for the whole range, and the plan snaps only on a hard cut.
        if (detections.Count == 0)
        {
            var holdPos = previousSceneEndFocus ?? centerRegion;
            var holdTransition = isSceneCut ? FocusTransition.Snap : FocusTransition.Hold;

            return new SceneFocusPlan
            {
                Segments = [new FocusSegment(firstFrame, lastFrameExclusive, holdPos, holdTransition)],
                IsSceneCut = isSceneCut,
                IsContinuation = isContinuation
            };
        }

        // The cheaper single-viewport plan is tried first. Segmentation runs only when the focus
        // spread is too wide for one crop.
        var singleViewport = TrySingleViewport(detections, firstFrame, lastFrameExclusive,
            isSceneCut, isContinuation, previousSceneEndFocus);
        if (singleViewport != null)
        {
            return singleViewport;
        }

        return SegmentScene(detections, sceneFrames, firstFrame, lastFrameExclusive,
            isSceneCut, isContinuation, previousSceneEndFocus);
    }

    /// <summary>
    /// Frames without ScaledFocus are skipped. BufferIndex therefore records the original list
    /// position, which can differ from the timeline position.
    /// </summary>
    private List<DetectionFrame> ExtractDetectionTimeline(IReadOnlyList<BufferedFrame> sceneFrames)
    {
        var result = new List<DetectionFrame>();
        for (int i = 0; i < sceneFrames.Count; i++)
        {
            var frame = sceneFrames[i];
            if (frame.ScaledFocus == null) continue;
            result.Add(new DetectionFrame(
                FrameIndex: frame.FrameIndex,
                BufferIndex: i,
                FocusX: frame.ScaledFocus.X,
                FocusY: frame.ScaledFocus.Y,
                Confidence: frame.ScaledFocus.Confidence,
                HalfWidth: frame.ScaledFocus.HalfWidth,
                SnapPriority: frame.ScaledFocus.SnapPriority,
                FocusNoMotionX: frame.ScaledFocusNoMotion?.X,
                HasClearTalker: frame.HasClearTalker,
                ClearTalkerX: frame.ScaledClearTalkerFocus?.X,
                ClearTalkerY: frame.ScaledClearTalkerFocus?.Y,
                ClearTalkerHalfWidth: frame.ScaledClearTalkerFocus?.HalfWidth,
                HasMotion: frame.ScaledMotionCenter.HasValue,
                FocusPersonTrackId: frame.FocusPersonTrackId));
        }

        return result;
    }

    private SceneFocusPlan? TrySingleViewport(
        List<DetectionFrame> detections,
        int firstFrame, int lastFrameExclusive,
        bool isSceneCut, bool isContinuation,
        FocusRegion? previousSceneEndFocus)
    {
        // Uses the no-motion X where it exists, so motion does not widen the spread.
        var allX = detections.Select(d => d.FocusNoMotionX ?? d.FocusX).ToList();

        // PlanScene has already ruled out an empty list, so this branch means exactly one
        // detection. Its raw FocusX is used as the target.
        if (allX.Count < 2)
        {
            var single = detections[0];
            var r = new FocusRegion(single.FocusX, single.FocusY, single.Confidence, single.HalfWidth, single.SnapPriority);
            var t = DetermineFirstTransition(isSceneCut, isContinuation, r, previousSceneEndFocus);
            return new SceneFocusPlan
            {
                Segments = [new FocusSegment(firstFrame, lastFrameExclusive, r, t)],
                IsSceneCut = isSceneCut,
                IsContinuation = isContinuation
            };
        }

        // Population variance is used, dividing by n rather than n − 1.
        var mean = allX.Average();
        var variance = allX.Sum(x => (x - mean) * (x - mean)) / allX.Count;
        var stdDev = MathF.Sqrt(variance);

        // Drops values more than two standard deviations from the mean. Example: nine values at
        // 100 and one at 1000 give a mean of 190 and a standard deviation of 270. The limit is
        // then 540, and 1000 lies 810 from the mean, so it is dropped. If nothing survives the
        // filter, all values are kept.
        var filtered = allX.Where(x => MathF.Abs(x - mean) <= 2 * stdDev).ToList();
        if (filtered.Count == 0) filtered = allX;

        var fMin = filtered.Min();
        var fMax = filtered.Max();

        // Uses the widest subject among the kept detections, matched by exact float value, so the
        // whole subject must fit and not just its centre.
        var maxHw = detections
            .Where(d => filtered.Contains(d.FocusNoMotionX ?? d.FocusX))
            .Select(d => d.HalfWidth)
            .DefaultIfEmpty(0f)
            .Max();

        // The span between the outer centres plus a full subject width must fit in the crop.
        // Example: crop 608, X from 400 to 700, half-width 50 gives 300 + 100 = 400, which fits.
        // If it does not fit, null sends the scene to segmentation.
        if ((fMax - fMin + maxHw * 2) > _cropWidth)
            return null;

        var clearTalkerXs = detections
            .Where(d => d.HasClearTalker && d.ClearTalkerX.HasValue)
            .Select(d => d.ClearTalkerX!.Value)
            .ToList();

        float targetX;

        // When more than half of all detections carry a talker X, the viewport centres on the
        // talker's median. Otherwise it centres on the median of the kept focus X values. For an
        // even count the upper middle value is used.
        if (clearTalkerXs.Count > detections.Count * 0.5f)
        {
            clearTalkerXs.Sort();
            targetX = clearTalkerXs[clearTalkerXs.Count / 2];
        }
        else
        {
            filtered.Sort();
            targetX = filtered[filtered.Count / 2];
        }

        // The detection nearest the chosen X supplies Y, confidence, half-width and snap priority.
        // X stays at the median itself.
        var closest = detections
            .OrderBy(d => MathF.Abs((d.FocusNoMotionX ?? d.FocusX) - targetX))
            .First();

        var snapped = new FocusRegion(targetX, closest.FocusY, closest.Confidence, closest.HalfWidth, closest.SnapPriority);
        var transition = DetermineFirstTransition(isSceneCut, isContinuation, snapped, previousSceneEndFocus);

        return new SceneFocusPlan
        {
            Segments = [new FocusSegment(firstFrame, lastFrameExclusive, snapped, transition)],
            IsSceneCut = isSceneCut,
            IsContinuation = isContinuation
        };
    }

    private SceneFocusPlan SegmentScene(
        List<DetectionFrame> detections,
        IReadOnlyList<BufferedFrame> sceneFrames,
        int firstFrame, int lastFrameExclusive,
        bool isSceneCut, bool isContinuation,
        FocusRegion? previousSceneEndFocus)
    {
        var segments = IdentifySegments(detections, firstFrame, lastFrameExclusive);

        AssignTransitions(segments, isSceneCut, isContinuation, previousSceneEndFocus);

        var merged = MergeAndFilter(segments);

        // Runs again because merging changes which segments are neighbours and extends their
        // ranges, so the transition to each segment must be recomputed.
        AssignTransitions(merged, isSceneCut, isContinuation, previousSceneEndFocus);

        // Must run after transitions are assigned. It writes Track and Smooth onto the segments it
        // creates, and it skips runs that are already marked Track.
        MarkGradualMotionTracking(merged, detections);

        // Runs after tracking. It skips talker segments marked Snap and may fold away single
        // segments that swing back.
        SuppressDirectionReversals(merged);

        var fallback = TryTalkerFollowingFallback(merged, detections, sceneFrames, firstFrame, lastFrameExclusive);
        if (fallback != null)
        {
            merged = fallback;
            // Replacing the plan requires new transitions. AssignTransitions would overwrite Track
            // with Snap or Smooth, so the loop below restores Track on every segment that has
            // tracking points.
            AssignTransitions(merged, isSceneCut, isContinuation, previousSceneEndFocus);
            foreach (var s in merged)
            {
                if (s.TrackingPoints is { Count: > 0 })
                    s.Transition = FocusTransition.Track;
            }
        }

        // Can happen when every segment was shorter than the persistence window, because
        // MergeAndFilter then returns an empty list. The fallback centres the crop for the whole
        // scene.
        if (merged.Count == 0)
        {
            var fallbackRegion = new FocusRegion(_sourceWidth / 2f, _sourceHeight / 2f, 1f, 0, 0);
            merged.Add(new MutableSegment(firstFrame, lastFrameExclusive, fallbackRegion));
        }

        var segmentList = merged.Select(s =>
            new FocusSegment(s.Start, s.End, s.Target, s.Transition, s.TrackingPoints)).ToList();

        return new SceneFocusPlan
        {
            Segments = segmentList,
            IsSceneCut = isSceneCut,
            IsContinuation = isContinuation
        };
    }

    /// <summary>
    /// Finds a talker position that holds most of the scene's talker detections. It requires at
    /// least 3 talker X values and more than 15% of all detections to have one. Each sorted
    /// position starts a window that covers positions within the movement threshold. The largest
    /// window wins if it holds more than half of the talker values, and its upper median is
    /// returned. Example with threshold 288 and talker X values 500, 520, 540, 1400: the window
    /// from 500 holds 3, which is more than 2, so 520 is returned.
    /// </summary>
    private float? FindDominantClearTalker(List<DetectionFrame> detections)
    {
        var talkerPositions = detections
            .Where(d => d.HasClearTalker && d.ClearTalkerX.HasValue)
            .Select(d => d.ClearTalkerX!.Value)
            .ToList();

        if (talkerPositions.Count < 3 || talkerPositions.Count <= detections.Count * 0.15f)
            return null;

        talkerPositions.Sort();

        int bestStart = 0, bestCount = 0;
        for (int i = 0; i < talkerPositions.Count; i++)
        {
            int count = 0;
            for (int j = i; j < talkerPositions.Count; j++)
            {
                if (talkerPositions[j] - talkerPositions[i] > _movementThreshold) break;
                count++;
            }
            if (count > bestCount)
            {
                bestCount = count;
                bestStart = i;
            }
        }

        if (bestCount > talkerPositions.Count * 0.5f)
        {
            int medianIdx = bestStart + bestCount / 2;
            return talkerPositions[medianIdx];
        }

        return null;
    }

    /// <summary>
    /// Walks the detections in order and cuts a new segment when the subject clearly moves. Talker
    /// frames are compared with the segment's median talker X. Plain frames are compared with its
    /// median focus X. Every cut must pass a persistence check. The first segment starts at
    /// firstFrame even if the first detection comes later. The last segment runs to
    /// lastFrameExclusive, so the segments cover the whole scene without gaps.
    /// </summary>
    private List<MutableSegment> IdentifySegments(
        List<DetectionFrame> detections,
        int firstFrame, int lastFrameExclusive)
    {
        var segments = new List<MutableSegment>();
        if (detections.Count == 0) return segments;

        var dominantTalkerX = FindDominantClearTalker(detections);

        int segStart = firstFrame;
        bool segClearTalker = detections[0].HasClearTalker;
        var segDetections = new List<DetectionFrame> { detections[0] };

        // When a dominant talker exists, the opening segment is treated as a talker segment even
        // if the first frame has no talker. This stops the scene from opening on a non-talker
        // framing.
        if (dominantTalkerX.HasValue && !segClearTalker)
        {
            segClearTalker = true;
        }

        for (int i = 1; i < detections.Count; i++)
        {
            var det = detections[i];
            var curX = det.FocusNoMotionX ?? det.FocusX;

            bool shouldTransition = false;

            if (det.HasClearTalker && det.ClearTalkerX.HasValue)
            {
                if (!segClearTalker)
                {
                    // A talker far from the dominant position cannot start a segment. This keeps
                    // brief talk from other people from pulling the crop away.
                    bool awayFromDominant = dominantTalkerX.HasValue && MathF.Abs(det.ClearTalkerX.Value - dominantTalkerX.Value) > _movementThreshold;
                    if (!awayFromDominant && ValidateClearTalkerPersistence(detections, i))
                        shouldTransition = true;
                }
                else if (segClearTalker)
                {
                    float segmentTalkerX;
                    // If the segment has no talker X yet, its reference is the dominant talker or
                    // the frame centre.
                    if (!segDetections.Any(sd => sd.HasClearTalker && sd.ClearTalkerX.HasValue))
                        segmentTalkerX = dominantTalkerX ?? (_sourceWidth / 2f);
                    else
                        segmentTalkerX = ComputeMedianX(segDetections, useClearTalker: true);

                    if (MathF.Abs(det.ClearTalkerX.Value - segmentTalkerX) > _movementThreshold)
                    {
                        bool awayFromDominant = dominantTalkerX.HasValue && MathF.Abs(det.ClearTalkerX.Value - dominantTalkerX.Value) > _movementThreshold;
                        if (!awayFromDominant && ValidateClearTalkerPersistence(detections, i))
                            shouldTransition = true;
                    }
                }
            }
            else if (segClearTalker && !det.HasClearTalker)
            {
                // Without a dominant talker, a talker segment ends only when most of the following
                // window has no talker. With a dominant talker, a talker segment never ends
                // because the talker is absent.
                if (dominantTalkerX == null && ValidateNonTalkerPersistence(detections, i))
                    shouldTransition = true;
            }

            // Position-based cuts apply only when neither the frame nor the segment is a talker.
            if (!shouldTransition && !det.HasClearTalker && !segClearTalker)
            {
                // If the frame's person track id already appears in the segment, the same person
                // is being followed and the jump is ignored.
                bool sameTrack = det.FocusPersonTrackId.HasValue &&
                    segDetections.Any(sd => sd.FocusPersonTrackId == det.FocusPersonTrackId);

                if (!sameTrack)
                {
                    float segmentFocusX = ComputeMedianX(segDetections, useClearTalker: false);
                    if (MathF.Abs(curX - segmentFocusX) > _movementThreshold)
                    {
                        if (ValidateFocusPersistence(detections, i, curX))
                            shouldTransition = true;
                    }
                }
            }

            if (shouldTransition)
            {
                // The segment ends just before this detection, because End excludes its frame, and
                // the new segment starts on it. The talker flag now comes only from this frame.
                var target = ComputeSegmentTarget(segDetections, segClearTalker);
                segments.Add(new MutableSegment(segStart, det.FrameIndex, target, segClearTalker));

                segStart = det.FrameIndex;
                segDetections = new List<DetectionFrame> { det };
                segClearTalker = det.HasClearTalker;
            }
            else
            {
                segDetections.Add(det);
            }
        }

        var lastTarget = ComputeSegmentTarget(segDetections, segClearTalker);
        segments.Add(new MutableSegment(segStart, lastFrameExclusive, lastTarget, segClearTalker));

        return segments;
    }

    /// <summary>
    /// Returns the upper-median detection by X as the segment's target. In talker mode the talker Y
    /// and half-width are used, falling back to the focus values. If no talker X exists, it
    /// recomputes in focus mode. An empty list gives the frame centre.
    /// </summary>
    private FocusRegion ComputeSegmentTarget(List<DetectionFrame> segmentDetections, bool useClearTalker)
    {
        if (segmentDetections.Count == 0)
            return new FocusRegion(_sourceWidth / 2f, _sourceHeight / 2f, 1f, 0, 0);

        float targetX, targetY, targetHalfWidth, confidence, snapPriority;

        if (useClearTalker)
        {
            var ctDetections = segmentDetections
                .Where(d => d.HasClearTalker && d.ClearTalkerX.HasValue).ToList();
            if (ctDetections.Count > 0)
            {
                var sorted = ctDetections.OrderBy(d => d.ClearTalkerX!.Value).ToList();
                var median = sorted[sorted.Count / 2];
                targetX = median.ClearTalkerX!.Value;
                targetY = median.ClearTalkerY ?? median.FocusY;
                targetHalfWidth = median.ClearTalkerHalfWidth ?? median.HalfWidth;
                confidence = median.Confidence;
                snapPriority = median.SnapPriority;
            }
            else
            {
                // Recurses exactly once, because the second call uses focus mode.
                return ComputeSegmentTarget(segmentDetections, false);
            }
        }
        else
        {
            var sorted = segmentDetections.OrderBy(d => d.FocusNoMotionX ?? d.FocusX).ToList();
            var median = sorted[sorted.Count / 2];
            targetX = median.FocusNoMotionX ?? median.FocusX;
            targetY = median.FocusY;
            targetHalfWidth = median.HalfWidth;
            confidence = median.Confidence;
            snapPriority = median.SnapPriority;
        }

        return new FocusRegion(targetX, targetY, confidence, targetHalfWidth, snapPriority);
    }

    /// <summary>
    /// Upper median. For example [100, 200, 300, 400] gives index 2, which is 300. An empty list
    /// returns the frame centre.
    /// </summary>
    private float ComputeMedianX(List<DetectionFrame> detections, bool useClearTalker)
    {
        List<float> xValues;
        if (useClearTalker)
        {
            xValues = detections.Where(d => d.HasClearTalker && d.ClearTalkerX.HasValue)
                .Select(d => d.ClearTalkerX!.Value).ToList();
        }
        else
        {
            xValues = detections.Select(d => d.FocusNoMotionX ?? d.FocusX).ToList();
        }
        if (xValues.Count == 0) return _sourceWidth / 2f;
        xValues.Sort();
        return xValues[xValues.Count / 2];
    }

    /// <summary>
    /// The first segment's transition depends on how the scene starts. Later segments snap when
    /// their target moves more than 40% of the width. They also snap when they move more than the
    /// movement threshold and land on a talker segment. Example with width 1920: a 500-pixel move
    /// between talker segments snaps, while the same move between plain segments is smoothed.
    /// Leaving a talker segment with a move of 768 pixels or less is smoothed.
    /// </summary>
    private void AssignTransitions(
        List<MutableSegment> segments,
        bool isSceneCut,
        bool isContinuation,
        FocusRegion? previousSceneEndFocus)
    {
        if (segments.Count == 0) return;

        segments[0].Transition = DetermineFirstTransition(
            isSceneCut, isContinuation, segments[0].Target, previousSceneEndFocus);

        for (int i = 1; i < segments.Count; i++)
        {
            float delta = MathF.Abs(segments[i].Target.X - segments[i - 1].Target.X);
            bool largeDelta = delta > _sourceWidth * LargeDeltaThreshold;
            bool clearTalkerTransition = segments[i].IsClearTalker && segments[i - 1].IsClearTalker
                && delta > _movementThreshold;
            bool enterClearTalker = segments[i].IsClearTalker && !segments[i - 1].IsClearTalker
                && delta > _movementThreshold;

            segments[i].Transition = (largeDelta || clearTalkerTransition || enterClearTalker)
                ? FocusTransition.Snap
                : FocusTransition.Smooth;
        }
    }

    private void MarkGradualMotionTracking(
        List<MutableSegment> segments,
        List<DetectionFrame> detections)
    {
        // ApplyTracking replaces segments and changes the list length. The iteration cap
        // guarantees the loop ends. The loop also stops when no new run is found or a run yields
        // no Track segment.
        int maxIterations = segments.Count + 10;
        for (int iteration = 0; iteration < maxIterations; iteration++)
        {
            if (segments.Count < 3) break;

            var run = FindDirectionalRun(segments);
            if (run == null) break;

            if (!ApplyTracking(segments, detections, run.Value.startIdx, run.Value.endIdx)) break;
        }
    }

    /// <summary>
    /// Looks for three consecutive targets moving in one direction, where a zero step breaks the
    /// direction. It then extends the run while later targets stay within the movement threshold of
    /// the furthest point reached. Example with threshold 288 and targets 200, 500, 800, 700, 300:
    /// moving right, the extreme is 800. The value 700 is 100 back, so it stays in the run; 300 is
    /// 500 back, so the run stops. The result is (1, 3).
    /// </summary>
    private (int startIdx, int endIdx)? FindDirectionalRun(List<MutableSegment> segments)
    {
        if (segments.Count < 3) return null;

        for (int i = 2; i < segments.Count; i++)
        {
            float d1 = segments[i - 1].Target.X - segments[i - 2].Target.X;
            float d2 = segments[i].Target.X - segments[i - 1].Target.X;

            if (d1 * d2 <= 0) continue;

            // The run starts at the middle of the first three segments. The segment before it
            // serves as context for ApplyTracking.
            int runStart = i - 1;
            bool goingRight = d2 > 0;

            float extreme = goingRight
                ? MathF.Max(segments[i - 2].Target.X, MathF.Max(segments[i - 1].Target.X, segments[i].Target.X))
                : MathF.Min(segments[i - 2].Target.X, MathF.Min(segments[i - 1].Target.X, segments[i].Target.X));

            int runEnd = i;
            for (int j = i + 1; j < segments.Count; j++)
            {
                float overshootDist = goingRight
                    ? extreme - segments[j].Target.X
                    : segments[j].Target.X - extreme;
                if (overshootDist > _movementThreshold) break;

                extreme = goingRight
                    ? MathF.Max(extreme, segments[j].Target.X)
                    : MathF.Min(extreme, segments[j].Target.X);
                runEnd = j;
            }

            // Runs that already contain a Track segment, or that directly follow one, are skipped.
            // Repeated calls therefore move on to new runs.
            bool alreadyTracking = false;
            for (int j = runStart; j <= runEnd; j++)
            {
                if (segments[j].Transition == FocusTransition.Track) { alreadyTracking = true; break; }
            }
            if (!alreadyTracking && runStart > 0 && segments[runStart - 1].Transition == FocusTransition.Track)
            {
                alreadyTracking = true;
            }

            if (!alreadyTracking)
                return (runStart, runEnd);
        }

        return null;
    }

    private bool ApplyTracking(
        List<MutableSegment> segments,
        List<DetectionFrame> detections,
        int startIdx, int endIdx)
    {
        // Points are gathered from one segment before the run to one segment after it. This gives
        // FindStableRegions context at the run's edges, while only the run's own range is
        // replaced.
        int trackStartFrame = startIdx > 0 ? segments[startIdx - 1].Start : segments[startIdx].Start;
        int trackEndFrame = endIdx + 1 < segments.Count ? segments[endIdx + 1].End : segments[endIdx].End;

        var trackingPoints = new List<(int frameIndex, FocusRegion position)>();
        foreach (var d in detections)
        {
            if (d.FrameIndex < trackStartFrame) continue;
            // The break assumes the detections are in ascending frame order.
            if (d.FrameIndex >= trackEndFrame) break;

            // Each point uses talker coordinates when the frame has a talker, and the focus
            // otherwise.
            float tx = d.HasClearTalker && d.ClearTalkerX.HasValue ? d.ClearTalkerX.Value : d.FocusX;
            float ty = d.HasClearTalker && d.ClearTalkerY.HasValue ? d.ClearTalkerY.Value : d.FocusY;
            float thw = d.HasClearTalker && d.ClearTalkerHalfWidth.HasValue ? d.ClearTalkerHalfWidth.Value : d.HalfWidth;

            trackingPoints.Add((d.FrameIndex, new FocusRegion(tx, ty, d.Confidence, thw, d.SnapPriority)));
        }

        var stableRegions = FindStableRegions(trackingPoints);

        int rangeStart = segments[startIdx].Start;
        int rangeEnd = segments[endIdx].End;
        var newSegments = BuildTrackSubSegments(trackingPoints, stableRegions, rangeStart, rangeEnd);
        segments.RemoveRange(startIdx, endIdx - startIdx + 1);
        segments.InsertRange(startIdx, newSegments);
        // Returning false tells MarkGradualMotionTracking to stop, because only fixed segments
        // were produced.
        return newSegments.Any(s => s.Transition == FocusTransition.Track);
    }

    /// <summary>
    /// Splits a point sequence into stretches where X stays within the movement threshold. A window
    /// grows until its X range exceeds the threshold. The window before that point is kept if it
    /// has at least 2 points and spans at least the persistence window in frames. A new window then
    /// starts at the point that broke the range. Example with persistence 10 and threshold 288:
    /// frames 0, 5, 10, 15 with X 100, 110, 120, 600 give (0, 2). The last point alone forms no
    /// region.
    /// </summary>
    private List<(int startIdx, int endIdx)> FindStableRegions(
        List<(int frameIndex, FocusRegion position)> points)
    {
        var stable = new List<(int, int)>();
        if (points.Count < 2) return stable;

        int winStart = 0;
        for (int i = 1; i < points.Count; i++)
        {
            float winMin = float.MaxValue, winMax = float.MinValue;
            for (int k = winStart; k <= i; k++)
            {
                winMin = MathF.Min(winMin, points[k].position.X);
                winMax = MathF.Max(winMax, points[k].position.X);
            }
            float winRange = winMax - winMin;

            if (winRange > _movementThreshold)
            {
                int span = points[i - 1].frameIndex - points[winStart].frameIndex;
                if (i - 1 > winStart && span >= _minPersistenceFrames)
                    stable.Add((winStart, i - 1));
                winStart = i;
            }
        }

        {
            // Checks the final window, which the loop never closes.
            int span = points[points.Count - 1].frameIndex - points[winStart].frameIndex;
            if (points.Count - 1 > winStart && span >= _minPersistenceFrames)
                stable.Add((winStart, points.Count - 1));
        }

        return stable;
    }

    /// <summary>
    /// Turns stable regions into Smooth segments held at their median point. The gaps between
    /// regions become Track segments that carry their points, with the gap's last point as the
    /// target. Each stable region extends to the frame of the next point, or to rangeEnd, so
    /// consecutive pieces meet.
    /// </summary>
    private List<MutableSegment> BuildTrackSubSegments(
        List<(int frameIndex, FocusRegion position)> allPoints,
        List<(int startIdx, int endIdx)> stableRegions,
        int rangeStart, int rangeEnd)
    {
        if (allPoints.Count == 0)
            return new List<MutableSegment> { new(rangeStart, rangeEnd, new FocusRegion(_sourceWidth / 2f, _sourceHeight / 2f, 1f, 0, 0)) };

        var result = new List<MutableSegment>();
        int currentStart = rangeStart;

        foreach (var (ptStart, ptEnd) in stableRegions)
        {
            int stableFrameStart = allPoints[ptStart].frameIndex;
            int stableFrameEnd = ptEnd + 1 < allPoints.Count
                ? allPoints[ptEnd + 1].frameIndex
                : rangeEnd;

            // Regions built from the context segments can lie outside the run's range. Regions
            // fully before the range are skipped, and reaching one beyond the range ends the loop.
            if (stableFrameEnd <= rangeStart) continue;
            if (stableFrameStart >= rangeEnd) break;

            stableFrameStart = Math.Max(stableFrameStart, rangeStart);
            stableFrameEnd = Math.Min(stableFrameEnd, rangeEnd);

            if (stableFrameStart > currentStart)
            {
                var trackingPts = allPoints
                    .Where(p => p.frameIndex >= currentStart && p.frameIndex < stableFrameStart).ToList();
                if (trackingPts.Count > 0)
                {
                    result.Add(new MutableSegment(currentStart, stableFrameStart, trackingPts[^1].position)
                    {
                        Transition = FocusTransition.Track,
                        TrackingPoints = trackingPts
                    });
                }
            }

            var stableRegionPts = allPoints
                .Skip(ptStart).Take(ptEnd - ptStart + 1)
                .Where(p => p.frameIndex >= stableFrameStart && p.frameIndex < stableFrameEnd).ToList();

            // If clipping left a region with no points, the median is taken over all of the
            // region's points.
            var sorted = (stableRegionPts.Count > 0
                    ? stableRegionPts
                    : allPoints.Skip(ptStart).Take(ptEnd - ptStart + 1).ToList())
                .OrderBy(p => p.position.X).ToList();
            var medianPos = sorted[sorted.Count / 2].position;

            result.Add(new MutableSegment(stableFrameStart, stableFrameEnd, medianPos)
            {
                Transition = FocusTransition.Smooth
            });

            currentStart = stableFrameEnd;
        }

        if (currentStart < rangeEnd)
        {
            var trailPts = allPoints
                .Where(p => p.frameIndex >= currentStart && p.frameIndex < rangeEnd).ToList();
            if (trailPts.Count > 0)
            {
                result.Add(new MutableSegment(currentStart, rangeEnd, trailPts[^1].position)
                {
                    Transition = FocusTransition.Track,
                    TrackingPoints = trailPts
                });
            }
            else
            {
                // LastOrDefault on a tuple yields a null position when nothing matches, so the
                // last point overall is used instead.
                var lastKnown = allPoints.LastOrDefault(p => p.frameIndex < rangeEnd).position
                    ?? allPoints[^1].position;
                result.Add(new MutableSegment(currentStart, rangeEnd, lastKnown)
                {
                    Transition = FocusTransition.Smooth
                });
            }
        }

        return result;
    }

    /// <summary>
    /// First pass: a segment shorter than the persistence window is absorbed into the previous kept
    /// segment. If none has been kept, the next segment's start is pulled back to cover it. If
    /// every segment is short, the result is empty. Second pass, for three or more segments: when a
    /// segment returns within the threshold of the one two places back, the middle segment and the
    /// current one fold into that earlier segment. Example with threshold 288 and targets 300, 900,
    /// 350: these become one segment at 300.
    /// </summary>
    private List<MutableSegment> MergeAndFilter(List<MutableSegment> segments)
    {
        if (segments.Count <= 1) return segments;

        var filtered = new List<MutableSegment>();
        for (int i = 0; i < segments.Count; i++)
        {
            if ((segments[i].End - segments[i].Start) < _minPersistenceFrames && segments.Count > 1)
            {
                if (filtered.Count > 0)
                    filtered[^1].End = segments[i].End;
                else if (i + 1 < segments.Count)
                    segments[i + 1].Start = segments[i].Start;
            }
            else
            {
                filtered.Add(segments[i]);
            }
        }

        if (filtered.Count <= 2) return filtered;

        var result = new List<MutableSegment> { filtered[0] };
        for (int i = 1; i < filtered.Count; i++)
        {
            if (result.Count >= 2)
            {
                var a = result[^2];
                var current = filtered[i];
                if (MathF.Abs(current.Target.X - a.Target.X) <= _movementThreshold)
                {
                    result[^2].End = current.End;
                    result.RemoveAt(result.Count - 1);
                    continue;
                }
            }
            result.Add(filtered[i]);
        }

        return result;
    }

    private void SuppressDirectionReversals(List<MutableSegment> segments)
    {
        if (segments.Count < 3) return;

        // The number of frames in one reversal period, for example 30 at 30 fps.
        int maxOvershootFrames = (int)(_fps / MaxReversalsPerSecond);
        bool changed = true;
        int maxPasses = segments.Count;

        for (int pass = 0; pass < maxPasses && changed; pass++)
        {
            changed = false;
            for (int i = 2; i < segments.Count; i++)
            {
                var prev = segments[i - 2];
                var mid = segments[i - 1];
                var curr = segments[i];

                // Snaps into talker segments are deliberate speaker changes and are never
                // suppressed.
                if (mid.IsClearTalker && mid.Transition == FocusTransition.Snap) continue;
                if (curr.IsClearTalker && curr.Transition == FocusTransition.Snap) continue;

                float d1 = mid.Target.X - prev.Target.X;
                float d2 = curr.Target.X - mid.Target.X;

                if (d1 * d2 >= 0) continue;

                // How long the camera would stay on prev and mid before turning back. Example at
                // 30 fps: prev starts at 100 and curr at 120, so 20 frames, which is under 30, and
                // mid is folded into prev.
                int lingerFrames = curr.Start - prev.Start;
                if (lingerFrames >= maxOvershootFrames) continue;

                prev.End = mid.End;
                segments.RemoveAt(i - 1);
                // Stays on the same index so the new neighbour triplet is checked.
                i--;
                changed = true;
            }
        }
    }

    private List<MutableSegment>? TryTalkerFollowingFallback(
        List<MutableSegment> standardPlan,
        List<DetectionFrame> detections,
        IReadOnlyList<BufferedFrame> sceneFrames,
        int firstFrame, int lastFrameExclusive)
    {
        var talkerDetections = detections.Where(d => d.HasClearTalker && d.ClearTalkerX.HasValue).ToList();
        // Needs at least 3 talker detections, making up at least 10% of all detections. Otherwise
        // the standard plan is kept.
        if (talkerDetections.Count < 3 || talkerDetections.Count < detections.Count * 0.1f)
            return null;

        bool hasCoverageFailure = EvaluateTalkerCoverage(standardPlan, talkerDetections);

        bool hasDeadAir = false;
        // Dead air is checked only when coverage passes, because either failure alone triggers the
        // fallback.
        if (!hasCoverageFailure)
            hasDeadAir = DetectDeadAir(standardPlan, detections);

        if (!hasCoverageFailure && !hasDeadAir)
            return null;

        float? dominantTalkerX = FindDominantClearTalker(detections);
        var result = BuildTalkerFollowingPlan(
            talkerDetections, detections, sceneFrames, dominantTalkerX,
            firstFrame, lastFrameExclusive);

        return result;
    }

    /// <summary>
    /// Counts talker detections whose X falls outside the crop placed at the segment target, or at
    /// the latest tracking point for Track segments. Each side of the crop is shrunk by 10% of the
    /// crop width. Example with crop 608 centred at 960: the allowed range is 716.8 to 1203.2.
    /// Detections in no segment are not counted but still count toward the total. The check fails
    /// when more than half are outside.
    /// </summary>
    private bool EvaluateTalkerCoverage(
        List<MutableSegment> segments,
        List<DetectionFrame> talkerDetections)
    {
        int outOfBounds = 0;
        float edgeMargin = _cropWidth * 0.1f;

        foreach (var d in talkerDetections)
        {
            var seg = segments.FirstOrDefault(s => d.FrameIndex >= s.Start && d.FrameIndex < s.End);
            if (seg == null) continue;

            float segX = seg.Target.X;
            if (seg.Transition == FocusTransition.Track && seg.TrackingPoints is { Count: > 0 })
            {
                // A default tuple with a null position means no tracking point has come yet, so
                // the segment target stays.
                var nearest = seg.TrackingPoints.LastOrDefault(p => p.frameIndex <= d.FrameIndex);
                if (nearest.position != null)
                    segX = nearest.position.X;
            }

            float cropLeft = segX - _cropWidth / 2f + edgeMargin;
            float cropRight = segX + _cropWidth / 2f - edgeMargin;

            if (d.ClearTalkerX!.Value < cropLeft || d.ClearTalkerX!.Value > cropRight)
                outOfBounds++;
        }

        return outOfBounds > talkerDetections.Count * 0.5f;
    }

    /// <summary>
    /// Returns true when, inside any segment, consecutive detections have FocusX outside the full
    /// crop for at least the persistence window. The window is measured from the first outside
    /// frame. An inside frame resets the gap, and each segment starts a fresh count.
    /// </summary>
    private bool DetectDeadAir(
        List<MutableSegment> segments,
        List<DetectionFrame> detections)
    {
        foreach (var seg in segments)
        {
            float vpLeft = seg.Target.X - _cropWidth / 2f;
            float vpRight = seg.Target.X + _cropWidth / 2f;

            int gapStart = -1;

            foreach (var det in detections)
            {
                if (det.FrameIndex < seg.Start || det.FrameIndex >= seg.End) continue;

                float checkLeft = vpLeft;
                float checkRight = vpRight;
                if (seg.Transition == FocusTransition.Track && seg.TrackingPoints is { Count: > 0 })
                {
                    var nearest = seg.TrackingPoints.LastOrDefault(p => p.frameIndex <= det.FrameIndex);
                    if (nearest.position != null)
                    {
                        checkLeft = nearest.position.X - _cropWidth / 2f;
                        checkRight = nearest.position.X + _cropWidth / 2f;
                    }
                }

                bool subjectOut = det.FocusX < checkLeft || det.FocusX > checkRight;

                if (subjectOut)
                {
                    if (gapStart < 0) gapStart = det.FrameIndex;
                    if (det.FrameIndex - gapStart >= _minPersistenceFrames)
                        return true;
                }
                else
                {
                    gapStart = -1;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Builds a talker-following plan in one of three shapes. If the last stable region reaches
    /// within twice the persistence window of the scene end, the plan tracks up to that region and
    /// then holds its median. If the first region starts at the first point and reaches that far,
    /// the plan holds it for the whole scene. Otherwise a single Track segment follows every point.
    /// </summary>
    private List<MutableSegment> BuildTalkerFollowingPlan(
        List<DetectionFrame> talkerDetections,
        List<DetectionFrame> allDetections,
        IReadOnlyList<BufferedFrame> sceneFrames,
        float? dominantTalkerX,
        int firstFrame, int lastFrameExclusive)
    {
        var talkerPoints = BuildFilteredTalkerPoints(talkerDetections, allDetections, sceneFrames, dominantTalkerX);

        var stableRegions = FindStableRegions(talkerPoints);
        var result = new List<MutableSegment>();

        if (talkerPoints.Count == 0)
        {
            result.Add(new MutableSegment(firstFrame, lastFrameExclusive,
                new FocusRegion(_sourceWidth / 2f, _sourceHeight / 2f, 1f, 0, 0)));
            return result;
        }

        var lastStableRegion = stableRegions.Count > 0 ? stableRegions[^1] : ((int, int)?)null;

        if (lastStableRegion.HasValue &&
            talkerPoints[lastStableRegion.Value.Item2].frameIndex >= lastFrameExclusive - _minPersistenceFrames * 2)
        {
            int trailStart = talkerPoints[lastStableRegion.Value.Item1].frameIndex;
            // If no points precede the region, no Track segment is added. The hold segment then
            // starts at trailStart, and the normalisation below pulls it back to firstFrame.
            if (trailStart > firstFrame)
            {
                var trailTargets = talkerPoints.Where(p => p.frameIndex < trailStart).ToList();
                if (trailTargets.Count > 0)
                {
                    result.Add(new MutableSegment(firstFrame, trailStart, trailTargets[^1].position)
                    {
                        Transition = FocusTransition.Track,
                        TrackingPoints = trailTargets
                    });
                }
            }

            var sortedStable = Enumerable.Range(
                lastStableRegion.Value.Item1,
                lastStableRegion.Value.Item2 - lastStableRegion.Value.Item1 + 1
            ).Select(i => talkerPoints[i]).OrderBy(p => p.position.X).ToList();
            var medianPos = sortedStable[sortedStable.Count / 2].position;

            result.Add(new MutableSegment(trailStart > firstFrame ? trailStart : firstFrame, lastFrameExclusive, medianPos)
            {
                Transition = FocusTransition.Smooth
            });
        }
        else if (stableRegions.Count > 0 && stableRegions[0].Item1 == 0 &&
                 talkerPoints[stableRegions[0].Item2].frameIndex >= lastFrameExclusive - _minPersistenceFrames * 2)
        {
            var sortedStable = Enumerable.Range(
                stableRegions[0].Item1,
                stableRegions[0].Item2 - stableRegions[0].Item1 + 1
            ).Select(i => talkerPoints[i]).OrderBy(p => p.position.X).ToList();
            var medianPos = sortedStable[sortedStable.Count / 2].position;

            result.Add(new MutableSegment(firstFrame, lastFrameExclusive, medianPos)
            {
                Transition = FocusTransition.Smooth
            });
        }
        else
        {
            result.Add(new MutableSegment(firstFrame, lastFrameExclusive, talkerPoints[^1].position)
            {
                Transition = FocusTransition.Track,
                TrackingPoints = talkerPoints
            });
        }

        // Stretches the plan to cover the whole scene and closes gaps by extending the earlier
        // segment.
        if (result.Count > 0)
        {
            if (result[0].Start > firstFrame) result[0].Start = firstFrame;
            if (result[^1].End < lastFrameExclusive) result[^1].End = lastFrameExclusive;
            for (int i = 1; i < result.Count; i++)
            {
                if (result[i].Start > result[i - 1].End)
                    result[i - 1].End = result[i].Start;
            }
        }

        return result;
    }

    /// <summary>
    /// Without a dominant talker, every talker detection becomes a point. With one, it keeps the
    /// talker frames near the dominant X, then walks all detections up to the persistence window
    /// past the last such frame. In that walk it follows the talker through faces, or after the
    /// last dominant frame through the plain focus, and stops at the first jump. Talker frames
    /// beyond that window are added only if they are away from the dominant X. No frame is added
    /// twice, and the result is sorted by frame.
    /// </summary>
    private List<(int frameIndex, FocusRegion position)> BuildFilteredTalkerPoints(
        List<DetectionFrame> talkerDetections,
        List<DetectionFrame> allDetections,
        IReadOnlyList<BufferedFrame> sceneFrames,
        float? dominantTalkerX)
    {
        if (!dominantTalkerX.HasValue)
        {
            return talkerDetections.Select(d => (
                d.FrameIndex,
                new FocusRegion(
                    d.ClearTalkerX!.Value,
                    d.ClearTalkerY ?? d.FocusY,
                    d.Confidence,
                    d.ClearTalkerHalfWidth ?? d.HalfWidth,
                    d.SnapPriority)
            )).ToList();
        }

        float domX = dominantTalkerX.Value;

        var dominantTalkerFrames = talkerDetections
            .Where(d => MathF.Abs(d.ClearTalkerX!.Value - domX) <= _movementThreshold).ToList();

        int lastDomFrame = dominantTalkerFrames.Count > 0
            ? dominantTalkerFrames[^1].FrameIndex : -1;

        int persistenceWindow = _minPersistenceFrames;
        // Frames up to the persistence window after the dominant talker's last frame may still be
        // filled by following that person.
        int gapFillEnd = lastDomFrame + persistenceWindow;
        var gapFilledFrames = new HashSet<int>(
            dominantTalkerFrames.Select(d => d.FrameIndex));

        var talkerPts = new List<(int frameIndex, FocusRegion position)>();
        foreach (var d in dominantTalkerFrames)
        {
            talkerPts.Add((d.FrameIndex, new FocusRegion(
                d.ClearTalkerX!.Value,
                d.ClearTalkerY ?? d.FocusY,
                d.Confidence,
                d.ClearTalkerHalfWidth ?? d.HalfWidth,
                d.SnapPriority)));
        }

        float followThreshold = _movementThreshold;

        float lastKnownX = dominantTalkerFrames.Count > 0 ? dominantTalkerFrames[0].ClearTalkerX!.Value : domX;
        // When no talker Y is known, 30% of the source height is assumed as the starting point for
        // face matching.
        float lastKnownY = dominantTalkerFrames.Count > 0 ? dominantTalkerFrames[0].ClearTalkerY ?? _sourceHeight * 0.3f : _sourceHeight * 0.3f;

        foreach (var d in allDetections)
        {
            if (d.FrameIndex > gapFillEnd) break;
            if (gapFilledFrames.Contains(d.FrameIndex))
            {
                // Dominant talker frames only refresh the last known position, because they are
                // already in the point list.
                var existing = dominantTalkerFrames.First(p => p.FrameIndex == d.FrameIndex);
                lastKnownX = existing.ClearTalkerX!.Value;
                lastKnownY = existing.ClearTalkerY ?? lastKnownY;
                continue;
            }

            // BufferIndex maps the detection back to its buffered frame to reach its faces.
            var sceneFrame = sceneFrames[d.BufferIndex];
            if (sceneFrame.ScaledFaces is { Count: > 0 })
            {
                var matchedFace = FindMatchingFace(sceneFrame.ScaledFaces, lastKnownX, lastKnownY, followThreshold);
                if (matchedFace.HasValue)
                {
                    var (faceX, faceY, faceHW) = matchedFace.Value;
                    talkerPts.Add((d.FrameIndex, new FocusRegion(faceX, faceY, d.Confidence, faceHW, d.SnapPriority)));
                    lastKnownX = faceX;
                    lastKnownY = faceY;
                    continue;
                }
            }

            // Before the last dominant frame, frames with no matching face are skipped. After it,
            // the plain focus is accepted while it stays close. The first jump ends the whole
            // walk.
            if (d.FrameIndex > lastDomFrame)
            {
                if (MathF.Abs(d.FocusX - lastKnownX) <= followThreshold)
                {
                    talkerPts.Add((d.FrameIndex, new FocusRegion(d.FocusX, d.FocusY, d.Confidence, d.HalfWidth, d.SnapPriority)));
                    lastKnownX = d.FocusX;
                }
                else
                {
                    break;
                }
            }
        }

        foreach (var d in talkerDetections)
        {
            if (d.FrameIndex > gapFillEnd)
            {
                if (MathF.Abs(d.ClearTalkerX!.Value - domX) > _movementThreshold)
                {
                    talkerPts.Add((d.FrameIndex, new FocusRegion(
                        d.ClearTalkerX!.Value,
                        d.ClearTalkerY ?? d.FocusY,
                        d.Confidence,
                        d.ClearTalkerHalfWidth ?? d.HalfWidth,
                        d.SnapPriority)));
                }
            }
        }

        talkerPts.Sort((a, b) => a.frameIndex.CompareTo(b.frameIndex));
        return talkerPts;
    }

    /// <summary>
    /// Finds the detected face closest to the expected position.
    /// Returns the face's actual position, or null if no face is close enough.
    /// </summary>
    private static (float x, float y, float halfWidth)? FindMatchingFace(
        List<(float X, float Y, float HalfWidth)> faces,
        float expectedX, float expectedY, float matchRadius)
    {
        float best = float.MaxValue;
        (float x, float y, float halfWidth)? result = null;

        foreach (var (fx, fy, fhw) in faces)
        {
            float dx = MathF.Abs(fx - expectedX);
            float dy = MathF.Abs(fy - expectedY);

            // A face qualifies only if its X lies within the match radius of the expected X.
            if (dx > matchRadius) continue;

            // Vertical offset counts at 30% weight. Example with expected (500, 300): face (560,
            // 300) scores 60 and face (520, 400) scores 20 + 30 = 50, so the second face wins. On
            // a tie, the earlier face is kept.
            float dist = dx + dy * 0.3f;
            if (dist < best)
            {
                best = dist;
                result = (fx, fy, fhw);
            }
        }

        return result;
    }

    /// <summary>
    /// On a scene cut the result is Snap. A continuation with a known previous focus is compared by
    /// X distance: Snap above 40% of the width, Smooth above the movement threshold, Hold
    /// otherwise. Example with width 1920: a 500-pixel move gives Smooth and a 100-pixel move gives
    /// Hold. Every other case snaps.
    /// </summary>
    private FocusTransition DetermineFirstTransition(
        bool isSceneCut, bool isContinuation,
        FocusRegion target, FocusRegion? previousSceneEndFocus)
    {
        if (isSceneCut) return FocusTransition.Snap;

        if (isContinuation && previousSceneEndFocus != null)
        {
            float delta = MathF.Abs(target.X - previousSceneEndFocus.X);
            if (delta > _sourceWidth * LargeDeltaThreshold) return FocusTransition.Snap;
            if (delta > _movementThreshold) return FocusTransition.Smooth;
            return FocusTransition.Hold;
        }

        return FocusTransition.Snap;
    }

    /// <summary>
    /// Checks the detections from startIndex, inclusive, up to the persistence window in frames. At
    /// least 67% must lie within the threshold of targetX. Example: 6 detections in the window with
    /// 4 agreeing gives 4 &lt; 4.02, so the check fails, while 5 agreeing passes. With fewer than 2
    /// detections checked, the move is accepted.
    /// </summary>
    private bool ValidateFocusPersistence(List<DetectionFrame> detections, int startIndex, float targetX)
    {
        if (_minPersistenceFrames <= 0) return true;
        int agreeing = 0;
        int checked_ = 0;
        int lastFrame = detections[startIndex].FrameIndex;
        for (int i = startIndex; i < detections.Count; i++)
        {
            if (detections[i].FrameIndex - lastFrame >= _minPersistenceFrames) break;
            checked_++;
            float detX = detections[i].FocusNoMotionX ?? detections[i].FocusX;
            if (MathF.Abs(detX - targetX) <= _movementThreshold)
                agreeing++;
        }
        if (checked_ < 2) return true;
        return agreeing >= checked_ * 0.67f;
    }

    /// <summary>
    /// Starts at the detection after startIndex, so the triggering frame is not counted. Frames
    /// with no talker, or with a talker far from targetX, count as disagreeing.
    /// </summary>
    private bool ValidateClearTalkerPersistence(List<DetectionFrame> detections, int startIndex)
    {
        if (_minPersistenceFrames <= 0) return true;
        var first = detections[startIndex];
        if (!first.HasClearTalker || !first.ClearTalkerX.HasValue) return false;

        float targetX = first.ClearTalkerX.Value;
        int agreeing = 0;
        int checked_ = 0;
        int lastFrame = first.FrameIndex;

        for (int i = startIndex + 1; i < detections.Count; i++)
        {
            if (detections[i].FrameIndex - lastFrame >= _minPersistenceFrames) break;
            checked_++;
            if (detections[i].HasClearTalker && detections[i].ClearTalkerX.HasValue &&
                MathF.Abs(detections[i].ClearTalkerX!.Value - targetX) <= _movementThreshold)
                agreeing++;
        }
        if (checked_ < 2) return true;
        return agreeing >= checked_ * 0.67f;
    }

    /// <summary>
    /// Includes the starting frame. It passes when at least 67% of the frames in the window have no
    /// talker.
    /// </summary>
    private bool ValidateNonTalkerPersistence(List<DetectionFrame> detections, int startIndex)
    {
        if (_minPersistenceFrames <= 0) return true;
        int nonClear = 0;
        int checked_ = 0;
        int lastFrame = detections[startIndex].FrameIndex;
        for (int i = startIndex; i < detections.Count; i++)
        {
            if (detections[i].FrameIndex - lastFrame >= _minPersistenceFrames) break;
            checked_++;
            if (!detections[i].HasClearTalker) nonClear++;
        }
        if (checked_ < 2) return true;
        return nonClear >= checked_ * 0.67f;
    }
}
