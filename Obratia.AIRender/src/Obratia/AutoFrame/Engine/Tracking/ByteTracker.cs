namespace Obratia.AutoFrame.Engine.Tracking;

/// <summary>
/// Simplified ByteTrack: two-stage association (high-conf first, then low-conf on unmatched)
/// followed by IoU-based greedy matching. Keeps track IDs stable across brief occlusions.
/// </summary>
public class ByteTracker
{
    /// <summary>
    /// Detections at or above this go to the first pass and may start new tracks; lower ones can
    /// only extend existing tracks.
    /// </summary>
    private const float HighConfidenceThreshold = 0.6f;
    /// <summary>
    /// A lost track is kept for up to this many frames without a match before being dropped.
    /// </summary>
    private const int MaxTimeLost = 30;
    private const int ConfirmHits = 3;
    private const float IoUMatchThreshold = 0.3f;

    private readonly string _label;
    /// <summary>
    /// Track state moves between these three lists once per Update; a track is never in two at
    /// once.
    /// </summary>
    private readonly List<KalmanBoxTracker> _confirmedTracks = [];
    private readonly List<KalmanBoxTracker> _lostTracks = [];
    private readonly List<KalmanBoxTracker> _tentativeTracks = [];

    public ByteTracker(string label = "")
    {
        _label = label;
    }

    /// <summary>
    /// Update tracker with new detections. Returns active confirmed tracks with stable IDs.
    /// </summary>
    public List<TrackedDetection> Update(List<Detection> detections)
    {
        // 1. Predict all existing tracks
        foreach (var track in _confirmedTracks)
            track.Predict();
        foreach (var track in _lostTracks)
            track.Predict();
        foreach (var track in _tentativeTracks)
            track.Predict();

        // 2. Split detections into high and low confidence
        var highConfDetections = new List<Detection>();
        var lowConfDetections = new List<Detection>();
        foreach (var det in detections)
        {
            if (det.Confidence >= HighConfidenceThreshold)
                highConfDetections.Add(det);
            else
                lowConfDetections.Add(det);
        }

        // 3. First association: match ALL tracks against high-confidence detections
        var allTracks = new List<KalmanBoxTracker>(_confirmedTracks.Count + _lostTracks.Count);
        // Lost tracks compete with confirmed ones in the first pass, which lets an occluded object
        // keep its ID when it reappears.
        allTracks.AddRange(_confirmedTracks);
        allTracks.AddRange(_lostTracks);

        var (matched1, unmatchedTracks1, unmatchedHighConf) = GreedyIoUMatch(allTracks, highConfDetections);

        // Update matched tracks
        foreach (var (track, det) in matched1)
            track.Update(det);

        // 4. Second association: unmatched tracks vs low-confidence detections
        var (matched2, _, _) = GreedyIoUMatch(unmatchedTracks1, lowConfDetections);
        foreach (var (track, det) in matched2)
            track.Update(det);

        // 5. Match tentative tracks against remaining unmatched high-conf detections
        var (matchedTentative, _, unmatchedForNew) = GreedyIoUMatch(_tentativeTracks, unmatchedHighConf);
        foreach (var (track, det) in matchedTentative)
            track.Update(det);

        // 6. Promote tentative tracks → confirmed if hit streak >= ConfirmHits
        // 7. Remove lost tracks older than MaxTimeLost
        var newConfirmed = new List<KalmanBoxTracker>();
        var newLost = new List<KalmanBoxTracker>();
        var stillTentative = new List<KalmanBoxTracker>();

        // Process confirmed tracks: matched → confirmed, unmatched → lost
        foreach (var track in _confirmedTracks)
        {
            // Zero time since update means the track was matched this frame.
            if (track.TimeSinceUpdate == 0)
                newConfirmed.Add(track);
            else
                newLost.Add(track); // Already past tentative, goes to lost
        }

        // Process pre-existing lost tracks: matched → confirmed, still unmatched → stay lost or remove
        foreach (var track in _lostTracks)
        {
            if (track.TimeSinceUpdate == 0)
                newConfirmed.Add(track); // Re-acquired
            else if (track.TimeSinceUpdate <= MaxTimeLost)
                newLost.Add(track);
        }

        // Process tentative: matched enough times → confirmed, otherwise stay tentative or remove
        foreach (var track in _tentativeTracks)
        {
            // Tentative tracks are promoted only by hit streak; a streak below three keeps them
            // tentative until they time out.
            if (track.TimeSinceUpdate <= MaxTimeLost)
            {
                if (track.HitStreak >= ConfirmHits)
                    newConfirmed.Add(track);
                else
                    stillTentative.Add(track);
            }
        }

        // New tracks from unmatched high-conf detections
        foreach (var det in unmatchedForNew)
            stillTentative.Add(new KalmanBoxTracker(det));

        // 8. Update internal lists
        _confirmedTracks.Clear();
        _confirmedTracks.AddRange(newConfirmed);
        _lostTracks.Clear();
        _lostTracks.AddRange(newLost);
        _tentativeTracks.Clear();
        _tentativeTracks.AddRange(stillTentative);

        // 9. Return confirmed tracks with stable IDs
        var result = new List<TrackedDetection>();
        foreach (var track in _confirmedTracks)
        {
            // Only confirmed tracks are returned; tentative and lost ones stay hidden from
            // callers.
            result.Add(new TrackedDetection(
                track.TrackId,
                track.LastDetection,
                track.Age,
                track.TimeSinceUpdate));
        }

        return result;
    }

