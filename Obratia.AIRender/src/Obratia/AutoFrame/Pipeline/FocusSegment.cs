using Obratia.AutoFrame.Engine;

namespace Obratia.AutoFrame.Pipeline
{
    /// <summary>
    /// A time segment with a fixed ROI and transition type.
    /// </summary>
    /// <param name="StartFrameIndex">Inclusive start frame (0-based).</param>
    /// <param name="EndFrameIndex">Inclusive end frame (0-based).</param>
    /// <param name="Target">ROI target for this segment.</param>
    /// <param name="Transition">How to transition INTO this segment from the previous one.</param>
    /// <param name="TrackingPoints">Optional keyframe ROI points for tracking segments.</param>
    public record FocusSegment(
        int StartFrameIndex,
        int EndFrameIndex,
        FocusRegion Target,
        FocusTransition Transition,
        IReadOnlyList<(int FrameIndex, FocusRegion Focus)>? TrackingPoints = null);
}
