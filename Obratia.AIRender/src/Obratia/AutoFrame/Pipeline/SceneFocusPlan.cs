namespace Obratia.AutoFrame.Pipeline
{
    /// <summary>
    /// Ordered list of focus segments covering a scene, plus transition metadata
    /// for cross-scene blending.
    /// </summary>
    public class SceneFocusPlan
    {
        /// <summary>Ordered list of focus segments. First segment starts at frame 0 (or a continuation boundary).</summary>
        public required List<FocusSegment> Segments { get; init; }

        /// <summary>
        /// Whether this scene was preceded by a hard scene cut (FilterGraph reset needed).
        /// False if the previous scene ended in a continuous camera move.
        /// </summary>
        public required bool IsSceneCut { get; init; }

        /// <summary>
        /// Whether the first segment is a continuation of the previous scene's
        /// state (e.g., mid-edit-window). If true, the engine should blend from
        /// the last emitted ROI position rather than snapping to center.
        /// </summary>
        public required bool IsContinuation { get; init; }
    }
}
