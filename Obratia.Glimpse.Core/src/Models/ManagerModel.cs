/*
 * Serves one media path through a single IndexerModel, created lazily under _lock by GetIndexer,
 * which also fixes the frame grid (ticks per second, ticks per frame, frames per video and caption
 * segment) used by every playlist and segment calculation. Each public request calls GetIndexer
 * first, so those fields are valid before they are read, and each call restarts the idle
 * countdown. Video segment providers are cached per scope, one audio provider serves all tracks,
 * and caption models are kept per format and channel. Clips and index exports run on pool tasks
 * that write into a FileStreamModel, which is returned at once and closed when the task finishes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reactive.Disposables;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Obratia.Dib;
using Obratia.Glimpse.Core.DataAccess;
using Obratia.Glimpse.Core.Dto;
using Obratia.Glimpse.Core.Hls;
using Obratia.Glimpse.Core.IndexerNotifications;
using Obratia.Glimpse.Core.Models.Audio;
using Obratia.Glimpse.Core.Models.Video;
using Obratia.Glimpse.Core.Settings;

namespace Obratia.Glimpse.Core.Models;

/// <summary>
/// The player engine of one media path: it opens and indexes the file on first use and serves
/// its HLS playlists, proxy video and audio segments, caption segments, clips and properties.
/// Segments are timed in frames of the video track; a file without video uses a nominal 25
/// frames per second. After IdleTimeout without a request it raises OnIdle, so its host can
/// unload it.
/// </summary>
public class ManagerModel : IManagerModel, IDisposable
{
    public static readonly TimeSpan IdleTimeout = TimeSpan.FromMinutes(5);

    /// <summary>
    /// Used as the time scale with a frame duration of 1, so frame n of an audio-only file starts
    /// at n/25 s and a 6 s segment is 150 frames.
    /// </summary>
    private const int AudioOnlyFrameRate = 25;

    private readonly ILogger<ManagerModel> _logger;
    private readonly IPhysicalPathResolver _physicalPathResolver;
    private readonly EncodeSettings _encodeSettings;
    private readonly IOptionsMonitor<OverlaySettings> _overlaySettings;
    private readonly ContainerSettings _containerSettings;
    private readonly SurroundChannelMapper _surroundChannelMapper;
    private readonly IIndexerProgressNotificationQueue _indexerProgressNotificationQueue;
    private readonly IDataAccessFacade _dataAccessFacade;
    private readonly GlimPath _path;
    /// <summary>
    /// Carried unchanged into every generated URI and into File, so two managers for one path are
    /// told apart by it.
    /// </summary>
    private readonly bool _open;
    /// <summary>
    /// One-shot (AutoReset false): it fires once per countdown, and only ResetIdleTimer starts it
    /// again; Unload stops it and Dispose disposes it.
    /// </summary>
    private readonly System.Timers.Timer _idleTimer;
    /// <summary>
    /// Guards creation of _indexer together with the frame grid fields, and the lazy creation of
    /// the audio segment provider.
    /// </summary>
    private readonly object _lock = new();
    /// <summary>
    /// One provider per scope, made on the first segment request for that scope and bound to the
    /// indexer in use at that moment.
    /// </summary>
    private readonly ConcurrentDictionary<VideoScope, VideoSegmentProvider> _videoSegmentProviders = new();
    /// <summary>
    /// At most one running caption model per format and channel; the dictionary itself is the lock
    /// object.
    /// </summary>
    private readonly Dictionary<(SubtitlePlaylist.CaptionFormat Format, int Channel), MetadataSegmentModel> _metadataSegmentModels = new();
    private IndexerModel? _indexer;
    private AudioSegmentProvider? _audioSegmentProvider;
    /// <summary>
    /// Ticks per second of the video track; zero until GetIndexer has opened the file.
    /// </summary>
    private long _timeScale;
    /// <summary>
    /// Ticks per frame, so _frameDuration / _timeScale is one frame in seconds, e.g. 1001 / 30000.
    /// </summary>
    private long _frameDuration;
    private int _videoSegmentFrames;
    private int _subtitleSegmentFrames;
    /// <summary>
    /// Counts segments written across every scope; incremented with Interlocked because segment
    /// writes run concurrently.
    /// </summary>
    private int _segmentsWritten;

    public event Action<FileIdentifier>? OnIdle;
    public event Action<FileIdentifier, int>? OnStatistics;

    public Device Device { get; }

    /// <summary>
    /// The path as the caller gave it.
    /// </summary>
    public string Path => _path.OriginalPath;

    public bool IsUnloading { get; private set; }

    /// <summary>
    /// The identifier reported with OnIdle, OnStatistics and Unload, pairing the original path with
    /// the open flag.
    /// </summary>
    private FileIdentifier File => new(_path.OriginalPath, _open);

    public ManagerModel(ILogger<ManagerModel> logger, IPhysicalPathResolver physicalPathResolver, EncodeSettings encodeSettings,
        IOptionsMonitor<OverlaySettings> overlaySettings, ContainerSettings containerSettings, SurroundChannelMapper surroundChannelMapper,
        IIndexerProgressNotificationQueue indexerProgressNotificationQueue, Device device, IDataAccessFacade dataAccessFacade,
        GlimPath glimPath, bool fileOpen)
    {
        _logger = logger;
        _physicalPathResolver = physicalPathResolver;
        _encodeSettings = encodeSettings;
        _overlaySettings = overlaySettings;
        _containerSettings = containerSettings;
        _surroundChannelMapper = surroundChannelMapper;
        _indexerProgressNotificationQueue = indexerProgressNotificationQueue;
        _dataAccessFacade = dataAccessFacade;
        _path = glimPath;
        _open = fileOpen;
        Device = device;

        // Started in the constructor, so a manager that never receives a request still goes idle
        // after IdleTimeout; Elapsed is raised on a pool thread.
        _idleTimer = new System.Timers.Timer(IdleTimeout) { AutoReset = false };
        _idleTimer.Elapsed += (_, _) => OnIdle?.Invoke(File);
        _idleTimer.Start();
    }

    /// <summary>
    /// Opens and indexes the file on first use; a failure is thrown to the caller and tried again
    /// on the next request.
    /// </summary>
    private IndexerModel GetIndexer()
    {
        // Restarted before taking the lock, so a request that waits on the lock or fails to open
        // the file still counts as activity.
        ResetIdleTimer();
        lock (_lock)
        {
            if (_indexer != null)
            {
                return _indexer;
            }

            // May throw; the fields below are then left as they were and _indexer stays null, so
            // the next call tries to open again.
            var indexer = new IndexerModel(_logger, _path, _dataAccessFacade, _physicalPathResolver, _indexerProgressNotificationQueue);
            if (indexer.VideoMediaCount > 0)
            {
                using var properties = indexer.GetVideoProperties();
                _timeScale = properties.GetTimeScale();
                _frameDuration = properties.GetFrameDuration();
            }
            else
            {
                // No video track, so the grid falls back to 25 ticks per second with one tick per
                // frame.
                _timeScale = AudioOnlyFrameRate;
                _frameDuration = 1;
            }

            // E.g. a 6 s setting at 30000/1001 gives round(6 * 30000 / 1001) = round(179.82) = 180
            // frames per segment.
            _videoSegmentFrames = SegmentFrames(_encodeSettings.VideoSegmentDuration);
            _subtitleSegmentFrames = SegmentFrames(_encodeSettings.SubtitleSegmentDuration);
            // Published last, so any caller that gets the indexer from the check above also sees
            // the grid fields already set.
            _indexer = indexer;
            return indexer;
        }
    }

    /// <summary>
    /// Whole frames in a segment of the given seconds, at least one; e.g. 1 s at 30000/1001 gives 30.
    /// </summary>
    private int SegmentFrames(double seconds) => Math.Max(1, (int)Math.Round(seconds * _timeScale / _frameDuration));

    /// <summary>
    /// E.g. 10.0 s at 30000/1001 gives round(10 * 30000 / 1001) = round(299.7) = 300 frames.
    /// </summary>
    private int TotalFrames(IndexerModel indexer) => (int)Math.Round(indexer.Duration * _timeScale / _frameDuration);

    /// <summary>
    /// Frames played from startFrame: frameCount when given, else up to the end of the file.
    /// </summary>
    private int RangeFrames(IndexerModel indexer, int startFrame, int frameCount) =>
        frameCount > 0 ? frameCount : Math.Max(0, TotalFrames(indexer) - startFrame);

    /// <summary>
    /// Stop then Start begins a full IdleTimeout countdown again.
    /// </summary>
    public void ResetIdleTimer()
    {
        _idleTimer.Stop();
        _idleTimer.Start();
    }

    public double Duration => GetIndexer().Duration;

    public bool IsAudioOnly => GetIndexer().VideoMediaCount == 0;

    /// <summary>
    /// The idle countdown restarts once more when the wrapper's disposable is disposed, so work
    /// done through the wrapper counts as activity until it ends.
    /// </summary>
    public IndexerWrapper GetIndexerWrapper() => new(GetIndexer(), Disposable.Create(ResetIdleTimer));

    public MediaProperties GetMediaProperties()
    {
        // The reader stays open only while MediaProperties.Create reads from it.
        using var reader = GetIndexer().GetContainerReader();
        return MediaProperties.Create(reader, _surroundChannelMapper);
    }

    public Task<Discontinuity> Advance(double position)
    {
        // Opened on the calling thread so an open failure is thrown here; only the wait for the
        // index runs on the pool.
        var indexer = GetIndexer();
        return Task.Run(() => indexer.Advance(position));
    }

    /// <summary>
    /// Track AudioMediaCount stands for all channels of a multi-track PCM file.
    /// </summary>
    private CAudioProperties? GetAudioProperties(IndexerModel indexer, int track)
    {
        if (track >= 0 && track < indexer.AudioMediaCount)
        {
            return indexer.GetAudioProperties(track);
        }

        // Any other index, including negatives, yields null; the combined properties are new
        // objects that the caller disposes.
        return track == indexer.AudioMediaCount && indexer.IsMultiTrackPcm(out var properties) ? properties : null;
    }

    /// <summary>
    /// In time-scale ticks; e.g. 180 frames × 1001 = 180180 ticks at a time scale of 30000.
    /// </summary>
    private long VideoSegmentDuration => _videoSegmentFrames * _frameDuration;

    private AudioPlaylist? CreateAudioPlaylist(IndexerModel indexer, int track, Soundfield soundfield, int left, int right)
    {
        // Disposed when this method returns, after the playlist has been built from them.
        using var properties = GetAudioProperties(indexer, track);
        if (properties == null)
        {
            return null;
        }

        if (soundfield == Soundfield.Surround)
        {
            // Surround is offered only when the mapper accepts the track's channel layout;
            // otherwise null, which callers turn into a null stream or an exception.
            return _surroundChannelMapper.IsMappableToSurround(properties, out _)
                ? new SurroundAudioPlaylist(properties, _timeScale, _frameDuration, VideoSegmentDuration, _path.OriginalPath, track)
                : null;
        }

        // Stereo takes the left and right channel indices from the request.
        return new StereoAudioPlaylist(properties, _timeScale, _frameDuration, VideoSegmentDuration, _path.OriginalPath, track, left, right);
    }

    public MasterPlaylist GetMasterPlaylist(int startFrame, int frameCount, string userAgent = "", string res = "",
        VideoScope videoScope = VideoScope.None)
    {
        var indexer = GetIndexer();
        var master = new MasterPlaylist();
        // Encoded because it goes into the query string of every video variant URI.
        var path = WebUtility.UrlEncode(_path.OriginalPath);

        // The combined multi-track PCM rendition takes index AudioMediaCount; its properties are
        // disposed at once because only the count is needed here.
        var audioTracks = indexer.AudioMediaCount + (indexer.IsMultiTrackPcm(out var multiTrack) ? 1 : 0);
        multiTrack?.Dispose();
        string? firstAudioUri = null;
        for (var track = 0; track < audioTracks; track++)
        {
            // Not null: every index below audioTracks is either a real track or the combined one.
            using var properties = GetAudioProperties(indexer, track)!;
            var channels = properties.GetChannels();
            var language = properties.GetLanguage() != 0 ? properties.GetLanguage().UnpackIsoLanguageCode() : null;
            // The default pair is channels 0 and 1, or channel 0 on both sides for a mono track.
            var stereo = new StereoAudioPlaylist(properties, _timeScale, _frameDuration, VideoSegmentDuration, _path.OriginalPath, track, 0, channels > 1 ? 1 : 0);
            var stereoUri = stereo.GetUri(startFrame, frameCount, _open);
            // The first track's stereo URI is kept to serve as the only variant of an audio-only
            // file.
            firstAudioUri ??= stereoUri;
            // Only track 0 is default and autoselected, and the advertised channel count is capped
            // at 2.
            master.AddMedia(new Media(MediaType.Audio, stereoUri, "audio", stereo.Name)
            {
                Language = language,
                Default = track == 0,
                Autoselect = track == 0,
                Channels = Math.Min(channels, 2)
            });

            // Needs more than two channels and a mappable layout; the surround rendition is
            // advertised with 6 channels.
            if (channels > 2 && _surroundChannelMapper.IsMappableToSurround(properties, out _))
            {
                var surround = new SurroundAudioPlaylist(properties, _timeScale, _frameDuration, VideoSegmentDuration, _path.OriginalPath, track);
                master.AddMedia(new Media(MediaType.Audio, surround.GetUri(startFrame, frameCount, _open), "audio", surround.Name)
                {
                    Language = language,
                    Default = false,
                    Autoselect = false,
                    Channels = 6
                });
            }
        }

        if (indexer.VideoMediaCount == 0)
        {
            // Audio only: the first stereo rendition is the one stream.
            if (firstAudioUri != null)
            {
                // A fixed 128000 bit/s and AAC-LC codec string describe this single audio variant.
                master.AddVariantStream(new VariantStream(firstAudioUri, 1, "audio", 128_000, "mp4a.40.2") { Audio = "audio" });
            }

            return master;
        }

        using var videoProperties = indexer.GetVideoProperties();
        // True only when subtitles are enabled and the video has a caption extension; the Dispose
        // helper releases that extension and returns true so it fits inside this expression.
        var hasCaptions = _encodeSettings.Subtitle && videoProperties.GetExtension(CCaptionProperties.Type) is { } captionExtension && Dispose(captionExtension);
        if (hasCaptions)
        {
            // Only CEA-608 channel 1 is advertised, as CC1; its segment length is
            // _subtitleSegmentFrames × _frameDuration ticks.
            var subtitles = new SubtitlePlaylist(videoProperties, _subtitleSegmentFrames * _frameDuration, _path.OriginalPath, SubtitlePlaylist.CaptionFormat.CEA608, 1);
            master.AddMedia(new Media(MediaType.Subtitles, subtitles.GetUri(startFrame, frameCount, _open), "subtitles", "CC1")
            {
                Default = false,
                Autoselect = true
            });
        }

        using var displayAspectRatio = videoProperties.GetDisplayAspectRatio();
        // Any field order other than upper or lower first counts as progressive.
        var interlaced = videoProperties.GetFieldOrder() == CVideoProperties.UpperFieldFirst || videoProperties.GetFieldOrder() == CVideoProperties.LowerFieldFirst;
        // The codec string is the same for every level; audio is listed only when there is at
        // least one audio track.
        var codecs = audioTracks > 0 ? "avc1.640028,mp4a.40.2" : "avc1.640028";
        foreach (var level in GetLevels(videoProperties.GetWidth(), res, interlaced))
        {
            // Each variant URI repeats the range and the open flag; deinterlace and scope are
            // appended only when set.
            var uri = $"index.m3u8?path={path}&width={level.Width}&bitrate={level.Bitrate}&startFrame={startFrame}&frameCount={frameCount}&open={_open}";
            if (level.Deinterlace.HasValue)
            {
                uri += $"&deinterlace={level.Deinterlace}";
            }

            if (videoScope != VideoScope.None)
            {
                uri += $"&videoScope={videoScope}";
            }

            master.AddVariantStream(new VariantStream(uri, 1, level.GetDisplayName(displayAspectRatio), level.Bitrate, codecs)
            {
                Resolution = EncodeSettings.Level.GetResolutionString(displayAspectRatio, level.Width),
                Audio = audioTracks > 0 ? "audio" : null,
                Subtitles = hasCaptions ? "subtitles" : null
            });
        }

        return master;
    }

    /// <summary>
    /// Disposes and returns true so it can be called inside a boolean expression.
    /// </summary>
    private static bool Dispose(IDisposable disposable)
    {
        disposable.Dispose();
        return true;
    }

    /// <summary>
    /// The ladder: the configured levels no wider than the source (the default level when none are
    /// configured), the source width itself when ShowBestQuality is set, and deinterlaced copies of
    /// the top level for interlaced sources. A numeric res asks for that one width only.
    /// </summary>
    private IEnumerable<EncodeSettings.Level> GetLevels(int sourceWidth, string res, bool interlaced)
    {
        // E.g. res "720" yields one custom 720-wide level; an empty, zero or non-numeric res falls
        // through to the full ladder.
        if (int.TryParse(res, out var width) && width > 0)
        {
            return [_encodeSettings.GetCustomLevel(width)];
        }

        var configured = _encodeSettings.Levels.Count > 0 ? _encodeSettings.Levels : [EncodeSettings.Level.Default()];
        // E.g. configured widths 1920, 1280, 640 and a 1000-wide source give [640].
        var levels = configured.Where(l => l.Width <= sourceWidth).OrderByDescending(l => l.Width).ToList();
        // Parsed as (ShowBestQuality and no level at the source width) or an empty list, so a
        // source narrower than every configured level still gets a level of its own width.
        if (_encodeSettings.ShowBestQuality && levels.All(l => l.Width != sourceWidth) || levels.Count == 0)
        {
            levels.Insert(0, _encodeSettings.GetCustomLevel(sourceWidth));
        }

        if (interlaced && _encodeSettings.ShowDeinterlace)
        {
            // levels is never empty here, because the step above inserts a level whenever it would
            // be.
            var top = levels[0];
            // One extra level per configured deinterlacer mode, all at the top width, appended
            // after the others.
            levels.AddRange(_encodeSettings.DeinterlacerModes.Select(mode => _encodeSettings.GetCustomLevel(top.Width, mode)));
        }

        return levels;
    }

    public Stream GetMaster(int startFrame, int frameCount, string userAgent = "", string res = "",
        VideoScope videoScope = VideoScope.None)
    {
        return GetMasterPlaylist(startFrame, frameCount, userAgent, res, videoScope).ToStream();
    }

    public Stream GetVideoIndex(int startFrame, int frameCount, Variant variant, double? loopDuration, bool drawAlphaChannel,
        VideoScope videoScope)
    {
        var indexer = GetIndexer();
        var playlist = new VideoPlaylist(_timeScale, VideoSegmentDuration, _path.OriginalPath);
        // E.g. a 12.5 s loop at time scale 25 gives (long)312.5 = 312 ticks; without a loop the
        // range in frames is converted to ticks.
        var duration = loopDuration.HasValue
            ? (long)(loopDuration.Value * _timeScale)
            : RangeFrames(indexer, startFrame, frameCount) * _frameDuration;
        return playlist.GetVideoIndex(startFrame, frameCount, duration, variant, _open, loopDuration.HasValue, drawAlphaChannel, videoScope);
    }

    private long AudioDuration(IndexerModel indexer, AudioPlaylist playlist, int startFrame, int frameCount) =>
        (long)(RangeFrames(indexer, startFrame, frameCount) * _frameDuration * (double)playlist.AudioTimeScale / _timeScale);

    public Stream GetAudioIndex(int startFrame, int frameCount, int track, int left, int right)
    {
        var indexer = GetIndexer();
        var playlist = CreateAudioPlaylist(indexer, track, Soundfield.Stereo, left, right);
        // An unknown track or rendition gives a null playlist and so a null stream.
        return playlist?.GetAudioIndex(startFrame, frameCount, AudioDuration(indexer, playlist, startFrame, frameCount), _open);
    }

    public Stream GetSurroundAudioIndex(int startFrame, int frameCount, int track)
    {
        var indexer = GetIndexer();
        var playlist = CreateAudioPlaylist(indexer, track, Soundfield.Surround, 0, 0);
        return playlist?.GetAudioIndex(startFrame, frameCount, AudioDuration(indexer, playlist, startFrame, frameCount), _open);
    }

    public Stream GetSubtitleIndex(int startFrame, int frameCount, SubtitlePlaylist.CaptionFormat format, int channel)
    {
        var indexer = GetIndexer();
        // A file without video has no captions, so there is no subtitle playlist.
        if (indexer.VideoMediaCount == 0)
        {
            return null;
        }

        using var videoProperties = indexer.GetVideoProperties();
        var playlist = new SubtitlePlaylist(videoProperties, _subtitleSegmentFrames * _frameDuration, _path.OriginalPath, format, channel);
        return playlist.GetSubtitleIndex(startFrame, frameCount, RangeFrames(indexer, startFrame, frameCount) * _frameDuration, _open);
    }

    public async Task WriteVideoToPipe(int segmentId, int startFrame, int frameCount, Variant variant, string userName, bool loop,
        bool drawAlphaChannel, VideoScope videoScope, IMediaWriter mediaWriter, CancellationToken cancellationToken)
    {
        var indexer = GetIndexer();
        if (indexer.VideoMediaCount == 0)
        {
            throw new InvalidOperationException($"{_path.OriginalPath} has no video");
        }

        var rangeFrames = RangeFrames(indexer, startFrame, frameCount);
        // E.g. 150 frames per segment and segmentId 3 give offset 450.
        var offset = segmentId * _videoSegmentFrames;
        // A looping playlist runs past the range and starts over from startFrame.
        if (loop && rangeFrames > 0)
        {
            // With a 400-frame range, offset 450 wraps to 50, giving expectedFrames min(150, 400 −
            // 50) = 150.
            offset %= rangeFrames;
        }

        var requestFrame = startFrame + offset;
        var maxFrame = startFrame + rangeFrames;
        // Without looping, segment 2 of that range gets min(150, 400 − 300) = 100 frames, and
        // segment 3 gets −50 and is rejected below.
        var expectedFrames = Math.Min(_videoSegmentFrames, maxFrame - requestFrame);
        if (expectedFrames <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(segmentId), segmentId, "The segment lies past the end");
        }

        // The factory can run on several threads at once, but only one provider is stored and
        // returned to every caller.
        var provider = _videoSegmentProviders.GetOrAdd(videoScope,
            scope => new VideoSegmentProvider(_logger, _videoSegmentFrames, indexer, _encodeSettings, _overlaySettings, scope));
        var identifier = new SegmentIdentifier(requestFrame, userName, variant, Device, drawAlphaChannel);
        await provider.WriteVideoSegmentToPipe(identifier, expectedFrames, maxFrame, loop, mediaWriter, cancellationToken);
        // Counted only after the write completes; a write that throws is not counted.
        OnStatistics?.Invoke(File, Interlocked.Increment(ref _segmentsWritten));
    }

    public async Task WriteAudioToPipe(int track, int segmentId, int startFrame, int frameCount, Soundfield soundfield, int left, int right,
        IMediaWriter mediaWriter, CancellationToken cancellationToken)
    {
        var indexer = GetIndexer();
        var playlist = CreateAudioPlaylist(indexer, track, soundfield, left, right)
                       ?? throw new ArgumentOutOfRangeException(nameof(track), track, "No such audio rendition");
        // First sample of this segment and of the next, both measured from startFrame.
        var requestSample = playlist.GetAudioSampleForSegment(segmentId, startFrame);
        var endSample = playlist.GetAudioSampleForSegment(segmentId + 1, startFrame);
        // The last segment ends with the range, e.g. frame 250 at 25 fps and 48000 Hz is sample 480000.
        var rangeEndSample = (long)((startFrame + (double)RangeFrames(indexer, startFrame, frameCount)) * _frameDuration * playlist.SampleRate / _timeScale);
        // E.g. if the next segment began at sample 576000 but the range ends at 480000, this
        // segment is cut at 480000.
        var segmentSamples = (int)(Math.Min(endSample, rangeEndSample) - requestSample);
        if (segmentSamples <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(segmentId), segmentId, "The segment lies past the end");
        }

        lock (_lock)
        {
            // Created once and shared by every track and rendition; the rate is passed as ticks
            // per frame, e.g. 30000/1001.
            _audioSegmentProvider ??= new AudioSegmentProvider(_logger, indexer, _surroundChannelMapper, new Rational64(_timeScale, _frameDuration), _videoSegmentFrames);
        }

        var identifier = new AudioSegmentIdentifier(requestSample, track, soundfield, left, right);
        // The request is keyed by its first sample and rendition; the video frame where the
        // segment starts is passed alongside.
        await _audioSegmentProvider.WriteAudioSegmentToPipe(identifier, segmentId, segmentSamples, startFrame + segmentId * _videoSegmentFrames,
            mediaWriter, cancellationToken);
    }

    public Stream GetSubtitleVtt(SubtitlePlaylist.CaptionFormat format, int segmentId, int startFrame, int frameCount, int channel,
        CancellationToken cancellationToken)
    {
        var indexer = GetIndexer();
        if (indexer.VideoMediaCount == 0)
        {
            return null;
        }

        // Caption segments use their own frame count, independent of the video segment length.
        var requestFrame = startFrame + segmentId * _subtitleSegmentFrames;
        var maxFrame = startFrame + RangeFrames(indexer, startFrame, frameCount);
        var stream = new FileStreamModel(cancellationToken);
        MetadataSegmentModel? running;
        lock (_metadataSegmentModels)
        {
            _metadataSegmentModels.TryGetValue((format, channel), out running);
        }

        // A running model takes the segment right after its current one.
        if (running != null && running.Add(requestFrame, stream))
        {
            return stream;
        }

        // A new model replaces any running one for the key; the replaced model is not stopped
        // here.
        var model = new MetadataSegmentModel(cancellationToken, indexer, _subtitleSegmentFrames, format, channel);
        lock (_metadataSegmentModels)
        {
            _metadataSegmentModels[(format, channel)] = model;
        }

        // The stream is closed however the model ends, and the entry is removed only if it still
        // holds this model, so a newer replacement stays registered.
        model.Start(requestFrame, maxFrame, stream, _logger).ContinueWith(task =>
        {
            stream.Close();
            lock (_metadataSegmentModels)
            {
                if (_metadataSegmentModels.TryGetValue((format, channel), out var current) && current == model)
                {
                    _metadataSegmentModels.Remove((format, channel));
                }
            }
        });
        return stream;
    }

    public Stream GetVideoClip(ClipType clipType, int startFrame, int frameCount, VideoScope videoScope, CancellationToken cancellationToken)
    {
        var indexer = GetIndexer();
        if (indexer.VideoMediaCount == 0)
        {
            return null;
        }

        // Returned before any data is written; the token reaches both the stream and the task.
        var stream = new FileStreamModel(cancellationToken);
        // The models write into the stream as it is read, so they run beside the response.
        Task.Run(() =>
        {
            try
            {
                var decompressor = indexer.GetVideoDecompressor();
                try
                {
                    // Decoded frames are described by the decompressor's output; otherwise the
                    // source frames are already uncompressed and the track's own properties apply.
                    using var outputProperties = decompressor?.GetOutputProperties() ?? indexer.GetVideoProperties();
                    using IVideoMediaModel media = clipType switch
                    {
                        ClipType.jpeg => new HighResolutionVideoMediaModel(outputProperties, stream, videoScope),
                        ClipType.png => new HighResolutionPngVideoMediaModel(outputProperties, stream, videoScope),
                        ClipType.y4m => new UncompressedVideoMediaModel(outputProperties, stream, videoScope),
                        ClipType.thumbnail => new ThumbnailVideoMediaModel(outputProperties, stream),
                        _ => throw new ArgumentOutOfRangeException(nameof(clipType), clipType, null)
                    };
                    using var reader = indexer.GetContainerReader();
                    // When decoding, the traverser starts at the reference frame, so frames before
                    // startFrame are decoded and then skipped below.
                    using var traverser = indexer.GetVideoTraverser(startFrame, decompressor != null);
                    // At least one frame: a zero or negative frameCount yields just startFrame,
                    // e.g. for a thumbnail.
                    var maxFrame = startFrame + Math.Max(1, frameCount);
                    var inputEnded = false;
                    while (!cancellationToken.IsCancellationRequested)
                    {
                        // The loop stops at the first null sample, whether the range ended or
                        // nothing more came.
                        using var sample = indexer.ReadDecodedVideoSample(traverser, reader, decompressor, maxFrame, ref inputEnded);
                        if (sample == null)
                        {
                            break;
                        }

                        if (sample.GetFrameNumber() >= startFrame)
                        {
                            media.Write(sample);
                        }
                    }

                    // Flushes whatever the media model still holds before the stream is closed.
                    media.Drain();
                }
                finally
                {
                    // Runs even on error; the media model, reader and traverser have already been
                    // disposed by their using declarations.
                    decompressor?.End().LogIfFailed();
                    decompressor?.Dispose();
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, "An error occurred while writing a {ClipType} clip of {Path}", clipType, _path.OriginalPath);
            }
            finally
            {
                // Always closed, so the response reader sees the end even after an error or
                // cancellation.
                stream.Close();
            }
        }, cancellationToken);
        return stream;
    }

    /// <summary>
    /// The index of a completely indexed file, written by the index container writer; null while
    /// the file is still being indexed.
    /// </summary>
    public Stream GetObratiaIndex(CancellationToken cancellationToken)
    {
        var indexer = GetIndexer();
        // The traversers below must find every sample in the index, so export waits for indexing
        // to finish.
        if (!indexer.IndexingCompleted)
        {
            return null;
        }

        var stream = new FileStreamModel(cancellationToken);
        Task.Run(() =>
        {
            try
            {
                // Held in a local and kept alive at the end so the delegate stays reachable while
                // native code writes through it.
                CSwigStream.WriteCallback writeCallback = stream.NativeWrite;
                using var swigStream = new CSwigStream(writeCallback);
                using var context = new CContainerStreamContext(swigStream);
                using var writer = CContainerWriter.Create(context, ContainerFormat.Index) ?? throw new CreationException();
                using var reader = indexer.GetContainerReader();
                // Tracks are added in the reader's order, so index i in the writer matches track i
                // when samples are written.
                for (var i = 0; i < reader.GetVideoMediaCount(); i++)
                {
                    using var properties = reader.GetVideoProperties(i);
                    ResultEx.Check(writer.AddVideoMedia(properties));
                }

                for (var i = 0; i < reader.GetAudioMediaCount(); i++)
                {
                    using var properties = reader.GetAudioProperties(i);
                    ResultEx.Check(writer.AddAudioMedia(properties));
                }

                ResultEx.Check(writer.BeginIndex());
                // One traverser serves every video track; each track is read until it returns no
                // more samples.
                using (var traverser = indexer.GetVideoTraverser(0, false))
                {
                    for (var i = 0; i < reader.GetVideoMediaCount(); i++)
                    {
                        while (!cancellationToken.IsCancellationRequested)
                        {
                            ResultEx.Check(traverser.ReadVideoSample(i, out var sample));
                            if (sample == null)
                            {
                                break;
                            }

                            using (sample)
                            {
                                ResultEx.Check(writer.WriteVideoSample(i, sample));
                            }
                        }
                    }
                }

                // Audio tracks follow all video, read the same way from time zero without
                // precharge.
                using (var traverser = indexer.GetAudioTraverser(0, false))
                {
                    for (var i = 0; i < reader.GetAudioMediaCount(); i++)
                    {
                        while (!cancellationToken.IsCancellationRequested)
                        {
                            ResultEx.Check(traverser.ReadAudioSample(i, out var sample));
                            if (sample == null)
                            {
                                break;
                            }

                            using (sample)
                            {
                                ResultEx.Check(writer.WriteAudioSample(i, sample));
                            }
                        }
                    }
                }

                // Closes the index container once every track has been written.
                ResultEx.Check(writer.EndIndex());
                GC.KeepAlive(writeCallback);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "An error occurred while writing the index of {Path}", _path.OriginalPath);
            }
            finally
            {
                stream.Close();
            }
        }, cancellationToken);
        return stream;
    }

    public string GetVideoScopeGraticule(VideoScope videoScope)
    {
        var indexer = GetIndexer();
        using var properties = indexer.GetVideoProperties();
        // A scope converter is set up only to read its graticule, then ended in the finally block.
        using var scope = CVideoConverterInventory.CreateInstance(FilterType.VideoScopeConverter) ?? throw new CreationException();
        ResultEx.Check(scope.SetInputProperties(properties));
        ResultEx.Check(scope.SetProperty(CodeBookProperty.VideoScopeConverter.VideoScopeMode, (int)videoScope));
        ResultEx.Check(scope.Begin());
        try
        {
            using var graticule = scope.GetProperty(CodeBookProperty.VideoScopeConverter.ParameterizedGraticule);
            using var text = graticule?.ToString();
            // Null when the converter provides no graticule.
            return text?.GetChars();
        }
        finally
        {
            scope.End().LogIfFailed();
        }
    }

    /// <summary>
    /// Unloads on request: the host is told as on idle, then the caller's callback runs.
    /// </summary>
    public void Unload(Action<FileIdentifier> unloaded)
    {
        // Set before the host is notified, so handlers already see the flag; the timer is stopped
        // so idle is not raised a second time.
        IsUnloading = true;
        _idleTimer.Stop();
        // Both the event and the callback run synchronously on the caller's thread, in this order.
        OnIdle?.Invoke(File);
        unloaded(File);
    }

    public void Dispose()
    {
        IsUnloading = true;
        _idleTimer.Dispose();
        // Disposed under the lock, so GetIndexer cannot hand out the indexer while it is being
        // released.
        lock (_lock)
        {
            _indexer?.Dispose();
            _indexer = null;
        }
    }
}
