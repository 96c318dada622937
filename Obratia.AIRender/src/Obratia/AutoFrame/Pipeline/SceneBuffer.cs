using System;
using System.Collections.Generic;

namespace Obratia.AutoFrame.Pipeline;

/// <summary>
/// Accumulates frames until a scene boundary is detected or max length is reached.
/// </summary>
public class SceneBuffer
{
    private readonly List<BufferedFrame> _frames = new();
    private readonly int _maxFrames;
    private readonly int _minFrames;

    public SceneBuffer(int maxFrames, int minFrames = 1)
    {
        _maxFrames = maxFrames;
        // Minimum length is clamped to at least 1, so a boundary can never close an empty scene.
        _minFrames = Math.Max(1, minFrames);
    }

    public int Count => _frames.Count;

    public IReadOnlyList<BufferedFrame> Frames => _frames;

    /// <summary>
    /// Add a frame to the buffer. Reports whether the scene is complete (boundary detected or max length reached).
    /// On a detected boundary the boundary frame is returned and NOT added; it starts the next scene.
    /// </summary>
    public (bool SceneComplete, BufferedFrame? CompletedScene) Add(BufferedFrame frame)
    {
        // A boundary closes the scene only once minFrames are buffered. Earlier boundary frames
        // are simply added, which merges very short scenes.
        if (frame.SceneResult.BoundaryType != BoundaryType.None && _frames.Count > 0 && _frames.Count >= _minFrames)
        {
            // Scene boundary detected — return buffered frames, next scene starts with this frame
            return (true, frame);
        }

        _frames.Add(frame);

        // Checked after adding, so a forced scene holds exactly maxFrames. A maxFrames of 0 or
        // less completes on every add.
        if (_frames.Count >= _maxFrames)
        {
            // Max scene length reached — force scene transition
            return (true, null);
        }

        return (false, null);
    }

    /// <summary>
    /// Clear the buffer for a new scene.
    /// </summary>
    public void Clear()
    {
        _frames.Clear();
    }
}
