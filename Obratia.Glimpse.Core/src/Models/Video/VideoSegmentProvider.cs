/*
 * Matches requests for video segments with VideoSegmentModel instances that render them, reusing a
 * running model when it can reach the requested segment and starting a new one otherwise. A
 * request is added to a pending list; a model waiting for that identifier is woken through its
 * semaphore, and otherwise a new model is created after an optional delay. Models call
 * GetNextPendingSegment when they finish a segment, to claim the next request or wait up to five
 * seconds for it. The three lists are only read or changed while holding _lockObject.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Obratia.Glimpse.Core.Hls;
using Obratia.Glimpse.Core.Settings;

namespace Obratia.Glimpse.Core.Models.Video
{
	public class VideoSegmentProvider : IPendingSegmentProvider
	{
		private static readonly TimeSpan SegmentModelCreationDelay = TimeSpan.FromMilliseconds(500);
		private static readonly TimeSpan SegmentModelWaitDuration = TimeSpan.FromMilliseconds(5000);

		private readonly ILogger _logger;
		private readonly int _videoSegmentFrames;
		private readonly IndexerModel _indexerModel;
		private readonly EncodeSettings _encodeSettings;
		private readonly IOptionsMonitor<OverlaySettings> _overlaySettings;

		/// <summary>
		/// _pendingSegmentRequests holds requests no model has claimed; _awaitingSegmentModels
		/// holds models parked in GetNextPendingSegment; _activeSegmentModels holds models
		/// currently producing.
		/// </summary>
		private readonly List<PendingSegmentRequest> _pendingSegmentRequests;
		private readonly List<VideoSegmentModel> _awaitingSegmentModels;
		private readonly List<VideoSegmentModel> _activeSegmentModels;

		private readonly VideoScope _videoScope;

		private readonly object _lockObject = new();

		public VideoSegmentProvider(ILogger logger, int videoSegmentFrames, IndexerModel indexerModel, EncodeSettings encodeSettings, IOptionsMonitor<OverlaySettings> overlaySettings, VideoScope videoScope)
		{
			_logger = logger;
			_videoSegmentFrames = videoSegmentFrames;
			_indexerModel = indexerModel;
			_encodeSettings = encodeSettings;
			_overlaySettings = overlaySettings;
			_pendingSegmentRequests = new List<PendingSegmentRequest>();
			_awaitingSegmentModels = new List<VideoSegmentModel>();
			_activeSegmentModels = new List<VideoSegmentModel>();
			_videoScope = videoScope;
		}

		/// <summary>
		/// Waits until the request's SegmentCompleted semaphore is released and returns the task
		/// that may be creating a model, which the caller can await separately. A failure while
		/// creating the model is rethrown here, while cancellation returns without throwing.
		/// </summary>
		public async Task<Task> WriteVideoSegmentToPipe(SegmentIdentifier segmentIdentifier, int expectedSegmentFrames, int maxFrame, bool loop, IMediaWriter mediaWriter, CancellationToken cancellationToken)
		{
			var videoSegmentCreation = Task.CompletedTask;

			var segment = new PendingSegmentRequest(segmentIdentifier, expectedSegmentFrames, maxFrame, loop, mediaWriter, cancellationToken);
			Exception? exception = null;

			lock (_lockObject)
			{
				_pendingSegmentRequests.Add(segment);

				var awaitingModel = _awaitingSegmentModels.Find(vsm => vsm.SegmentIdentifier.Equals(segmentIdentifier));
				if (awaitingModel is not null)
				{
					// The parked model wakes and claims this request from the pending list.
					awaitingModel.SegmentSemaphore.Release();
				}
				else
				{
					// On cancellation the request is taken off the pending list, so no new model
					// starts for it.
					cancellationToken.Register(CancelPendingSegment, segment);

					// With 150 frames per segment, a request at frame 300 looks for a model that
					// began at frame 150.
					var previousSegmentIdentifier = segmentIdentifier.WithRequestFrame(segmentIdentifier.RequestFrame - _videoSegmentFrames);
					// The delay gives a running model time to claim the request through
					// GetNextPendingSegment; CreateVideoSegmentModelForSegment then finds the
					// request gone and does nothing.
					var delayCreation = _pendingSegmentRequests.Count > 2 || _activeSegmentModels.Count > 2 || _activeSegmentModels.Exists(vsm => vsm.SegmentIdentifier.Equals(previousSegmentIdentifier));
					var creationDelay = delayCreation ? SegmentModelCreationDelay : TimeSpan.Zero;

					videoSegmentCreation = Task.Run(async () =>
					{
						await Task.Delay(creationDelay, cancellationToken);
						if (cancellationToken.IsCancellationRequested)
						{
							return;
						}

						try
						{
							await CreateVideoSegmentModelForSegment(segment);
						}
						catch (Exception ex)
						{
							// Releasing SegmentCompleted wakes the waiting caller, which then
							// rethrows the captured exception.
							exception = ex;
							segment.SegmentCompleted.Release();
						}
					}, cancellationToken);
				}
			}

			try
			{
				await segment.SegmentCompleted.WaitAsync(cancellationToken);
			}
			catch (OperationCanceledException)
			{
				return videoSegmentCreation;
			}

			if (exception is not null)
			{
				throw exception;
			}

			return videoSegmentCreation;
		}

		private void CancelPendingSegment(object? segment)
		{
			var s = (PendingSegmentRequest)segment!;
			lock (_lockObject)
			{
				// Removal is false when a model has already claimed the request; only the log
				// records this.
				var removed = _pendingSegmentRequests.Remove(s);
				_logger.LogTrace("CancelPendingSegment (requestFrame: {requestFrame}), removed: {removed}", s.Identifier.RequestFrame, removed);
			}
		}

		// Start a segment model that runs from the given frame, up to the next pending segment
		private Task CreateVideoSegmentModelForSegment(PendingSegmentRequest pendingSegment)
		{
			VideoSegmentModel? videoSegmentModel;
			Task task;

			lock (_lockObject)
			{
				if (!_pendingSegmentRequests.Remove(pendingSegment))
				{
					// the segment must have been canceled or completed
					return Task.CompletedTask;
				}

				_logger.LogTrace("CreateVideoSegmentModelForSegment(requestFrame: {requestFrame})", pendingSegment.Identifier.RequestFrame);

				videoSegmentModel = new VideoSegmentModel(
					_logger,
					this,
					pendingSegment.CancellationToken,
					_indexerModel,
					_videoSegmentFrames,
					_encodeSettings,
					_overlaySettings,
					pendingSegment.Identifier.UserName,
					null,
					pendingSegment.Identifier.Variant,
					pendingSegment.Identifier.Device,
					pendingSegment.Identifier.DrawAlphaChannel,
					_videoScope);
				task = videoSegmentModel.Start(pendingSegment.Identifier.RequestFrame, pendingSegment.MaxFrame, pendingSegment.Loop, null, pendingSegment);
				// When the model's processing ends, faults are logged and the model leaves the
				// active list; the continuation takes the same lock, so its removal waits until
				// this block has added the model.
				videoSegmentModel.ProcessingTask.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						_logger.LogError(t.Exception, "Unable to start video segment model");
					}

					lock (_lockObject)
					{
						_activeSegmentModels.Remove(videoSegmentModel);
					}
				});

				_activeSegmentModels.Add(videoSegmentModel);
			}

			return task;
		}

		/// <summary>
		/// Returns the request for the given identifier if it is already pending; otherwise parks
		/// the model as awaiting and waits up to five seconds on its semaphore. Returns null when
		/// no matching request is pending by then.
		/// </summary>
		public async Task<PendingSegmentRequest?> GetNextPendingSegment(SegmentIdentifier identifier, VideoSegmentModel videoSegmentModel)
		{
			lock (_lockObject)
			{
				var found = _pendingSegmentRequests.Find(ps => ps.Identifier.Equals(identifier));
				if (found is not null)
				{
					_pendingSegmentRequests.Remove(found);
					return found;
				}

				// We are awaiting a segment for this model
				_awaitingSegmentModels.Add(videoSegmentModel);
				_activeSegmentModels.Remove(videoSegmentModel);
			}

			var semaphoreLatched = await videoSegmentModel.SegmentSemaphore.WaitAsync(SegmentModelWaitDuration);

			lock (_lockObject)
			{
				_awaitingSegmentModels.Remove(videoSegmentModel);

				// A request may arrive after the wait times out but before this lock is taken;
				// WriteVideoSegmentToPipe then releases the semaphore, and Wait(0) consumes that
				// count so a later wait does not return at once.
				if (semaphoreLatched || _pendingSegmentRequests.Exists(ps => ps.Identifier.Equals(identifier)))
				{
					if (!semaphoreLatched)
					{
						videoSegmentModel.SegmentSemaphore.Wait(0);
					}
					var found = _pendingSegmentRequests.Find(ps => ps.Identifier.Equals(identifier));
					// found can still be null when the request was cancelled in the meantime; the
					// model then stays out of the active list.
					if (found is not null)
					{
						_pendingSegmentRequests.Remove(found);
						_activeSegmentModels.Add(videoSegmentModel);
					}

					return found;
				}

				return null;
			}
		}
	}
}
