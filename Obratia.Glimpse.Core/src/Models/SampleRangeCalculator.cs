/*
 * Works out which byte ranges of which indexed streams hold the samples for a requested stretch of
 * video frames or audio samples. Each public method builds a lazy sequence of (stream handle,
 * range) pairs by walking an indexer traverser. GroupByStream then collects those pairs per stream
 * handle and maps each handle to its model's path. Because the producers use yield, no traverser
 * is opened until the result is enumerated, and the traverser is disposed when enumeration
 * finishes or is abandoned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obratia.Dib;
using Obratia.Glimpse.Core.DataAccess;

namespace Obratia.Glimpse.Core.Models
{
    public static class SampleRangeCalculator
    {
        public static IEnumerable<(PreloadablePath Path, IEnumerable<SampleRange> Ranges)> GetVideoSampleRange(IndexerModel indexerModel, int requestFrame, int segmentFrames)
        {
            return GroupByStream(indexerModel, CreateVideoSampleRange(indexerModel, requestFrame, segmentFrames));
        }

        /// <summary>
        /// Each handle reaching here already has a model, because the producers only yield streams
        /// for which GetModelOfStream returned non-null, so the Path access has a model to read.
        /// </summary>
        private static IEnumerable<(PreloadablePath Path, IEnumerable<SampleRange> Ranges)> GroupByStream(IndexerModel indexerModel, IEnumerable<(nint Stream, SampleRange Range)> streamSampleRanges)
        {
            return streamSampleRanges
                .GroupBy(streamRange => streamRange.Stream, streamRange => streamRange.Range,
                    (stream, ranges) => (indexerModel.GetModelOfStream(stream).Path, ranges));
        }

        private static IEnumerable<(nint Stream, SampleRange Range)> CreateVideoSampleRange(IndexerModel indexerModel, int requestFrame, int segmentFrames)
        {
            var startFrame = requestFrame;
            // The end is inclusive and checked before each read. With requestFrame 100 and
            // segmentFrames 30, reading goes on while the last frame seen is at most 130, so the
            // first sample past 130 is still emitted before the loop stops.
            var endFrame = startFrame + segmentFrames;

            using (var traverser = indexerModel.GetVideoTraverser(requestFrame, true))
            {
                // Starting at 0 lets the first check pass whatever frame the traverser begins on.
                var frame = 0;
                while (frame <= endFrame)
                {
                    CVideoSample videoSample;
                    // A null sample means the traverser has nothing more to give and ends the walk
                    // early.
                    traverser.ResolveVideoSample(0, out videoSample).Check();
                    if (videoSample == null)
                        break;

                    // Transfer hands the sample to the using block, which disposes it at the end
                    // of each pass after its frame number and data reference have been read.
                    using (videoSample = Transfer(ref videoSample))
                    {
                        frame = videoSample.GetFrameNumber();
                        // Samples with no stream data reference, or whose stream has no model,
                        // yield nothing but still update frame, so they count toward the end
                        // check.
                        using var dataReference = videoSample.GetDataReference(CStreamDataReference.Type);
                        if (dataReference != null)
                        {
                            using var streamDataReference = CStreamDataReference.Upcast(dataReference);
                            if (streamDataReference != null)
                            {
                                using var stream = streamDataReference.GetStream();
                                // The stream's native pointer is the key for grouping and for the
                                // model lookup.
                                var streamId = CStream.getCPtr(stream).Handle;
                                if (indexerModel.GetModelOfStream(streamId) != null)
                                {
                                    var range = GetRange(streamDataReference);

                                    yield return (streamId, range);
                                }
                            }
                        }
                    }
                }
            }
        }

        public static IEnumerable<(PreloadablePath Path, IEnumerable<SampleRange> Ranges)> GetAudioSampleRange(IndexerModel indexerModel, int track, long requestSample, long segmentSamples)
        {
            return GroupByStream(indexerModel, CreateAudioSampleRange(indexerModel, track, requestSample, segmentSamples));
        }

        private static IEnumerable<(nint Stream, SampleRange Range)> CreateAudioSampleRange(IndexerModel indexerModel, int track, long requestSample, long segmentSamples)
        {
            var audioMediaCount = indexerModel.AudioMediaCount;
            // A track index equal to the audio media count on multi-track PCM content means all
            // tracks: the ranges for tracks 0 to count minus 1 are concatenated. The properties
            // from the test are disposed at once because only the answer is used.
            if (indexerModel.IsMultiTrackPcm(out var tempProperties) && track == audioMediaCount)
            {
                tempProperties.Dispose();
                return Enumerable.Range(0, audioMediaCount).SelectMany(e => CreateAudioSampleRangesForTrack(indexerModel, e, requestSample, segmentSamples));
            }

            return CreateAudioSampleRangesForTrack(indexerModel, track, requestSample, segmentSamples);
        }

        private static IEnumerable<(nint Stream, SampleRange Range)> CreateAudioSampleRangesForTrack(IndexerModel indexerModel, int track, long requestSample, long segmentSamples)
        {
            using var properties = indexerModel.GetAudioProperties(track);

            var sampleRate = properties.GetTimeScale();
            // requestTime divides the start sample by the time scale with integer division to
            // position the traverser, e.g. 96000 / 48000 = 2. endTime is start plus segment plus
            // one time scale, e.g. 96000 + 4800 + 48000 = 148800, and it is compared with each
            // sample's GetTime below.
            var requestTime = requestSample / sampleRate;
            var endTime = requestSample + segmentSamples + sampleRate;

            using var traverser = indexerModel.GetAudioTraverser(requestTime, true);

            long currentTime = 0;
            // As in the video walk, this stops after emitting the first sample past endTime, or
            // when the traverser returns no sample.
            while (currentTime <= endTime)
            {
                CAudioSample audioSample;
                // Unlike the video walk, the requested track index is passed to the traverser.
                traverser.ResolveAudioSample(track, out audioSample).Check();
                if (audioSample == null)
                    break;

                using (audioSample = Transfer(ref audioSample))
                {
                    currentTime = audioSample.GetTime();
                    using var dataReference = audioSample.GetDataReference(CStreamDataReference.Type);
                    if (dataReference != null)
                    {
                        using var streamDataReference = CStreamDataReference.Upcast(dataReference);
                        if (streamDataReference != null)
                        {
                            using var stream = streamDataReference.GetStream();
                            var streamId = CStream.getCPtr(stream).Handle;
                            if (indexerModel.GetModelOfStream(streamId) != null)
                            {
                                var range = GetRange(streamDataReference);
                                yield return (streamId, range);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks the span [position, position + length) to read for a sample. If the sample's own
        /// length and position are both zero, the whole chunk is used. Otherwise, when chunk length
        /// and position are both above zero, each value is widened on its own: the longer length
        /// and the smaller position are kept. Example: position 500, length 100, chunk position
        /// 400, chunk length 300 gives 400 to 700.
        /// </summary>
        private static SampleRange GetRange(CStreamDataReference cdr)
        {
            var length = cdr.GetLength();
            var position = cdr.GetPosition();

            var chunkLength = cdr.GetChunkLength();
            var chunkPosition = cdr.GetChunkPosition();

            if (length == 0 && position == 0)
            {
                length = chunkLength;
                position = chunkPosition;
            }
            else if (chunkLength > 0 && chunkPosition > 0)
            {
                if (length < chunkLength)
                {
                    length = chunkLength;
                }
                if (position > chunkPosition)
                {
                    position = chunkPosition;
                }
            }

            return new SampleRange(position, position + length);
        }

        /// <summary>
        /// Returns the referenced value and sets the caller's variable to null, moving ownership of
        /// a disposable from that variable to whoever receives the result.
        /// </summary>
        public static T Transfer<T>(ref T toTransfer) where T : class
        {
            var value = toTransfer;
            toTransfer = null;
            return value;
        }
    }
}
