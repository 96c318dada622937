/*
 * Audio channel layouts; Stereo, as value zero, is the default.
 */
namespace Obratia.Glimpse.Core.Hls;

public enum Soundfield
{
	Stereo,
	Surround,
}
