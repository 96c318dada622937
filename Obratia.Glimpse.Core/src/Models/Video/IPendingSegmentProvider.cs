/*
 * Asynchronously yields the next pending video segment request for an identifier and segment
 * model.
 */
using System.Threading.Tasks;

namespace Obratia.Glimpse.Core.Models.Video;

public interface IPendingSegmentProvider
{
    Task<PendingSegmentRequest> GetNextPendingSegment(SegmentIdentifier identifier, VideoSegmentModel videoSegmentModel);
}
