/*
 * Declares the per-media contract behind playback: media properties, HLS master and per-track
 * playlists built from a start frame and frame count, writers that push video or audio segments
 * into an IMediaWriter, subtitle VTT and clip streams, and advancing to a position.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Obratia.Glimpse.Core.Dto;
using Obratia.Glimpse.Core.Hls;
using Obratia.Glimpse.Core.Models;

namespace Obratia.Glimpse.Core;

public interface IManagerModel
{
	bool IsUnloading { get; }

	MediaProperties GetMediaProperties();
	
	/// <summary>
	/// userAgent and res default to empty strings and videoScope to None, so callers may omit them.
	/// </summary>
	MasterPlaylist GetMasterPlaylist(int startFrame, int frameCount, string userAgent = "", string res = "",
		VideoScope videoScope = VideoScope.None);

	Stream GetMaster(int startFrame, int frameCount, string userAgent = "", string res = "",
		VideoScope videoScope = VideoScope.None);

	Stream GetVideoIndex(int startFrame, int frameCount, Variant variant, double? loopDuration, bool drawAlphaChannel,
		VideoScope videoScope);

	Stream GetAudioIndex(int startFrame, int frameCount, int track, int left, int right);
	Stream GetSurroundAudioIndex(int startFrame, int frameCount, int track);
	Stream GetSubtitleIndex(int startFrame, int frameCount, SubtitlePlaylist.CaptionFormat format, int channel);

	/// <summary>
	/// Unlike GetVideoIndex, which takes a nullable loop duration, this takes a bool loop, a user
	/// name and a cancellation token.
	/// </summary>
	Task WriteVideoToPipe(int segmentId, int startFrame, int frameCount, Variant variant, string userName, bool loop,
		bool drawAlphaChannel, VideoScope videoScope, IMediaWriter mediaWriter, CancellationToken cancellationToken);

	/// <summary>
	/// Takes a Soundfield together with left and right ints, while GetSurroundAudioIndex has no
	/// left and right pair.
	/// </summary>
	Task WriteAudioToPipe(int track, int segmentId, int startFrame, int frameCount, Soundfield soundfield, int left, int right,
		IMediaWriter mediaWriter,
		CancellationToken cancellationToken);

	Stream GetSubtitleVtt(SubtitlePlaylist.CaptionFormat format, int segmentId, int startFrame, int frameCount,
		int channel, CancellationToken cancellationToken);

	Stream GetVideoClip(ClipType clipType, int startFrame, int frameCount, VideoScope videoScope, CancellationToken cancellationToken);
	Stream GetObratiaIndex(CancellationToken cancellationToken);
	Task<Discontinuity> Advance(double position);
	void ResetIdleTimer();

	IndexerWrapper GetIndexerWrapper();

	double Duration { get; }
	bool IsAudioOnly { get; }
	string GetVideoScopeGraticule(VideoScope videoScope);
}
