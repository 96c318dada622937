using Obratia.AutoFrame.Engine;

namespace Obratia.AutoFrame.Pipeline;

/// <summary>
/// Holds a raw video frame along with its pipeline analysis results.
/// </summary>
public class BufferedFrame
{
    /// <summary>
    /// Raw frame bytes are required at construction, as is the index, so every buffered frame has
    /// both before any analysis runs.
    /// </summary>
    public required byte[] FrameData;
    public required int FrameIndex;
    public SceneBoundaryResult SceneResult;
    public FocusRegion DetectionFocus;  // in detection-resolution coordinates
    public FocusRegion ScaledFocus;     // in render coordinates
    public FocusRegion ScaledFocusNoMotion; // in render coordinates, no motion centering
    public FocusRegion ScaledClearTalkerFocus; // in render coordinates
    /// <summary>
    /// Null when no motion center was computed for this frame.
    /// </summary>
    public (float X, float Y)? ScaledMotionCenter;
    public DetectionInfo DetectionInfo;
    public bool HasClearTalker;
    public int? FocusPersonTrackId;
    public List<(float Cx, float Cy, float Radius)> ScaledFaces;
}
