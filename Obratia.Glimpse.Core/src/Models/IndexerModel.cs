using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Extensions.Logging;
using Obratia.Dib;
using Obratia.Glimpse.Core.DataAccess;
using Obratia.Glimpse.Core.IndexerNotifications;
using Obratia.Glimpse.Core.Models.CompositionContainer;

namespace Obratia.Glimpse.Core.Models;

/// <summary>
/// Opens one media path (local file, remote object through the data access layer, or a
/// composition of several files), indexes it in the background and hands out properties,
/// traversers and decoders over the index. Progress goes to the notification queue under the
/// path as the caller gave it.
/// </summary>
public class IndexerModel : IDisposable
{
    private readonly ILogger _logger;
    private readonly GlimPath _path;
    private readonly IIndexerProgressNotificationQueue _progressQueue;
    private readonly ContainerStreamContextModel? _streamContextModel;
    private readonly CompositionContainerStreamContext? _compositionStreamContext;
    private readonly CContainerReader _reader;
    private readonly CIndexer _indexer;
    /// <summary>
    /// Held in a field so the delegate stays reachable while native code holds it.
    /// </summary>
    private readonly CIndexer.ProgressCallback _progressCallback;
    private readonly List<Discontinuity> _discontinuities = new();
    private readonly double _durationSeconds;
    private uint _state;

    public IndexerModel(ILogger logger, GlimPath path, IDataAccessFacade dataAccessFacade,
        IPhysicalPathResolver physicalPathResolver, IIndexerProgressNotificationQueue progressQueue)
    {
        _logger = logger;
        _path = path;
        _progressQueue = progressQueue;

        switch (path)
        {
            case PreloadablePath preloadablePath:
            {
                _streamContextModel = dataAccessFacade.GetContextStream(preloadablePath);
                using var streamContext = _streamContextModel.GetStreamContext();
                _reader = CContainerReader.Create(streamContext);
                break;
            }
            case CompositePath compositePath:
            {
                // The files are read as one composition holding the audio of each; the reader
                // opens the members by name through the composition stream context.
                _compositionStreamContext = new CompositionContainerStreamContext(dataAccessFacade, physicalPathResolver);
                using var streamContext = _compositionStreamContext.GetStreamContext();
                _reader = CContainerReader.Create(streamContext, ContainerFormat.COMP);
                var composition = CompositionExt.FromAudioFiles(compositePath.Paths.ToArray());
                _reader?.SetProperty(ContainerProperty.CompositionContainerReader.Composition,
                    Encoding.UTF8.GetString(CompositionExt.ToJsonBytes(composition))).Check();
                break;
            }
            default:
                _reader = CContainerReader.Create(path.Path);
                break;
        }

        if (_reader == null)
        {
            Dispose();
            throw new CreationException($"Cannot open {path.OriginalPath}");
        }

        ResultEx.Check(_reader.BeginIndex());
        _durationSeconds = _reader.GetDurationInMilliseconds() / 1000.0;

        _indexer = CIndexer.Create(_reader) ?? throw new CreationException($"Cannot index {path.OriginalPath}");
        _progressCallback = OnProgress;
        ResultEx.Check(_indexer.SetProgressCallback(_progressCallback, IntPtr.Zero));
        // Indexing runs in the background; readers wait on the index as they go.
        ResultEx.Check(_indexer.Begin(true));
    }

    private int OnProgress(IntPtr context, uint state, double duration)
    {
        _state = state;
        if (state == CIndexer.Discontinuity)
        {
            lock (_discontinuities)
            {
                _discontinuities.Add(new Discontinuity(duration, duration));
            }
        }

        var progress = state == CIndexer.Complete || _durationSeconds <= 0
            ? 100.0
            : Math.Min(100.0, duration * 100.0 / _durationSeconds);
        Discontinuity[] discontinuities;
        lock (_discontinuities)
        {
            discontinuities = _discontinuities.ToArray();
        }

        _progressQueue.Enqueue(new IndexerProgressInfo(_path.OriginalPath, progress, state, discontinuities));
        return ResultOK.Type;
    }

    /// <summary>
    /// True once the whole file has been indexed.
    /// </summary>
    public bool IndexingCompleted => (_state = _indexer.GetState()) == CIndexer.Complete;

    /// <summary>
    /// True when indexing failed; such a file plays without overlays.
    /// </summary>
    public bool Invalid => _indexer.GetState() == CIndexer.Failed;

