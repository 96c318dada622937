using System.Collections.Generic;
using Obratia.AutoFrame.Engine.Tracking;

namespace Obratia.AutoFrame.Engine
{
    /// <summary>
    /// Represents detection information for a frame to avoid passing multiple lists around.
    /// </summary>
    public record DetectionInfo(
        List<Detection> Faces,
        List<bool> FaceTalkingStatus,
        List<float> FaceAccumulatedScores,
        bool HasClearTalker,
        List<Detection> Persons,
        (float X, float Y)? MotionCenter,
        List<WeightedSignal> Signals,
        FocusRegion FusedFocus,
        List<Detection>? FilteredFaces = null,
        List<float>? FaceMARValues = null,
        List<Detection>? Balls = null,
        FocusRegion ClearTalkerFocus = null,
        FocusRegion FusedFocusNoMotion = null,
        List<Detection>? LowPriorityObjects = null,
        List<Detection>? FilteredLowPriorityObjects = null,
        int? FocusPersonTrackId = null,
        List<TrackedDetection>? TrackedPersons = null,
        List<TrackedDetection>? TrackedBalls = null,
        bool UsedLandmarks = false);
}
