/*
 * Matches audio segment requests to AudioSegmentModel instances, reusing a model that has just
 * finished the preceding segment and creating a new one otherwise. WriteAudioSegmentToPipe queues
 * a request and then either wakes an awaiting model whose next identifier matches or schedules a
 * new model. It then waits for the request's SegmentCompleted. Models call GetNextPendingSegment
 * after each segment to claim the continuing request, waiting briefly if it has not arrived. After
 * construction, the three lists are touched only under _lockObject.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obratia.Dib;

namespace Obratia.Glimpse.Core.Models.Audio
{
    public class AudioSegmentProvider : IPendingAudioSegmentProvider
    {
        /// <summary>
        /// Delay before building a new model while other work is in flight. It gives running models
        /// time to claim the request through GetNextPendingSegment first.
        /// </summary>
        private static readonly TimeSpan SegmentModelCreationDelay = TimeSpan.FromMilliseconds(500);
        /// <summary>
        /// How long a finished model waits for a continuing request before it ends.
        /// </summary>
        private static readonly TimeSpan SegmentModelWaitDuration = TimeSpan.FromMilliseconds(5000);

        private readonly ILogger _logger;
        private readonly IndexerModel _indexerModel;
        private readonly SurroundChannelMapper _surroundChannelMapper;

        private readonly Rational64 _videoFrameRate;
        private readonly int _videoSegmentFrames;

        /// <summary>
        /// Requests that no model has claimed yet.
        /// </summary>
        private readonly List<PendingAudioSegmentRequest> _pendingSegmentRequests;
        /// <summary>
        /// Models blocked in GetNextPendingSegment, found by the identifier of the segment they
        /// would serve next.
        /// </summary>
        private readonly List<AudioSegmentModel> _awaitingSegmentModels;
        /// <summary>
        /// Models currently decoding; a non-empty list triggers the creation delay.
        /// </summary>
        private readonly List<AudioSegmentModel> _activeSegmentModels;

        private readonly object _lockObject = new();

        public AudioSegmentProvider(ILogger logger, IndexerModel indexerModel, SurroundChannelMapper surroundChannelMapper,
            Rational64 videoFrameRate, int videoSegmentFrames)
        {
            _logger = logger;
            _indexerModel = indexerModel;
            _surroundChannelMapper = surroundChannelMapper;
            _videoFrameRate = videoFrameRate;
            _videoSegmentFrames = videoSegmentFrames;
            _pendingSegmentRequests = new List<PendingAudioSegmentRequest>();
            _awaitingSegmentModels = new List<AudioSegmentModel>();
            _activeSegmentModels = new List<AudioSegmentModel>();
        }

        /// <summary>
        /// Completes once the segment has been written, has failed or has been cancelled. The
        /// returned inner task is the creation task, which for a new model lasts through the
        /// model's whole processing.
        /// </summary>
        public async Task<Task> WriteAudioSegmentToPipe(AudioSegmentIdentifier segmentIdentifier, int segmentId, int segmentSamples, int videoStartFrame, IMediaWriter mediaWriter, CancellationToken cancellationToken)
        {
            Task audioSegmentCreation = Task.CompletedTask;
            var segment = new PendingAudioSegmentRequest(segmentIdentifier, segmentId, segmentSamples, videoStartFrame, mediaWriter, cancellationToken);
            Exception? exception = null;
            lock (_lockObject)
            {
                _pendingSegmentRequests.Add(segment);

                // An awaiting model with this exact identifier continues its stream without
                // reseeking. Releasing its semaphore lets it take the request from the pending
                // list.
                var existingSegment = _awaitingSegmentModels.Find(asm => asm.SegmentIdentifier.Equals(segmentIdentifier));
                if (existingSegment != null)
                {
                    existingSegment.SegmentSemaphore.Release();
                }
                else
                {
                    // Only requests that may start a new model get a cancellation hook, which
                    // removes them from the pending list.
                    cancellationToken.Register(CancelPendingAudioSegment, segment);
                    // With no active models and this the first or second pending request, creation
                    // starts at once; otherwise it waits 500 ms.
                    var creationDelay = _pendingSegmentRequests.Count > 2 || _activeSegmentModels.Count > 0
                        ? SegmentModelCreationDelay
                        : TimeSpan.Zero;
                    
                    audioSegmentCreation = Task.Run(async () =>
                    {
                        // Cancellation during the delay throws out of the task. The check covers a
                        // cancellation that arrives just after the delay ends.
                        await Task.Delay(creationDelay, cancellationToken);
                        if (cancellationToken.IsCancellationRequested)
                        {
                            return;
                        }

                        try
                        {
                            await CreateAudioSegmentModelForSegment(segment);
                        }
                        catch (Exception e)
                        {
                            // Captured and rethrown after the wait below; the release keeps the
                            // waiting caller from hanging.
                            exception = e;
                            segment.SegmentCompleted.Release();
                        }
                        return;
                    }, cancellationToken);
                }
            }

            try
            {
                // Released by the model when its pipeline finishes this segment, or by the failure
                // path above.
                await segment.SegmentCompleted.WaitAsync(cancellationToken);
            }
            catch(OperationCanceledException)
            {
                // Cancellation is not rethrown; the caller receives the creation task instead.
                return audioSegmentCreation;
            }

            if (exception != null)
                throw exception;

            return audioSegmentCreation;
        }

        /// <summary>
        /// Removal fails without effect when a model or the creation task has already taken the
        /// request; the trace records which case occurred.
        /// </summary>
        private void CancelPendingAudioSegment(object? segment)
        {
            var pendingSegment = (PendingAudioSegmentRequest)segment!;
            lock (_lockObject)
            {
                bool removed = _pendingSegmentRequests.Remove(pendingSegment);
                _logger.LogTrace("CancelPendingAudioSegment (segmentId: {SegmentId}, requestSample: {RequestSample}), removed: {removed}",
                    pendingSegment.SegmentId, pendingSegment.Identifier.RequestSample, removed);
            }
        }

        private Task CreateAudioSegmentModelForSegment(PendingAudioSegmentRequest pendingSegment)
        {
            AudioSegmentModel audioSegmentModel;
            Task segmentReadTask;
            lock (_lockObject)
            {
                // If cancellation or a running model has already taken the request, no model is
                // created.
                if (!_pendingSegmentRequests.Remove(pendingSegment))
                {
                    return Task.CompletedTask;
                }

                _logger.LogTrace("CreateAudioSegmentModelForSegment(segmentId: {SegmentId}, requestSample: {RequestSample})",
                    pendingSegment.SegmentId, pendingSegment.Identifier.RequestSample);

                // Models built here get no FileStreamModel, so the close in their error path does
                // nothing.
                audioSegmentModel = new AudioSegmentModel(_logger, pendingSegment.CancellationToken,
                    pendingSegment.Identifier.Track, _indexerModel,
                    pendingSegment.SegmentSamples, null, pendingSegment.MediaWriter,
                    pendingSegment.Identifier.Soundfield,
                    pendingSegment.Identifier.Left,
                    pendingSegment.Identifier.Right,
                    _surroundChannelMapper.Mappings,
                    _videoFrameRate, pendingSegment.StartFrame, _videoSegmentFrames, this);

                segmentReadTask = audioSegmentModel.Start(pendingSegment);
                // The continuation takes the same lock, so it cannot remove the model before the
                // Add below has run.
                audioSegmentModel.ProcessingTask!.ContinueWith(
                    t =>
                    {
                        if (t.IsFaulted)
                        {
                            _logger.LogError(t.Exception!, "Unable to start audio segment model");
                        }

                        lock (_lockObject)
                        {
                            _activeSegmentModels.Remove(audioSegmentModel);
                        }
                    });

                _activeSegmentModels.Add(audioSegmentModel);
            }

            // This task spans every segment the model serves, not just this one.
            return segmentReadTask;
        }

        /// <summary>
        /// Called by a model after each finished segment, with the identifier of the segment that
        /// would follow. A null result tells the model to stop.
        /// </summary>
        public async Task<PendingAudioSegmentRequest?> GetNextPendingSegment(AudioSegmentIdentifier identifier, AudioSegmentModel audioSegmentModel)
        {
            lock (_lockObject)
            {
                var existingPendingSegment = _pendingSegmentRequests.Find(ps => ps.Identifier.Equals(identifier));
                if (existingPendingSegment != null)
                {
                    _pendingSegmentRequests.Remove(existingPendingSegment);
                    return existingPendingSegment;
                }

                // Moving the model to the awaiting list lets WriteAudioSegmentToPipe find it and
                // release its semaphore instead of creating another model.
                _awaitingSegmentModels.Add(audioSegmentModel);
                _activeSegmentModels.Remove(audioSegmentModel);
            }

            bool semaphoreAcquired = await audioSegmentModel.SegmentSemaphore.WaitAsync(SegmentModelWaitDuration);
            lock(_lockObject)
            {
                _awaitingSegmentModels.Remove(audioSegmentModel);

                // A release that landed just after the wait timed out is still honoured here.
                if (semaphoreAcquired || audioSegmentModel.SegmentSemaphore.Wait(0))
                {
                    // Looked up again, because a release only signals that a request arrived. If
                    // the request was cancelled meanwhile, this gives null and the model is not
                    // re-registered as active.
                    var newSegment = _pendingSegmentRequests.Find(ps => ps.Identifier.Equals(identifier));
                    if (newSegment != null)
                    {
                        _pendingSegmentRequests.Remove(newSegment);
                        _activeSegmentModels.Add(audioSegmentModel);
                    }
                    return newSegment;
                }
            }

            // The wait timed out with no release, so the model ends.
            return null;
        }
    }
}