    public double Duration => _indexer.GetDuration() > 0 ? _indexer.GetDuration() : _durationSeconds;

    public int VideoMediaCount => _indexer.GetVideoMediaCount();

    public int AudioMediaCount => _indexer.GetAudioMediaCount();

    public int SubtitleMediaCount => _indexer.GetSubtitleMediaCount();

    public CVideoProperties GetVideoProperties() => _indexer.GetVideoProperties(0) ?? throw new CreationException();

    public CAudioProperties GetAudioProperties(int track) => _indexer.GetAudioProperties(track) ?? throw new CreationException();

    /// <summary>
    /// The caller disposes the returned reader.
    /// </summary>
    public CContainerReader GetContainerReader() => _indexer.GetContainerReader();

    /// <summary>
    /// Waits until indexing reaches the given position (seconds), or ends.
    /// </summary>
    public Discontinuity Advance(double position)
    {
        ResultEx.Check(_indexer.Advance(position));
        return new Discontinuity(position, Duration);
    }

    /// <summary>
    /// A traverser positioned at the frame; with reference set it starts from the frame the
    /// decoder needs first (the preceding key frame).
    /// </summary>
    public CIndexerTraverser GetVideoTraverser(int frame, bool reference)
    {
        var traverser = new CIndexerTraverser(_indexer);
        ResultEx.Check(traverser.Seek(frame, CIndexerTraverser.Video | (reference ? CIndexerTraverser.VideoReference : 0)));
        return traverser;
    }

    /// <summary>
    /// A traverser positioned at the time in seconds; with precharge set it starts early enough
    /// for a decoder to settle.
    /// </summary>
    public CIndexerTraverser GetAudioTraverser(double time, bool precharge)
    {
        var traverser = new CIndexerTraverser(_indexer);
        ResultEx.Check(traverser.Seek(time, CIndexerTraverser.Audio | (precharge ? CIndexerTraverser.AudioPrecharge : 0)));
        return traverser;
    }

    /// <summary>
    /// Maps a native stream back to the data access model that serves it; null for local files.
    /// </summary>
    public ContainerStreamContextModel? GetModelOfStream(nint stream) => _streamContextModel?.GetModelOfStream(stream);

    /// <summary>
    /// A decoder for the first video track, or null when its samples are already uncompressed.
    /// </summary>
    public CVideoDecompressor? GetVideoDecompressor()
    {
        using var properties = GetVideoProperties();
        var category = VideoFormat.GetCategoricalFormat(properties.GetFormat());
        if (category == VideoFormat.YUV || category == VideoFormat.RGB)
        {
            return null;
        }

        var decompressor = CVideoDecompressorInventory.CreateInstance(FilterType.VideoDecompressor) ?? throw new CreationException();
        ResultEx.Check(decompressor.SetInputProperties(properties));
        ResultEx.Check(decompressor.Begin());
        return decompressor;
    }

    /// <summary>
    /// A decoder for the track, or null when its samples are already PCM.
    /// </summary>
    public CAudioDecompressor? GetAudioDecompressor(int track)
    {
        using var properties = GetAudioProperties(track);
        if (AudioFormat.GetCategoricalFormat(properties.GetFormat()) == AudioFormat.LPCM)
        {
            return null;
        }

        var decompressor = CAudioDecompressorInventory.CreateInstance(FilterType.AudioDecompressor) ?? throw new CreationException();
        ResultEx.Check(decompressor.SetInputProperties(properties));
        ResultEx.Check(decompressor.Begin());
        return decompressor;
    }

