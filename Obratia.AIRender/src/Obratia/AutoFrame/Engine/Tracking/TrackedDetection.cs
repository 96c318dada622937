/*
 * Immutable positional record that pairs a track id with its detection and counters.
 */
namespace Obratia.AutoFrame.Engine.Tracking;

public record TrackedDetection(int TrackId, Detection Detection, int Age, int TimeSinceUpdate);
