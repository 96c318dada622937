using System.Threading;

namespace Obratia.Glimpse.Core.Models.Video;

/// <summary>
/// A queued request to produce one video segment; the caller waits on SegmentCompleted until the
/// producer releases it.
/// </summary>
public class PendingSegmentRequest
{
    public SegmentIdentifier Identifier { get; }
    public int ExpectedFrames { get; }
    public int MaxFrame { get; }
    public bool Loop { get; }
    public IMediaWriter MediaWriter { get; }
    public CancellationToken CancellationToken { get; }
    public SemaphoreSlim SegmentCompleted { get; }

    public PendingSegmentRequest(SegmentIdentifier identifier, int expectedFrames, int maxFrame, bool loop, IMediaWriter mediaWriter, CancellationToken cancellationToken)
    {
        Identifier = identifier;
        ExpectedFrames = expectedFrames;
        MaxFrame = maxFrame;
        Loop = loop;
        MediaWriter = mediaWriter;
        CancellationToken = cancellationToken;
        // Starts at zero so a waiter blocks until the segment is signalled as done.
        SegmentCompleted = new SemaphoreSlim(0);
    }
}