    /// <summary>
    /// The next decoded frame of the first video track, read through the traverser and reader (and
    /// decompressor when there is one), or null when nothing is ready yet (inputEnded false) or the source
    /// is exhausted (inputEnded true). Frames at or past maxFrame count as the end.
    /// </summary>
    public CVideoSample? ReadDecodedVideoSample(CIndexerTraverser traverser, CContainerReader reader, CVideoDecompressor? decompressor,
        int maxFrame, ref bool inputEnded)
    {
        while (true)
        {
            if (decompressor != null)
            {
                ResultEx.Check(decompressor.ReadSample(0, out var decoded));
                if (decoded != null)
                {
                    if (maxFrame > 0 && decoded.GetFrameNumber() >= maxFrame)
                    {
                        decoded.Dispose();
                        inputEnded = true;
                        return null;
                    }

                    return decoded;
                }

                if (inputEnded)
                {
                    return null;
                }
            }

            ResultEx.Check(traverser.ReadVideoSample(0, out var sample));
            if (sample != null && (sample.GetHint() & CMediaSample.Exclude) != 0)
            {
                sample.Dispose();
                continue;
            }

            if (sample == null || (decompressor == null && maxFrame > 0 && sample.GetFrameNumber() >= maxFrame))
            {
                sample?.Dispose();
                if (sample == null && !IndexingCompleted)
                {
                    throw new Exception("Read video sample ahead of index");
                }

                if (decompressor == null)
                {
                    inputEnded = true;
                    return null;
                }

                ResultEx.Check(decompressor.Drain());
                inputEnded = true;
                continue;
            }

            ResultEx.Check(reader.ReadVideoData(0, sample));
            if (decompressor == null)
            {
                return sample;
            }

            ResultEx.Check(decompressor.WriteSample(0, sample));
            sample.Dispose();
        }
    }

    public bool IsMultiTrackPcm(out CAudioProperties? properties)
    {
        using var reader = GetContainerReader();
        return IsMultiTrackPcm(reader, out properties);
    }

    /// <summary>
    /// Several PCM tracks of one rate (e.g. one mono track per channel) can also be played as one
    /// track holding all their channels; properties then describes that combined track.
    /// </summary>
    public static bool IsMultiTrackPcm(CContainerReader reader, out CAudioProperties? properties)
    {
        properties = null;
        var count = reader.GetAudioMediaCount();
        if (count < 2)
        {
            return false;
        }

        var tracks = new List<CAudioProperties>();
        try
        {
            for (var i = 0; i < count; i++)
            {
                tracks.Add(reader.GetAudioProperties(i));
            }

            if (tracks.Any(t => AudioFormat.GetCategoricalFormat(t.GetFormat()) != AudioFormat.LPCM
                                || t.GetSampleRate() != tracks[0].GetSampleRate()))
            {
                return false;
            }

            using var channelMap = CreateChannelMap(tracks);
            properties = channelMap.GetOutputProperties();
            return true;
        }
        finally
        {
            tracks.ForEach(t => t.Dispose());
        }
    }

    /// <summary>
    /// A fan-in converter that puts every channel of every track, in track order, into one output.
    /// </summary>
    public CAudioFanInConverter GetAudioChannelMap()
    {
        var tracks = Enumerable.Range(0, AudioMediaCount).Select(GetAudioProperties).ToList();
        try
        {
            return CreateChannelMap(tracks);
        }
        finally
        {
            tracks.ForEach(t => t.Dispose());
        }
    }

    private static CAudioFanInConverter CreateChannelMap(IReadOnlyList<CAudioProperties> tracks)
    {
        var channelMap = CAudioFanInConverterInventory.CreateInstance(FilterType.AudioChannelMapConverter) ?? throw new CreationException();
        using var channels = new CVariantArray(tracks.Sum(t => t.GetChannels()));
        var index = 0;
        for (var track = 0; track < tracks.Count; track++)
        {
            for (var channelIndex = 0; channelIndex < tracks[track].GetChannels(); channelIndex++)
            {
                using var channel = new CProperties();
                ResultEx.Check(channel.SetProperty(CodeBookProperty.AudioChannelMapConverter.Track, track));
                ResultEx.Check(channel.SetProperty(CodeBookProperty.AudioChannelMapConverter.ChannelIndex, channelIndex));
                ResultEx.Check(channel.SetProperty(CodeBookProperty.AudioChannelMapConverter.ChannelLabel, tracks[track].GetChannelLabel(channelIndex)));
                using var variant = new CVariant(channel);
                ResultEx.Check(channels.Set(index++, variant));
            }
        }

        ResultEx.Check(channelMap.SetProperty(CodeBookProperty.AudioChannelMapConverter.Channels, channels));
        foreach (var track in tracks)
        {
            ResultEx.Check(channelMap.AddInputMedia(track));
        }

        ResultEx.Check(channelMap.Begin());
        return channelMap;
    }

    public void Dispose()
    {
        if (_indexer != null)
        {
            _indexer.End().LogIfFailed();
            _indexer.Dispose();
        }

        if (_reader != null)
        {
            _reader.EndIndex().LogIfFailed();
            _reader.Dispose();
        }

        _streamContextModel?.Dispose();
        _compositionStreamContext?.Dispose();
    }
}
