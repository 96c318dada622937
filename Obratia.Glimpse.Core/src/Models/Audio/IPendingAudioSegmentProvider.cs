/*
 * Asynchronously yields the next pending audio segment request for an identifier and audio segment
 * model.
 */
using System.Threading.Tasks;

namespace Obratia.Glimpse.Core.Models.Audio;

public interface IPendingAudioSegmentProvider
{
	Task<PendingAudioSegmentRequest> GetNextPendingSegment(AudioSegmentIdentifier identifier, AudioSegmentModel audioSegmentModel);
}
