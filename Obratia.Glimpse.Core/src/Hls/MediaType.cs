/*
 * Four HLS media kinds; Audio, as value zero, is the default.
 */
namespace Obratia.Glimpse.Core.Hls;

public enum MediaType
{
	Audio,
	Video,
	Subtitles,
	ClosedCaptions
}
