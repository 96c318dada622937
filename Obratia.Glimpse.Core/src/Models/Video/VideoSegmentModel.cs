using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Obratia.Dib;
using Obratia.Glimpse.Core.Hls;
using Obratia.Glimpse.Core.Settings;

namespace Obratia.Glimpse.Core.Models.Video;

/// <summary>
/// Decodes the video track from the request frame onwards and encodes it, one proxy segment per
/// request, through ProxyVideoMediaModel. After each completed segment it asks the provider for
/// the next one, so a single model serves consecutive segments without decoding again from the
/// preceding key frame.
/// </summary>
public class VideoSegmentModel
{
    private readonly ILogger _logger;
    private readonly IPendingSegmentProvider _pendingSegmentProvider;
    private readonly IndexerModel _indexer;
    private readonly int _segmentFrames;
    private readonly EncodeSettings _encodeSettings;
    private readonly IOptionsMonitor<OverlaySettings> _overlaySettings;
    private readonly string _userName;
    private readonly FileStreamModel? _mediaStream;
    private readonly Variant _variant;
    private readonly Device _device;
    private readonly bool _drawAlphaChannel;
    private readonly VideoScope _videoScope;
    private CancellationToken _cancellationToken;

    public Task? ProcessingTask { get; private set; }
    public SegmentIdentifier SegmentIdentifier { get; private set; }
    public SemaphoreSlim SegmentSemaphore { get; }

    public VideoSegmentModel(ILogger logger, IPendingSegmentProvider pendingSegmentProvider, CancellationToken cancellationToken,
        IndexerModel indexer, int segmentFrames, EncodeSettings encodeSettings, IOptionsMonitor<OverlaySettings> overlaySettings,
        string userName, FileStreamModel? mediaStream, Variant variant, Device device, bool drawAlphaChannel, VideoScope videoScope)
    {
        SegmentSemaphore = new SemaphoreSlim(0);
        _logger = logger;
        _pendingSegmentProvider = pendingSegmentProvider;
        _cancellationToken = cancellationToken;
        _indexer = indexer;
        _segmentFrames = segmentFrames;
        _encodeSettings = encodeSettings;
        _overlaySettings = overlaySettings;
        _userName = userName;
        _mediaStream = mediaStream;
        _variant = variant;
        _device = device;
        _drawAlphaChannel = drawAlphaChannel;
        _videoScope = videoScope;
        // Placeholder until Start sets the real request.
        SegmentIdentifier = new SegmentIdentifier(0, userName, variant, device, drawAlphaChannel);
    }

    /// <summary>
    /// Runs the read loop for the first request; the returned task also covers the later segments
    /// this model takes over. A null mediaWriter writes to the request's own writer.
    /// </summary>
    public Task Start(int requestFrame, int maxFrame, bool loop, IMediaWriter? mediaWriter, PendingSegmentRequest segment)
    {
        SegmentIdentifier = segment.Identifier;
        ProcessingTask = Read(requestFrame, maxFrame, mediaWriter ?? segment.MediaWriter, segment);
        return ProcessingTask;
    }

    private ProxyVideoMediaModel CreateMedia(int requestFrame, int expectedFrames, CVideoProperties outputProperties, IMediaWriter mediaWriter)
    {
        return new ProxyVideoMediaModel(requestFrame, expectedFrames, _indexer, outputProperties, _mediaStream, mediaWriter,
            _encodeSettings, _overlaySettings, _userName, _variant, _device, _drawAlphaChannel, _videoScope);
    }

    private async Task Read(int requestFrame, int maxFrame, IMediaWriter mediaWriter, PendingSegmentRequest segment)
    {
        // Yields so Start returns before any decoding runs.
        await Task.Yield();

        var decompressor = _indexer.GetVideoDecompressor();
        using var outputProperties = decompressor?.GetOutputProperties() ?? _indexer.GetVideoProperties();
        ProxyVideoMediaModel? media = null;
        var released = false;
        try
        {
            media = CreateMedia(requestFrame, segment.ExpectedFrames, outputProperties, mediaWriter);
            var segmentEnd = requestFrame + segment.ExpectedFrames;
            using var reader = _indexer.GetContainerReader();
            using var traverser = _indexer.GetVideoTraverser(requestFrame, decompressor != null);
            var inputEnded = false;

            while (!_cancellationToken.IsCancellationRequested)
            {
                var sample = _indexer.ReadDecodedVideoSample(traverser, reader, decompressor, maxFrame, ref inputEnded);
                if (sample == null)
                {
                    if (!inputEnded)
                    {
                        continue;
                    }

                    // The source ended: the last segment is padded to its length by Drain.
                    media.Drain();
                    segment.SegmentCompleted.Release();
                    released = true;
                    break;
                }

                using (sample)
                {
                    var frame = sample.GetFrameNumber();
                    // Frames before the request come from decoding from the key frame.
                    if (frame < requestFrame)
                    {
                        continue;
                    }

                    if (frame >= segmentEnd)
                    {
                        media.Drain();
                        media.Dispose();
                        media = null;
                        segment.SegmentCompleted.Release();
                        released = true;

                        SegmentIdentifier = SegmentIdentifier.WithRequestFrame(SegmentIdentifier.RequestFrame + _segmentFrames);
                        if (_cancellationToken.IsCancellationRequested)
                        {
                            break;
                        }

                        var next = await _pendingSegmentProvider.GetNextPendingSegment(SegmentIdentifier, this);
                        // Null means no follow-up request arrived in time.
                        if (next == null)
                        {
                            break;
                        }

                        segment = next;
                        released = false;
                        _cancellationToken = next.CancellationToken;
                        requestFrame = segmentEnd;
                        segmentEnd = requestFrame + next.ExpectedFrames;
                        media = CreateMedia(requestFrame, next.ExpectedFrames, outputProperties, next.MediaWriter);
                    }

                    media.Write(sample);
                }
            }
        }
        catch (Exception e)
        {
            _logger.LogError(e, "An error occured while processing video segment");
            _mediaStream?.Close();
            throw;
        }
        finally
        {
            media?.Dispose();
            if (decompressor != null)
            {
                decompressor.End().LogIfFailed();
                decompressor.Dispose();
            }

            // A segment taken over from the provider is never left waiting.
            if (!released)
            {
                segment.SegmentCompleted.Release();
            }
        }
    }
}
