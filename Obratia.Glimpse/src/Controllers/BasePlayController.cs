/*
 * Serves HLS playback for media files over HTTP, through GET routes for manifests, segments,
 * subtitles, still clips, media properties and the index file. Each action builds a FileIdentifier
 * from the path and the open flag and gets a ManagerModel for it from the provider. It then either
 * wraps a stream from the model in a FileStreamResult with the right MIME type, or writes segment
 * data straight into Response.BodyWriter through a MediaWriter. Sidecar audio paths are folded
 * into one '|'-separated path, so the main file and its sidecars share one model key. Derived
 * controllers are expected to set UserName, which is passed along only when video segments are
 * written.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using static Obratia.Dib.CodeBookProperty;
using Obratia.Glimpse.Core;
using Obratia.Glimpse.Core.DataAccess;
using Obratia.Glimpse.Core.Hls;
using Obratia.Glimpse.Core.Models;
using Obratia.Glimpse.Core.Settings;

namespace Obratia.Glimpse.Controllers
{
	public abstract class BasePlayController : Controller
	{
		private readonly IManagerModelProvider _managerModelProvider;
		private readonly IPhysicalPathResolver _physicalPathResolver;
		private readonly ContainerSettings     _containerSettings;
		/// <summary>
		/// This logger is also handed to every MediaWriter these actions create.
		/// </summary>
		private readonly ILogger<ManagerModel> _logger;
		private readonly IDataAccessFacade     _dataAccessFacade;

		protected string UserName;

		public BasePlayController(IManagerModelProvider managerModelProvider,
		                          IPhysicalPathResolver physicalPathResolver,
		                          IOptionsSnapshot<ContainerSettings> containerSettings,
		                          ILogger<ManagerModel> logger,
		                          IDataAccessFacade dataAccessFacade)
		{
			_managerModelProvider = managerModelProvider;
			_physicalPathResolver = physicalPathResolver;
			// The settings value is read once, when the controller is built.
			_containerSettings = containerSettings.Value;
			_logger = logger;
			_dataAccessFacade = dataAccessFacade;
		}

		/// <summary>
		/// Retrieves an HLS manifest listing other Manifests for the given video path
		/// </summary>
		[HttpGet("master.m3u8")]
		public virtual ActionResult GetMaster([FromQuery] string path, [FromQuery] int startFrame, [FromQuery] int frameCount, [FromQuery] String res,
		                                      [FromQuery] VideoScope videoScope = VideoScope.FIT | VideoScope.FILL,
		                                      [FromQuery] string[] sidecarAudioPaths = null, [FromQuery] bool open = false)
		{
			// Only the first sidecar entry is tested for blank. For example, path "a.mxf" with
			// sidecars ["b.wav","c.wav"] gives "a.mxf|b.wav|c.wav", while an empty or null array
			// leaves just "a.mxf".
			var combinedPath = sidecarAudioPaths == null || sidecarAudioPaths.Length == 0 || string.IsNullOrWhiteSpace(sidecarAudioPaths[0])
				                   ? path
				                   : string.Join('|', new List<string> { path }.Concat(sidecarAudioPaths));
			foreach (var onePath in combinedPath.Split('|'))
			{
				try
				{
					var glimPath = _physicalPathResolver.ResolvePath(onePath);
					// Only local and network paths are checked for existence on disk; any other
					// resolved path kind passes unchecked.
					if ((glimPath is LocalPath || glimPath is NetworkPath) && !System.IO.File.Exists(glimPath.Path))
					{
						return NotFound("File does not exists: " + onePath);
					}
				}
				catch (Locations.InvalidPathException x)
				{
					return NotFound(x.Message);
				}
				catch (Locations.AliasNotFoundException x)
				{
					return NotFound(x.Message);
				}
				catch (Exception x)
				{
					return Ok(x.Message);
				}
			}

			var model       = _managerModelProvider.GetManagerModelForFile(new FileIdentifier(combinedPath, open));
			var userAgent   = Request.Headers[@"User-Agent"]
			                         .FirstOrDefault();
			_logger.LogDebug("Getting master manifest for: {Path}", combinedPath);
			var mediaProperties = model.GetMediaProperties();
			// The serialised properties are used only for trace logging, with null members
			// dropped.
			var json = JsonConvert.SerializeObject(mediaProperties, Formatting.None
			                                     , new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
			_logger.LogTrace("Media properties:");
			_logger.LogTrace(json);
			var stream = model.GetMaster(startFrame, frameCount, userAgent, res, videoScope);
			return new FileStreamResult(stream, "application/vnd.apple.mpegurl");
		}


		/// <summary>
		/// Retrieves an HLS index file for the given (width, bitrate, deinterlace) parameters
		/// </summary>
		[HttpGet("index.m3u8")]
		public virtual ActionResult GetIndex([FromQuery] string path, [FromQuery] int width, [FromQuery] long bitrate, [FromQuery] DeinterlaceConverter.DeinterlaceModes? deinterlace, [FromQuery] int startFrame, [FromQuery] int frameCount, [FromQuery] double? loopDuration = null, [FromQuery] bool drawAlphaChannel = false
		                                   , [FromQuery] VideoScope videoScope = VideoScope.FIT | VideoScope.FILL, [FromQuery] bool open = false)
		{
			var model   = _managerModelProvider.GetManagerModelForFile(new FileIdentifier(path, open));
			// The width, bitrate and deinterlace triple selects the rendition that the index
			// lists.
			var variant = new Variant(width, bitrate, deinterlace);
			_logger.LogTrace("Getting video manifest for: {Path}", path);
			_logger.LogTrace("Width: {Width}, bitrate: {Bitrate}, deinterlace mode: {Deinterlace}", width, bitrate, deinterlace);
			var stream = model.GetVideoIndex(startFrame, frameCount, variant, loopDuration, drawAlphaChannel, videoScope);
			return new FileStreamResult(stream, "application/vnd.apple.mpegurl");
		}

		/// <summary>
		/// Retrieves an HLS index file for the given audio
		/// </summary>
		[HttpGet("audio.m3u8")]
		public virtual ActionResult GetAudioIndex([FromQuery] string path, [FromQuery] int track, [FromQuery] Soundfield soundfield, [FromQuery] int left, [FromQuery] int right, [FromQuery] int startFrame, [FromQuery] int frameCount, [FromQuery] bool open = false)
		{
			var model = _managerModelProvider.GetManagerModelForFile(new FileIdentifier(path, open));
			// Stereo mixes from the left and right channel numbers. Surround ignores them, and any
			// other soundfield gives a null stream and so a 404.
			var stream = soundfield switch
					{
						Soundfield.Stereo   => model.GetAudioIndex(startFrame, frameCount, track, left, right),
						Soundfield.Surround => model.GetSurroundAudioIndex(startFrame, frameCount, track),
						_                   => null
					};
			if (stream == null)
				return NotFound();
			return new FileStreamResult(stream, "application/vnd.apple.mpegurl");
		}

		/// <summary>
		/// Retrieves an HLS index file for the given subtitles
		/// </summary>
		[HttpGet("subtitle.m3u8")]
		public virtual ActionResult GetSubtitleIndex([FromQuery] string path, [FromQuery] SubtitlePlaylist.CaptionFormat format, [FromQuery] int channel,
		                                             [FromQuery] int startFrame, [FromQuery] int frameCount, [FromQuery] bool open = false)
		{
			var model = _managerModelProvider.GetManagerModelForFile(new FileIdentifier(path, open));
			var stream = model.GetSubtitleIndex(startFrame, frameCount, format, channel);
			if (stream == null)
				return NotFound();
			return new FileStreamResult(stream, "application/vnd.apple.mpegurl");
		}
		
		/// <summary>
		/// Retrieves a WebVtt subtitles from sidecar file
		/// </summary>
		[HttpGet("sidecar-subtitle.vtt")]
		public virtual async Task GetSidecarSubtitleVtt(CancellationToken cancellationToken, [FromQuery] string path, [FromQuery] string videoPath, [FromQuery] bool open = false)
		{
			// The video named by videoPath supplies the video properties that SidecarSubtitleModel
			// uses alongside the subtitle file named by path. The using declarations dispose the
			// writer, then the properties, then the indexer wrapper.
			var managerModel = _managerModelProvider.GetManagerModelForFile(new FileIdentifier(videoPath, open));
			using var indexerWrapper = managerModel.GetIndexerWrapper();
			using var videoProperties = indexerWrapper.Indexer.GetVideoProperties();
			using var mediaWriter = new MediaWriter(_logger, Response.BodyWriter, cancellationToken);

			try
			{
				using var model = new SidecarSubtitleModel(mediaWriter,
				                                           _physicalPathResolver.ResolvePath(path),
				                                           cancellationToken,
				                                           _dataAccessFacade,
				                                           videoProperties);
				// The content type must be set before the model starts writing, because headers go
				// out with the first bytes.
				Response.ContentType = "text/vtt; charset=utf-8";
				model.GetSubtitleVtt();
			}
			catch (Exception x)
			{
				_logger.LogError(x, "An error occurred while writing sidecar subtitle");
				// Once bytes have been sent, the status can no longer change, so the error is only
				// logged and the client gets a cut-off body.
				if (!Response.HasStarted)
				{
					Response.StatusCode = 500;
					await Response.WriteAsync("An error occurred while writing sidecar subtitle");
				}
			}
		}

		/// <summary>
		/// Retrieves an image clip of the specified type at the given frame number
		/// </summary>
		[HttpGet("clip.{clipType}")]
		public virtual ActionResult GetVideoClip(CancellationToken cancellationToken, ClipType clipType, [FromQuery] string path, [FromQuery] int startFrame,
		                                         [FromQuery] int frameCount = 1, [FromQuery] VideoScope videoScope = VideoScope.FIT | VideoScope.FILL, [FromQuery] bool open = false)
		{
			var model    = _managerModelProvider.GetManagerModelForFile(new FileIdentifier(path, open));
			var stream = model.GetVideoClip(clipType, startFrame, frameCount, videoScope, cancellationToken);
			if (stream == null)
				return NotFound();
			// The stream is fetched before the type is mapped, so an unmapped clip type throws
			// only after the model has produced the clip.
			var contentType = clipType switch
					{
						ClipType.jpg => "image/jpeg",
						ClipType.png => "image/png",
						ClipType.thumbnail => "image/jpeg",
						ClipType.bmx0 => "application/octet-stream",
						_ => throw new ArgumentOutOfRangeException(nameof(clipType))
					};
			// Cannot be disposed: in-memory streams are disposed in the framework
			return new FileStreamResult(stream, contentType);
		}

		/// <summary>
		/// Unload file previously loaded
		/// </summary>
		[HttpGet("unload")]
		public virtual async Task<ActionResult> Unload([FromQuery] string path, [FromQuery] bool open)
		{
			var tcs     = new TaskCompletionSource<FileIdentifier>();
			// The provider reports the unloaded identifier through the callback, and the request
			// waits on the task until that callback runs. A false return means nothing was loaded
			// under that identifier.
			var removed = _managerModelProvider.TryUnloadFile(new FileIdentifier(path, open), tcs.SetResult);
			if (!removed)
				return this.NotFound();
			var removedPath = await tcs.Task;
			return this.Ok(removedPath);
		}

		/// <summary>
		/// Retrieves an HLS video chunk for the given (startFrame, frameCount, segmentId, width, bitrate, deinterlace) parameters.
		/// </summary>
		[HttpGet("segment{segmentId}.ts")]
		public virtual async Task GetVideoTransportStream(CancellationToken cancellationToken, int segmentId, [FromQuery] string path,
		                                                  [FromQuery] int startFrame, [FromQuery] int frameCount, [FromQuery] int width,
		                                                  [FromQuery] long bitrate, [FromQuery] DeinterlaceConverter.DeinterlaceModes? deinterlace,
		                                                  [FromQuery] bool loop, [FromQuery] bool drawAlphaChannel,
		                                                  [FromQuery] VideoScope videoScope = VideoScope.FIT | VideoScope.FILL, [FromQuery] bool open = false)
		{
			var model = _managerModelProvider.GetManagerModelForFile(new FileIdentifier(path, open));
			// Set before writing so the header goes out with the segment's first bytes.
			Response.ContentType = "video/MP2T";
			using var mediaWriter = new MediaWriter(_logger, Response.BodyWriter, cancellationToken);
			var variant = new Variant(width, bitrate, deinterlace);
			try
			{
				await model.WriteVideoToPipe(segmentId, startFrame, frameCount, variant, UserName, loop, drawAlphaChannel, videoScope, mediaWriter, cancellationToken);
			}
			catch (Exception x)
			{
				_logger.LogError(x, "An error occurred while writing video");
				// A failure turns into 403 with a JSON body {"forbiddanceReason": message}.
				Response.StatusCode = 403;
				Response.ContentType = "application/json; charset=utf-8";
				await using var writer = new Utf8JsonWriter(Response.BodyWriter);
				writer.WriteStartObject();
				writer.WriteString("forbiddanceReason", x.Message);
				writer.WriteEndObject();
				// BytesPending still holds the whole unflushed JSON object at this point, so it
				// equals the body length that the flush is about to write.
				Response.ContentLength = writer.BytesPending;
				await writer.FlushAsync();
			}
		}

		/// <summary>
		/// Retrieves an HLS audio chunk for the given (startFrame, frameCount, segmentId, track, soundfield, left, right) parameters.
		/// </summary>
		[HttpGet("audio{segmentId}.ts")]
		public virtual async Task GetAudioTransportStream(CancellationToken cancellationToken, int segmentId, [FromQuery] string path,
		                                                  [FromQuery] int startFrame, [FromQuery] int frameCount, [FromQuery] int track,
		                                                  [FromQuery] Soundfield soundfield, [FromQuery] int left, [FromQuery] int right, [FromQuery] bool open = false)
		{
			var model = _managerModelProvider.GetManagerModelForFile(new FileIdentifier(path, open));
			Response.ContentType = "audio/MP2T";
			using var mediaWriter = new MediaWriter(_logger, Response.BodyWriter, cancellationToken);
			try
			{
				await model.WriteAudioToPipe(track, segmentId, startFrame, frameCount, soundfield, left, right, mediaWriter, cancellationToken);
			}
			catch (Exception x)
			{
				_logger.LogError(x, "An error occurred while writing audio");
				// Same error shape as the video segment route: 403 with a forbiddanceReason JSON
				// body.
				Response.StatusCode = 403;
				Response.ContentType = "application/json; charset=utf-8";
				await using var writer = new Utf8JsonWriter(Response.BodyWriter);
				writer.WriteStartObject();
				writer.WriteString("forbiddanceReason", x.Message);
				writer.WriteEndObject();
				Response.ContentLength = writer.BytesPending;
				await writer.FlushAsync();
			}
		}

		/// <summary>
		/// Retrieves a vtt chunk for the given (startFrame, frameCount, segmentId) parameters.
		/// </summary>
		[HttpGet("subtitle{segmentId}.vtt")]
		public virtual Task<ActionResult> GetSubtitleVtt(CancellationToken cancellationToken, int segmentId, [FromQuery] string path,
		                                                 [FromQuery] int startFrame, [FromQuery] int frameCount,
		                                                 [FromQuery] SubtitlePlaylist.CaptionFormat format /* captions */, [FromQuery] int channel,
		                                                 [FromQuery] bool open = false)
		{
			var model = _managerModelProvider.GetManagerModelForFile(new FileIdentifier(path, open));
			// The model works synchronously here, so the result is only wrapped in a completed
			// task.
			var stream = model.GetSubtitleVtt(format, segmentId, startFrame, frameCount, channel, cancellationToken);
			if (stream == null)
				return Task.FromResult<ActionResult>(NotFound());
			return Task.FromResult<ActionResult>(new FileStreamResult(stream, "text/vtt; charset=utf-8"));
		}

		/// <summary>
		/// Retrieves MediaProperties for the given video path
		/// </summary>
		[HttpGet("media-properties")]
		public virtual ActionResult GetMediaProperties([FromQuery] string path, [FromQuery] string[] sidecarAudioPaths, [FromQuery] bool open = false)
		{
			// Same folding as GetMaster, so both routes reach the same cached model key. Unlike
			// GetMaster, this route does not check that the files exist.
			var combinedPath = sidecarAudioPaths == null || sidecarAudioPaths.Length == 0 || string.IsNullOrWhiteSpace(sidecarAudioPaths[0])
				                   ? path
				                   : string.Join('|', new List<string> { path }.Concat(sidecarAudioPaths));
			var model = _managerModelProvider.GetManagerModelForFile(new FileIdentifier(combinedPath, open));
			var mediaProperties = model.GetMediaProperties();
			if (mediaProperties == null)
				return NotFound();
			return Json(mediaProperties);
		}

		/// <summary>
		/// Retrieves Obratia index for file
		/// </summary>
		[HttpGet("obratia-index")]
		public virtual ActionResult GetObratiaIndex(CancellationToken cancellationToken, [FromQuery] string path, [FromQuery] bool open)
		{
			var model  = _managerModelProvider.GetManagerModelForFile(new FileIdentifier(path, open));
			var stream = model.GetObratiaIndex(cancellationToken);
			// A null stream is read as the index still being built, and the client gets a
			// validation problem response.
			if (stream == null)
				return ValidationProblem($@"{path} is still indexing");

			var filename = System.IO.Path.GetFileName(path);
			var extension = System.IO.Path.GetExtension(filename);
			// The index extension is added after the media extension rather than replacing it. For
			// example, "clip.mxf" gives extension ".mxf", and ChangeExtension with ".mxf.tix"
			// names the download "clip.mxf.tix". A name with no extension, such as "clip", becomes
			// "clip.tix".
			var indexExtension = _containerSettings.IndexExtension ?? ".tix";
			return new FileStreamResult(stream, "application/octet-stream")
					{
							FileDownloadName = System.IO.Path.ChangeExtension(filename, extension + indexExtension)
					};
		}
	}
}