    /// <summary>
    /// Reset all state (for tests and reuse across analysis runs).
    /// </summary>
    public void Reset()
    {
        _confirmedTracks.Clear();
        _lostTracks.Clear();
        _tentativeTracks.Clear();
        // The ID counter is shared across trackers, so resetting one tracker restarts IDs for all
        // of them.
        KalmanBoxTracker.ResetIdCounter();
    }

    /// <summary>
    /// Greedy IoU matching: build cost matrix, find matches above threshold.
    /// Returns (matched pairs, unmatched tracks, unmatched detections).
    /// </summary>
    private static (List<(KalmanBoxTracker track, Detection det)> matched,
                     List<KalmanBoxTracker> unmatchedTracks,
                     List<Detection> unmatchedDetections) GreedyIoUMatch(
        List<KalmanBoxTracker> tracks, List<Detection> detections)
    {
        var matched = new List<(KalmanBoxTracker, Detection)>();
        var matchedTrackIndices = new HashSet<int>();
        var matchedDetIndices = new HashSet<int>();

        if (tracks.Count == 0 || detections.Count == 0)
        {
            var unmatchedTracksEmpty = new List<KalmanBoxTracker>(tracks);
            var unmatchedDetsEmpty = new List<Detection>(detections);
            return (matched, unmatchedTracksEmpty, unmatchedDetsEmpty);
        }

        // Build cost pairs sorted by IoU descending
        var pairs = new List<(int trackIdx, int detIdx, float iou)>();
        for (int ti = 0; ti < tracks.Count; ti++)
        {
            var predicted = tracks[ti].PredictedBbox;
            for (int di = 0; di < detections.Count; di++)
            {
                float iou = ComputeIoU(predicted, detections[di]);
                // Pairs below the threshold are never considered, so a poor overlap leaves both
                // sides unmatched.
                if (iou >= IoUMatchThreshold)
                    pairs.Add((ti, di, iou));
            }
        }

        // Sort descending by IoU for greedy matching (best matches first)
        pairs.Sort((a, b) => b.iou.CompareTo(a.iou));

        // Greedy assignment
        foreach (var (ti, di, _) in pairs)
        {
            if (matchedTrackIndices.Contains(ti) || matchedDetIndices.Contains(di))
                continue;

            matched.Add((tracks[ti], detections[di]));
            matchedTrackIndices.Add(ti);
            matchedDetIndices.Add(di);
        }

        // Collect unmatched
        var unmatchedTracks = new List<KalmanBoxTracker>();
        for (int i = 0; i < tracks.Count; i++)
        {
            if (!matchedTrackIndices.Contains(i))
                unmatchedTracks.Add(tracks[i]);
        }

        var unmatchedDetections = new List<Detection>();
        for (int i = 0; i < detections.Count; i++)
        {
            if (!matchedDetIndices.Contains(i))
                unmatchedDetections.Add(detections[i]);
        }

        return (matched, unmatchedTracks, unmatchedDetections);
    }

    private static float ComputeIoU(Detection a, Detection b)
    {
        float interX1 = MathF.Max(a.X1, b.X1);
        float interY1 = MathF.Max(a.Y1, b.Y1);
        float interX2 = MathF.Min(a.X2, b.X2);
        float interY2 = MathF.Min(a.Y2, b.Y2);

        if (interX2 <= interX1 || interY2 <= interY1)
            return 0f;

        float interArea = (interX2 - interX1) * (interY2 - interY1);
        float areaA = (a.X2 - a.X1) * (a.Y2 - a.Y1);
        float areaB = (b.X2 - b.X1) * (b.Y2 - b.Y1);
        float unionArea = areaA + areaB - interArea;

        // Zero-area boxes give zero union and are treated as not overlapping.
        return unionArea > 0 ? interArea / unionArea : 0f;
    }
}
