/*
 * Decodes one audio track, or for multi-track PCM the merged channels of all tracks, from a
 * requested sample onward and writes it through an AudioPipeline, serving consecutive segment
 * requests until none continues. The constructor picks the input path. Start launches Read, which
 * pulls indexed samples into the decompressor or fan-in converter, trims the first output so it
 * begins exactly at the request sample, then writes samples unchanged. On each finished segment
 * Read releases the request's SegmentCompleted, advances SegmentIdentifier and asks the
 * IPendingAudioSegmentProvider for the next request, which may block on SegmentSemaphore; a null
 * answer ends the task.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obratia.Dib;
using Obratia.Glimpse.Core.Hls;
using Obratia.Glimpse.Core.Settings;

namespace Obratia.Glimpse.Core.Models.Audio
{
    public class AudioSegmentModel
    {
        private readonly ILogger _logger;
        /// <summary>
        /// Ratio of decoded to compressed sample rate, by integer division. It scales traverser
        /// timestamps so sampleNumber counts output samples, and stays 1 when there is no
        /// decompressor.
        /// </summary>
        private readonly int _sampleRateMultiplier = 1;
        private readonly IndexerModel _indexer;
        /// <summary>
        /// At most one of _decompressor and _fanIn is set. Both are null when the track needs no
        /// decoding, and its stored samples are then written directly.
        /// </summary>
        private readonly CAudioDecompressor? _decompressor;
        private readonly CAudioFanInConverter? _fanIn;

        /// <summary>
        /// Output format of whichever source is used; Read disposes it in its finally block.
        /// </summary>
        private readonly CAudioProperties _properties;

        /// <summary>
        /// Passed to the pipeline and used to cap the duration of samples that carry no data.
        /// </summary>
        private long _segmentSamples;
        private readonly FileStreamModel? _mediaStream;
        private readonly IMediaWriter _mediaWriter;
        private readonly Soundfield _soundfield;
        private readonly int _leftChannel;
        private readonly int _rightChannel;
        private readonly IReadOnlyDictionary<int, SurroundChannelMapping> _surroundChannelMapping;
        /// <summary>
        /// Staging buffer that aligns the first output to the request sample. It is set to null
        /// once that aligned sample is written, and every later sample goes straight to the
        /// pipeline.
        /// </summary>
        private CByteQueue? _queue;
        private readonly int _track;

        /// <summary>
        /// Replaced by each new request's token, so the read loop stops when the segment currently
        /// being served is cancelled.
        /// </summary>
        private CancellationToken _cancellationToken;

        private Rational64 _videoFrameRate;
        private long _videoStartFrame;
        private int _videoSegmentFrames;
        private readonly IPendingAudioSegmentProvider _pendingAudioSegmentProvider;

        public Task? ProcessingTask { get; private set; }
        public AudioSegmentIdentifier SegmentIdentifier { get; private set; }
        /// <summary>
        /// Starts at zero. The provider releases it to wake this model while it waits in
        /// GetNextPendingSegment for a request that continues its last segment.
        /// </summary>
        public SemaphoreSlim SegmentSemaphore { get; }

        public AudioSegmentModel(ILogger logger, CancellationToken cancellationToken, int track,
            IndexerModel indexer, long segmentSamples,
            FileStreamModel? mediaStream, IMediaWriter mediaWriter, Soundfield soundfield,
            int leftChannel, int rightChannel,
            IReadOnlyDictionary<int, SurroundChannelMapping> surroundChannelMapping,
            Rational64 videoFrameRate, long videoStartFrame, int videoSegmentFrames,
            IPendingAudioSegmentProvider pendingAudioSegmentProvider)
        {
            SegmentSemaphore = new SemaphoreSlim(0);
            _logger = logger;
            _cancellationToken = cancellationToken;
            _track = track;
            _indexer = indexer;
            _segmentSamples = segmentSamples;

            CAudioProperties? audioChannelMap;
            // The combined track is addressed as index AudioMediaCount, one past the last real
            // track. For multi-track PCM it is served by the fan-in converter, which merges every
            // track's channels.
            if (_indexer.IsMultiTrackPcm(out audioChannelMap) && track == indexer.AudioMediaCount)
            {
                _fanIn = _indexer.GetAudioChannelMap();
                _properties = _fanIn.GetOutputProperties();
            }
            else
            {
                // A null decompressor means the track is written as stored, so its properties come
                // straight from the indexer.
                _decompressor = _indexer.GetAudioDecompressor(track);
                if (_decompressor == null)
                {
                    _properties = _indexer.GetAudioProperties(track);
                }
                else
                {
                    _properties = _decompressor.GetOutputProperties();
                    using (CAudioProperties inputProperties = _decompressor.GetInputProperties())
                    {
                        // Integer division: a 24000 Hz source decoded to 48000 Hz gives 2; a ratio
                        // such as 1.5 becomes 1.
                        _sampleRateMultiplier = _properties.GetSampleRate() / inputProperties.GetSampleRate();
                    }
                }
            }

            // The map returned through the out parameter is not used beyond the check above.
            audioChannelMap?.Dispose();

            _mediaStream = mediaStream;
            _mediaWriter = mediaWriter;
            _soundfield = soundfield;
            _leftChannel = leftChannel;
            _rightChannel = rightChannel;
            _surroundChannelMapping = surroundChannelMapping;

            _queue = new CByteQueue();

            _videoFrameRate = videoFrameRate;
            _videoStartFrame = videoStartFrame;
            _videoSegmentFrames = videoSegmentFrames;
            _pendingAudioSegmentProvider = pendingAudioSegmentProvider;

            // Start overwrites this identifier with the request's own before any reading happens.
            SegmentIdentifier = new AudioSegmentIdentifier(0, track, soundfield, leftChannel, rightChannel);
        }

        /// <summary>
        /// The request identity is recorded first, because Read advances SegmentIdentifier from it
        /// to name each following segment.
        /// </summary>
        public Task Start(PendingAudioSegmentRequest segment)
        {
            SegmentIdentifier = segment.Identifier;
            ProcessingTask = Read(segment);
            return ProcessingTask;
        }

        /// <summary>
        /// Retargets the pipeline to the next request's writer and timing, with a fresh
        /// AudioContext built from that request's start frame and sample. The decoder is not
        /// reseeked, since the provider hands over only the request whose identifier continues the
        /// previous segment.
        /// </summary>
        private void SetupNextSegment(AudioPipeline media, PendingAudioSegmentRequest segmentRequest, ref long nextSegmentSample)
        {
            var audioContext = new AudioContext(_properties, _videoFrameRate, segmentRequest.StartFrame, segmentRequest.Identifier.RequestSample, _videoSegmentFrames);
            nextSegmentSample = segmentRequest.Identifier.RequestSample + segmentRequest.SegmentSamples;
            media.SetMediaWriter(segmentRequest.MediaWriter, segmentRequest.Identifier.RequestSample, segmentRequest.SegmentSamples, audioContext);
        }

        private async Task Read(PendingAudioSegmentRequest segmentRequest)
        {
            // Yields so that Start returns its task before any decoding runs on the caller's
            // thread; the provider calls Start while holding its lock.
            await Task.Yield();

            long requestSample = segmentRequest.Identifier.RequestSample;
            // Requests that start after sample 3072 pass 3 as the pipeline's drain-writer
            // duration; earlier ones pass 0.
            int drainWriterDuration = requestSample > 3072 ? 3 : 0;
            // Keyed by channel count. A missing key leaves surroundMapping null, which matters
            // only when surround labels need remapping.
            _surroundChannelMapping.TryGetValue(_properties.GetChannels(), out var surroundMapping);

            // Stereo always extracts the chosen left and right channels. Surround needs a
            // converter only when the source lacks proper surround labels, and then requires a
            // mapping for its channel count, or the task fails before reading.
            CAudioFanInConverter? channelMapConverter = _soundfield switch
            {
                Soundfield.Stereo => FilterFactory.GetAudioChannelMapConverter(_properties, _leftChannel, _rightChannel),
                Soundfield.Surround => !SurroundChannelMapper.HasProperSurroundChannelLabelling(_properties, out _) ? FilterFactory.GetAudioChannelMapConverter(_properties, surroundMapping ?? throw new Exception("No valid channel mapping found")) : null,
                _ => throw new ArgumentOutOfRangeException(nameof(_soundfield))
            };

            try
            {
                long startSample = requestSample;
                var audioContext = new AudioContext(_properties, _videoFrameRate, _videoStartFrame, startSample, _videoSegmentFrames);
                // The traverser is positioned at the request time in seconds, which is the sample
                // divided by the timescale: 96000 / 48000 gives 2.0 s.
                using (var media = new AudioPipeline(_logger, _track, startSample, _properties, _mediaStream, _mediaWriter, drainWriterDuration, _segmentSamples, channelMapConverter, audioContext))
                using (CIndexerTraverser? traverser = _indexer.GetAudioTraverser((double)requestSample / _properties.GetTimeScale(), _decompressor != null))
                {
                    // Set once input runs out. The next iteration that finds no decoded sample
                    // then drains the writer and ends the loop.
                    bool drain = false;
                    long nextSegmentSample = requestSample + _segmentSamples;
                    // Position, in output samples, of the sample being handled. It stays
                    // long.MinValue until the first non-excluded input sample supplies its time.
                    long sampleNumber = long.MinValue;
                    // Without a decompressor, each input sample read in the else branch is handed
                    // through this slot and written on the next iteration.
                    CAudioSample? uncompressedSample = null;
                    while (!_cancellationToken.IsCancellationRequested)
                    {
                        CAudioSample? sample;
                        // With a decompressor, decoded output is drained before more input is fed,
                        // so the else branch reads input only when the decoder has nothing ready.
                        if (_decompressor != null)
                            ResultEx.Check(_decompressor.ReadSample(out sample));
                        else
                        {
                            sample = uncompressedSample;
                            uncompressedSample = null;
                        }

                        if (sample != null)
                        {
                            long duration = sample.GetDuration();
                            bool excluded = (sample.GetHint() & CMediaSample.Exclude) == CMediaSample.Exclude;
                            // Excluded samples are dropped without advancing sampleNumber.
                            if (excluded)
                            {
                                sample.Dispose();
                                continue;
                            }

                            // Alignment phase: input data is accumulated until a sample reaches
                            // the request sample, and then cut so that output begins exactly
                            // there.
                            if (_queue != null)
                            {
                                if (sampleNumber <= requestSample)//skip too-late samples
                                    using (CLockedDataReference lockedDataReference = sample.GetLockedDataReference())
                                    {
                                        IntPtr dataPointer = lockedDataReference.GetData();
                                        if (dataPointer == IntPtr.Zero)
                                        {
                                            sample.Dispose();
                                            continue;
                                        }

                                        _queue.Enqueue(dataPointer, lockedDataReference.GetLength());
                                    }

                                // Frames of this sample that lie at or after the request sample.
                                // For example, sampleNumber 1000, duration 1024 and requestSample
                                // 1500 give 524. Zero or less means the sample ends before the
                                // request, so its data stays queued and nothing is written.
                                int remainingSize = (int)(sampleNumber + sample.GetDuration() - requestSample);
                                if (remainingSize > 0)
                                {
                                    int bytesPerFrame = _properties.GetBytesPerFrame();
                                    // Drops leading frames until exactly remainingSize frames are
                                    // left. Example: with 4-byte frames, 4096 queued bytes (1024
                                    // frames) and remainingSize 524, it deletes 500 frames, which
                                    // is 2000 bytes.
                                    int sizeToDelete = (_queue.GetLength() / bytesPerFrame - remainingSize) * bytesPerFrame;
                                    if (sizeToDelete > 0)
                                        using (_queue.Dequeue(sizeToDelete))
                                        {
                                        }

                                    using (CByteArray queuedData = _queue.Dequeue())
                                    using (var bufferDataReference = new CBufferDataReference(queuedData))
                                    {
                                        // The merged buffer becomes the sample's data. The
                                        // duration matches the frames kept, and the trim is
                                        // cleared because the cut has already been made.
                                        ResultEx.Check(sample.SetDuration(remainingSize));
                                        ResultEx.Check(sample.SetTrim(0, 0));
                                        ResultEx.Check(sample.SetDataReference(bufferDataReference));

                                        // A true result marks the current segment as complete.
                                        if (media.Write(sample))
                                        {
                                            segmentRequest.SegmentCompleted.Release();
                                            // The advanced identifier names the segment that
                                            // continues this one; the provider matches pending
                                            // requests against it.
                                            SegmentIdentifier = SegmentIdentifier.WithRequestSample(SegmentIdentifier.RequestSample + segmentRequest.SegmentSamples);

                                            if (_cancellationToken.IsCancellationRequested)
                                                break;

                                            // This may wait on SegmentSemaphore inside the
                                            // provider. Null means no continuing request arrived,
                                            // so the model ends and its finally block releases the
                                            // decoder.
                                            segmentRequest = await _pendingAudioSegmentProvider.GetNextPendingSegment(SegmentIdentifier, this);
                                            if (segmentRequest == null)
                                            {
                                                sample.Dispose();
                                                return;
                                            }

                                            SetupNextSegment(media, segmentRequest, ref nextSegmentSample);
                                            _cancellationToken = segmentRequest.CancellationToken;
                                        }

                                        sample.Dispose();
                                        sampleNumber += duration;

                                        // Alignment happens once. The continue skips the shared
                                        // sampleNumber advance below, which has already been
                                        // applied here.
                                        _queue.Dispose();
                                        _queue = null;
                                        continue;
                                    }
                                }
                            }

                            // Steady state: samples are written as produced, with the same segment
                            // hand-off as in the alignment branch.
                            if (_queue == null)
                                if (media.Write(sample))
                                {
                                    segmentRequest.SegmentCompleted.Release();
                                    SegmentIdentifier = SegmentIdentifier.WithRequestSample(SegmentIdentifier.RequestSample + segmentRequest.SegmentSamples);

                                    if (_cancellationToken.IsCancellationRequested)
                                        break;

                                    segmentRequest = await _pendingAudioSegmentProvider.GetNextPendingSegment(SegmentIdentifier, this);
                                    if (segmentRequest == null)
                                    {
                                        sample.Dispose();
                                        return;
                                    }

                                    SetupNextSegment(media, segmentRequest, ref nextSegmentSample);
                                    _cancellationToken = segmentRequest.CancellationToken;
                                }

                            sampleNumber += duration;
                            sample.Dispose();
                        }
                        else
                        {
                            // The decoder has nothing left after input ran out, so the pipeline is
                            // flushed and the current request completes.
                            if (drain)
                            {
                                media.DrainWriter();
                                segmentRequest.SegmentCompleted.Release();
                                break;
                            }

                            if (_fanIn == null)
                            {
                                // Each traverser read yields the next indexed sample of this
                                // track. A null before indexing completes means reading overtook
                                // the indexer, and it is raised as an error instead of being
                                // treated as end of stream.
                                if (traverser != null)
                                    ResultEx.Check(traverser.ReadAudioSample(_track, out sample));
                                if (sample == null && !_indexer.IndexingCompleted)
                                    throw new Exception("Read audio sample ahead of index");

                                if (sample != null && (sample.GetHint() & CMediaSample.Exclude) == 0 && sampleNumber == long.MinValue)
                                {
                                    // Time minus the lower trim, scaled by the rate multiplier.
                                    // For example, time 1000, lower trim 24 and multiplier 2 give
                                    // 1952.
                                    sampleNumber = sample.GetTime() - sample.GetTrim().lower;
                                    sampleNumber *= _sampleRateMultiplier;
                                }
                            }
                            else
                            {
                                var complete = false;
                                // Converter output is read first. Only when there is none is one
                                // sample fed from each track in index order, repeating until
                                // output appears or a track runs out.
                                while (!complete)
                                {
                                    ResultEx.Check(_fanIn.ReadSample(0, out sample));
                                    if (sample != null || complete)
                                    {
                                        break;
                                    }

                                    for (int index = 0; index < _indexer.AudioMediaCount; ++index)
                                    {
                                        ResultEx.Check(traverser.ReadAudioSample(index, out CAudioSample? sampleToWrite));
                                        if (sampleToWrite == null && !_indexer.IndexingCompleted)
                                            throw new Exception("Read audio sample ahead of index");

                                        if (sampleToWrite == null)
                                        {
                                            // A null from any track ends input; that null is still
                                            // passed to WriteSample for its track. The loop then
                                            // exits with sample null.
                                            complete = true;
                                        }
                                        else if ((sampleToWrite.GetHint() & CMediaSample.Exclude) == 0 && sampleNumber == long.MinValue)
                                        {
                                            sampleNumber = sampleToWrite.GetTime() - sampleToWrite.GetTrim().lower;
                                            sampleNumber *= _sampleRateMultiplier;
                                        }

                                        ResultEx.Check(_fanIn.WriteSample(index, sampleToWrite));
                                        sampleToWrite?.Dispose();
                                    }
                                }
                            }

                            // No input is left, so drain is set and the decoder's remaining output
                            // is still read before finishing.
                            if (sample == null)
                                drain = true;
                            else
                            {
                                // Samples without data are capped at one segment length.
                                if (!sample.HasDataReference() && sample.GetDuration() > _segmentSamples)
                                    ResultEx.Check(sample.SetDuration(_segmentSamples));

                                if (_decompressor != null)
                                {
                                    ResultEx.Check(_decompressor.WriteSample(sample));
                                    sample.Dispose();
                                }
                                else
                                {
                                    // Held for the next iteration, where it is taken as the sample
                                    // to write.
                                    uncompressedSample = sample;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The error is logged and rethrown, so ProcessingTask faults and the provider's
                // continuation logs it again.
                _logger.LogError(e, "An error occured while processing audio segment");
                _mediaStream?.Close();
                throw;
            }
            finally
            {
                // Runs on every exit, including the return on a null request. The decoder,
                // converter, properties and any remaining queue are ended and released here.
                if (_decompressor != null)
                    ResultEx.Check(_decompressor.End());
                _decompressor?.Dispose();
                _properties.Dispose();
                if (_fanIn != null)
                    ResultEx.Check(_fanIn.End());
                _fanIn?.Dispose();
                _queue?.Dispose();
            }
        }
    }
}
