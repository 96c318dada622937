/*
 * Turns caption metadata embedded in an indexed video into WebVTT segments, one output stream per
 * segment. The constructor prepares a caption converter, and Start sets up a VTT converter and
 * runs Read on a background task. Read walks video samples from a preroll point and feeds their
 * metadata through both converters. It writes each VTT sample whose frame falls in the current
 * segment into a MetadataMediaModel for that segment's stream. Other threads extend the run with
 * Add, handing over the next contiguous segment through the single `_segmentToAdd` slot, guarded
 * by Monitor on `_segments`. When Read finishes it disposes the converters and properties and
 * resets `_currentFrame`.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Obratia.Dib;
using Obratia.Glimpse.Core.Hls;

namespace Obratia.Glimpse.Core.Models;

public class MetadataSegmentModel
{
   /// <summary>
   /// Segments accepted by the reader but not yet started; also the monitor object for the handoff
   /// between Add and Read.
   /// </summary>
   private readonly List<SegmentInfo> _segments = new();
   private readonly CancellationToken _cancellationToken;
   private readonly IndexerModel _indexer;
   /// <summary>
   /// int.MinValue marks that no run is active: int.MinValue + 60 is -2147483588, which no
   /// non-negative request frame matches, so Add returns false.
   /// </summary>
   private int _currentFrame = int.MinValue;
   private readonly int _segmentFrames;
   private readonly CMediaFilter _subtitleConverter;
   private readonly CVideoProperties _properties;
   private CSubtitleConverter _vttConverter;
   /// <summary>
   /// One-slot mailbox from Add to the reader; non-null only while an Add call is waiting.
   /// </summary>
   private SegmentInfo _segmentToAdd = null;
   private const long Preroll = 5; // pre-roll in seconds
   /// <summary>
   /// For these canonical formats, and always for VBI, Read calls ReadVideoData before the sample's
   /// metadata is used.
   /// </summary>
   private static readonly ISet<uint> FormatsRequiringVideoData = new HashSet<uint>()
   {
		  VideoFormat.DVC25,
		  VideoFormat.DVCPRO25,
		  VideoFormat.DVCPRO50,
		  VideoFormat.DVCPRO100,
		  VideoFormat.DVCPROHD,
		  VideoFormat.MPEG1,
		  VideoFormat.MPEG2,
		  VideoFormat.MPEG4,
		  VideoFormat.AVC,
		  VideoFormat.HEVC,
		  VideoFormat.H264,
		  VideoFormat.H265,
		  VideoFormat.ProRes,
		  VideoFormat.DNxHD
   };

   /// <summary>
   /// Creates the caption converter with an output format chosen from the caption format, and feeds
   /// it a copy of the indexer's video properties without the VbiDecompressor extension. The copy
   /// is kept because the original is disposed at the end of the using block.
   /// </summary>
   public MetadataSegmentModel(CancellationToken cancellationToken, IndexerModel indexer, int segmentFrames, SubtitlePlaylist.CaptionFormat format, int channel)
   {
      _cancellationToken = cancellationToken;
      _indexer = indexer;
      _segmentFrames = segmentFrames;
      Format = format;
      Channel = channel;
      _subtitleConverter = CMediaFilterInventory.CreateInstance(FilterType.CaptionSubtitleConverter);
      uint outputFormat = Format switch
      {
         SubtitlePlaylist.CaptionFormat.CEA608 => SubtitleFormat.C608,
         SubtitlePlaylist.CaptionFormat.VBI => SubtitleFormat.C608,
         SubtitlePlaylist.CaptionFormat.CEA708 => SubtitleFormat.C708,
         SubtitlePlaylist.CaptionFormat.TTXT => SubtitleFormat.TTXT,
         _ => SubtitleFormat.C608
      };

      ResultEx.Check(_subtitleConverter.SetProperty(CodeBookProperty.MediaFilter.OutputFormat, outputFormat));
      using (CVideoProperties videoProperties = _indexer.GetVideoProperties())
      {
         _properties = new CVideoProperties(videoProperties);
         ResultEx.Check(_properties.RemoveExtension(PropertiesExtensionType.VbiDecompressor));
         ResultEx.Check(_subtitleConverter.AddInputMedia(_properties));
         ResultEx.Check(_subtitleConverter.Begin());
      }
   }

   public SubtitlePlaylist.CaptionFormat Format
   {
      get;
   }

   public int Channel
   {
      get;
   }

   /// <summary>
   /// Accepts a segment only if it directly follows the current one. With 60 frames per segment and
   /// `_currentFrame` at 120, only 180 can succeed. `lock (this)` lets just one caller occupy the
   /// slot at a time.
   /// </summary>
   public bool Add(int requestFrame, Stream mediaStream)
   {
      lock (this)
      {
         if (_currentFrame + _segmentFrames != requestFrame)
         {
            return false;
         }

         var segment = new SegmentInfo
         {
            RequestFrame = requestFrame,
            MediaStream = mediaStream
         };

         lock (_segments)
         {
            // Publishing the segment and pulsing wakes the reader if it is waiting in Read.
            _segmentToAdd = segment;
            Monitor.PulseAll(_segments);

            // idea here is to have a opportunity to shift what's being sent, maybe there 
            // _is_ a more appropriate frame buffered that we can provide
            if (!Monitor.Wait(_segments, 5000) && _segmentToAdd == segment)
            {
               // On timeout a still-pending segment is withdrawn so the reader cannot latch it later.
               _segmentToAdd = null;
               return false;
            }

            // The wait may end by timeout just after the reader took the segment, so success is
            // judged by whether `_currentFrame` moved to this frame, not by how the wait ended.
            _segmentToAdd = null;

            // False when the reader was draining, since CheckPendingSegment then drops the segment
            // without advancing `_currentFrame`.
            return _currentFrame == requestFrame;
         }
      }
   }

   /// <summary>
   /// The result is in time-scale units: the preroll frame index times the frame duration.
   /// </summary>
   private long GetPrerollTime(int requestFrame)
   {
      return _properties.GetFrameDuration() * GetPrerollFrame(requestFrame);
   }

   private int GetPrerollFrame(int requestFrame)
   {
      // Backs off Preroll seconds, rounded up to whole frames. With time scale 30000 and frame
      // duration 1001, 150000/1001 = 149.85, so 150 frames: request 600 gives 450 and request 100
      // clamps to 0.
      int frame = requestFrame - (int)Math.Ceiling(_properties.GetTimeScale() * Preroll / (double)_properties.GetFrameDuration());
      return frame >= 0 ? frame : 0;
   }

   /// <summary>
   /// Set up the VTT converter and start Read on a thread pool task. The converter's starting time
   /// is the preroll time, matching where Read's traverser begins.
   /// </summary>
   public Task Start(int requestFrame, int maxFrame, Stream mediaStream, Microsoft.Extensions.Logging.ILogger logger)
   {
      _vttConverter = CSubtitleConverterInventory.CreateInstance(FilterType.CaptionVttConverter);
      using var subtitleMedia = _subtitleConverter.GetOutputMedia(0);
      ResultEx.Check(_vttConverter.SetProperty(CodeBookProperty.CaptionVttConverter.StartingTime, GetPrerollTime(requestFrame)));
      int channelOffset = Format switch
      {
         SubtitlePlaylist.CaptionFormat.CEA608 => -1,
         SubtitlePlaylist.CaptionFormat.VBI => -1,
         SubtitlePlaylist.CaptionFormat.CEA708 => 9,
         _ => 0
      };
      // The channel is shifted by caption format: CEA608 and VBI channel 1 become 0, and CEA708
      // service 1 becomes 10. Other formats are unchanged.
      int captionChannel = Channel + channelOffset;
      if (captionChannel >= 100)
      {
         // Values of 100 or more have their decimal digits read as hexadecimal, so 105 becomes
         // 0x105, which is 261.
         captionChannel = Convert.ToInt32($"0x{captionChannel}", 16);
      }

      ResultEx.Check(_vttConverter.SetProperty(CodeBookProperty.CaptionVttConverter.CaptionChannel, captionChannel));
      ResultEx.Check(_vttConverter.SetProperty(CodeBookProperty.CaptionVttConverter.Immediate, false));
      ResultEx.Check(_vttConverter.SetProperty(CodeBookProperty.CaptionVttConverter.CaptionXDS, true));
      ResultEx.Check(_vttConverter.SetProperty(CodeBookProperty.CiemConverter.VttUseLineNumbers, true));
      ResultEx.Check(_vttConverter.SetInputProperties(subtitleMedia as CSubtitleProperties));
      ResultEx.Check(_vttConverter.SetFourProperty(CodeBookProperty.MediaFilter.OutputFormat, SubtitleFormat.VTT));
      ResultEx.Check(_vttConverter.AddInputMedia(subtitleMedia));
      ResultEx.Check(_vttConverter.Begin());
      using var outputProperties = _vttConverter.GetOutputProperties();
      // Any existing decoder buffer extension is removed first, so only the extension added below
      // remains.
      ResultEx.Check(outputProperties.RemoveExtension(CDecoderBufferProperties.Type));
      using CMediaPropertiesExtension extension = outputProperties.GetExtension(CDecoderBufferProperties.Type);
      // An HLS WebVTT timestamp map that ties local time zero to MPEG-TS time zero.
      byte[] timestampMapHeader = Encoding.ASCII.GetBytes("X-TIMESTAMP-MAP=MPEGTS:0,LOCAL:00:00:00.000\r\n\r\n");
      GCHandle pinnedHeader = GCHandle.Alloc(timestampMapHeader, GCHandleType.Pinned);
      using CByteArray data = new CByteArray(pinnedHeader.AddrOfPinnedObject(), timestampMapHeader.Length);
      pinnedHeader.Free();
      using CDecoderBufferProperties prop = new CDecoderBufferProperties(data);
      ResultEx.Check(outputProperties.AddExtension(prop));
      // Errors are logged and rethrown, so the returned task faults instead of ending quietly.
      return Task.Run(delegate
      {
         try
         {
            Read(new SegmentInfo
            {
               RequestFrame = requestFrame,
               MediaStream = mediaStream
            }, maxFrame);
         }
         catch (Exception e)
         {
            logger.LogError(e, "An error occured in MetadataSegmentModel.Read()");
            throw;
         }
      });
   }

   /// <summary>
   /// Runs on the reader thread. The unlocked null check skips the lock when no Add is waiting. A
   /// pending segment is queued only if the reader is not draining and the segment is contiguous.
   /// Either way the slot is cleared and waiters are pulsed, so Add stops waiting and reads the
   /// outcome from `_currentFrame`.
   /// </summary>
   private void CheckPendingSegment(bool drain)
   {
      if (_segmentToAdd == null)
      {
         return;
      }

      lock (_segments)
      {
         if (!drain && _segmentToAdd.RequestFrame == _currentFrame + _segmentFrames)
         {
            _segments.Add(_segmentToAdd);
            _currentFrame = _segmentToAdd.RequestFrame;
         }

         _segmentToAdd = null;
         Monitor.PulseAll(_segments);
      }
   }

   /// <summary>
   /// Must be called under the `_segments` lock with at least one queued segment, since First
   /// throws on an empty list. It disposes the finished model and opens a new one on the next
   /// segment's stream.
   /// </summary>
   private SegmentInfo GetNextSegment(ref MetadataMediaModel media)
   {
      var info = _segments.First();
      _segments.Remove(info);
      media?.Dispose();
      using (var properties = _vttConverter.GetOutputProperties())
      {
         media = new MetadataMediaModel(properties, info.MediaStream);
      }

      return info;
   }

   private bool RequiresVideoData(CContainerReader reader)
   {
      if (Format == SubtitlePlaylist.CaptionFormat.VBI)
      {
         return true;
      }

      using CVideoProperties videoProperties = reader.GetVideoProperties(0);
      uint canonicalFormat = VideoFormat.GetCanonicalFormat(videoProperties.GetFormat());
      return FormatsRequiringVideoData.Contains(canonicalFormat);
   }

   private void Read(SegmentInfo info, int maxFrame)
   {
      using var subtitleMedia = _subtitleConverter.GetOutputMedia(0);
      using var extension = subtitleMedia.GetExtension(CCaptionProperties.Type);
      using var captionProperties = CCaptionProperties.Upcast(extension);
      long frameDuration = captionProperties.GetFrameDuration();
      using var outputProperties = _vttConverter.GetOutputProperties();
      MetadataMediaModel media = new MetadataMediaModel(outputProperties, info.MediaStream);
      // Traversal starts at the preroll frame so the converters see the captions leading up to the
      // requested frame.
      using var traverser = _indexer.GetVideoTraverser(GetPrerollFrame(info.RequestFrame), true);
      using var reader = _indexer.GetContainerReader();
      bool requiresVideoData = RequiresVideoData(reader);
      bool done = false;
      // startFrame stays at the first request frame. Setting `_currentFrame` here lets Add accept
      // RequestFrame + segmentFrames next.
      int startFrame = (_currentFrame = info.RequestFrame);
      var begun = false;
      while (true)
      {
         CheckPendingSegment(done);
         while (true)
         {
            // Everything the caption converter has produced is moved into the VTT converter before
            // VTT output is read.
            ResultEx.Check(_subtitleConverter.ReadSample(0, out var sample));
            if (sample is null) 
               break;

            ResultEx.Check(_vttConverter.WriteSample(0, sample));
            sample.Dispose();
         }

         while (true)
         {
            ResultEx.Check(_vttConverter.ReadSample(out var subtitleSample));
            if (subtitleSample is null)
            {
               break;
            }

            begun = true;
            // The sample time is rounded up to a frame: with frame duration 1001, time 60060 is
            // frame 60 and 60061 is frame 61.
            int sampleFrame = (int)Math.Ceiling(subtitleSample.GetTime() / (double)frameDuration);
            // endFrame is inclusive. With maxFrame 100, request 60 and 60-frame segments, 119 is
            // capped to 99.
            int endFrame = info.RequestFrame + _segmentFrames - 1;
            if (maxFrame > 0 && endFrame > maxFrame)
            {
               endFrame = maxFrame - 1;
            }

            // A sample past the segment end closes the current stream and moves to a queued
            // segment, or waits up to 5 s for one. If a sample lies beyond several segments, each
            // segment skipped is drained without samples. If nothing arrives, done is set and
            // samples past the end are dropped.
            while (sampleFrame > endFrame && !done)
            {
               media?.Drain();
               lock (_segments)
               {
                  // first trigger a write on the next request
                  if (_segments.Count > 0)
                  {
                     info = GetNextSegment(ref media);
                     endFrame = info.RequestFrame + _segmentFrames - 1;
                     continue;
                  }

                  // then wait a bounded time for an incoming request if we didn't start one
                  Monitor.Wait(_segments, 5000);

                  // check to see if that incoming request has arrived and latched in
                  CheckPendingSegment(done);

                  // finally if nothing arrived to start a new stream, stop for the duration
                  if (_segments.Count > 0)
                  {
                     info = GetNextSegment(ref media);
                     endFrame = info.RequestFrame + _segmentFrames - 1;
                  }
                  else
                  {
                     done = true;
                  }

                  Monitor.PulseAll(_segments);
               }
            }

            // Samples before startFrame, which come from the preroll, are never written.
            if (sampleFrame >= startFrame && sampleFrame <= endFrame)
            {
               using var dataReference = subtitleSample.GetLockedDataReference();
               if (dataReference is not null)
               {
                  media.Write(subtitleSample);
               }
            }

            subtitleSample.Dispose();
         }

         if (done || _cancellationToken.IsCancellationRequested)
         {
            // only drain if we added something
            // this avoids destabilizing a media from an already
            // unnecessary close
            if (begun)
            {
               media?.Drain();
            }

            break;
         }

         // When the traverser is exhausted, done is set and the loop runs once more. That pass
         // empties both converters and drains before leaving.
         CVideoSample videoSample = null;
         if (traverser != null)
            ResultEx.Check(traverser.ReadVideoSample(0, out videoSample));
         if (videoSample is null)
         {
            done = true;
            continue;
         }

         // Samples hinted Exclude are skipped.
         if ((videoSample.GetHint() & CMediaSample.Exclude) != 0)
         {
            videoSample.Dispose();
            continue;
         }

         if (requiresVideoData)
         {
            ResultEx.Check(reader.ReadVideoData(0, videoSample));
         }

         CMetadata sampleMetadata;
         if (Format == SubtitlePlaylist.CaptionFormat.VBI)
         {
            // compressed VBI metadata doesn't kindly accept NULL metadata
            sampleMetadata = new CMetadata();
            ResultEx.Check(videoSample.SetMetadata(sampleMetadata));
            ResultEx.Check(CCompressedVbiMetadata.Detach(_properties, videoSample, sampleMetadata));
         }
         else
         {
            ResultEx.Check(reader.ReadVideoMetadata(0, videoSample));
            sampleMetadata = videoSample?.GetMetadata();
         }

         using CMetadata metadata = sampleMetadata;
         // Frame index from composition time. It is marked Splice at each segment boundary counted
         // from startFrame: with start 600 and 60-frame segments, frames 600, 660, 720 and so on.
         // Preroll frames are never marked.
         int frame = (int)(videoSample.GetCompositionTime() / _properties.GetFrameDuration());
         if (frame >= startFrame && (frame - startFrame) % _segmentFrames == 0)
         {
            ResultEx.Check(videoSample.SetHint(videoSample.GetHint() | CMediaSample.Splice));
         }

         using CDateTimeOffsetMetadata element = new CDateTimeOffsetMetadata();

         using Obratia.Dib.DateTimeOffset time = new Obratia.Dib.DateTimeOffset();
         using Obratia.Dib.DateTimeOffset dateTimeOffset = time.AddTicks(_properties.GetFrameDuration() * frame, _properties.GetTimeScale());
         // The offset is frame times frame duration, in time-scale units.
         ResultEx.Check(element.SetDateTimeOffset(dateTimeOffset));
         // On the non-VBI path the sample may have no metadata, and then the timestamp element is
         // not attached.
         if (metadata != null)
         {
            ResultEx.Check(metadata.AddElement(element));
         }

         ResultEx.Check(_subtitleConverter.WriteSample(0, videoSample));
         // If no VTT output has appeared by more than two segments past the request (frame 721 for
         // request 600 with 60-frame segments), reading stops.
         if (!begun && frame > info.RequestFrame + (_segmentFrames * 2))
         {
            done = true;
            videoSample.Dispose();
         }
         else
         {
            videoSample.Dispose();
         }
      }

      // Cleanup ends and disposes both converters and the copied properties. Resetting
      // `_currentFrame` makes every later Add return false.
      media?.Dispose();
      if (_subtitleConverter is not null)
      {
         ResultEx.Check(_subtitleConverter.End());
      }

      _subtitleConverter?.Dispose();
      if (_vttConverter is not null)
      {
         ResultEx.Check(_vttConverter.End());
      }

      _vttConverter?.Dispose();
      _properties?.Dispose();
      _currentFrame = int.MinValue;
   }
}
