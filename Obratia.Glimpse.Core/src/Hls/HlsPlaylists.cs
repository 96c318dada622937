/*
 * Generates HLS playlist text for a media file. MasterPlaylist collects Media renditions and
 * VariantStream entries and writes them as tags. The audio playlist subclasses and
 * SubtitlePlaylist write per-track index playlists whose segment lines are query-string URIs
 * carrying the file path, track or channel, and frame range. Each builder writes into a
 * MemoryStream through a StreamWriter, flushes it, rewinds to position 0 and returns the stream.
 * Audio segment boundaries come from video segment timing snapped down to 1024-sample multiples,
 * while subtitle segments use a fixed length. Open playlists are written as LIVE, with no end tag
 * and with the last segment trimmed off; closed ones are VOD and end with #EXT-X-ENDLIST.
 */
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Obratia.Dib;

namespace Obratia.Glimpse.Core.Hls
{
    /// <summary>
    /// Base for one audio track's playlist. Subclasses fix the Soundfield and Name and may add
    /// query parameters, and both URI builders share the path, track and soundfield parameters.
    /// </summary>
    public abstract class AudioPlaylist
    {
        public int Track { get; }

        /// <summary>
        /// Timescale of the audio stream as reported by the properties; GetAudioIndex divides the
        /// remaining duration by it to cap the last segment's seconds.
        /// </summary>
        public long AudioTimeScale { get; }

        public long VideoTimeScale { get; }

        public long VideoFrameDuration { get; }

        /// <summary>
        /// Length of one video segment in VideoTimeScale ticks; every audio segment boundary is
        /// derived from multiples of it.
        /// </summary>
        public long VideoSegmentDuration { get; }

        /// <summary>
        /// Set from the audio properties, then replaced by the MPEG-4 sampling frequency when that
        /// extension exists. It is used both to turn sample counts into seconds and to map video
        /// time onto sample positions.
        /// </summary>
        public int SampleRate { get; }

        public string LanguageCode { get; }

        public abstract Soundfield Soundfield { get; }

        public abstract string Name { get; }

        private readonly string _path;

        /// <summary>
        /// Playlist URI. Unlike segment URIs, it always carries startFrame and frameCount, even
        /// when they are zero. _path is URL-encoded so separators inside it don't split the query
        /// string.
        /// </summary>
        public virtual string GetUri(int startFrame, int frameCount, bool open)
        {
            return $"audio.m3u8?path={WebUtility.UrlEncode(_path)}&startFrame={startFrame}&frameCount={frameCount}&track={Track}&soundfield={Soundfield}&open={open}";
        }

        /// <summary>
        /// Segment URI for index i, zero-padded to five digits (e.g. audio00003.ts). startFrame and
        /// frameCount are added only when positive, so zero means they are left out.
        /// </summary>
        protected virtual string GetSegmentUri(int i, int startFrame, int frameCount, bool open)
        {
            var uri = $"audio{i:00000}.ts?path={WebUtility.UrlEncode(_path)}&track={Track}&soundfield={Soundfield}";

            if (startFrame > 0)
            {
                uri += $"&startFrame={startFrame}";
            }

            if (frameCount > 0)
            {
                uri += $"&frameCount={frameCount}";
            }

            uri += $"&open={open}";

            return uri;
        }

        public AudioPlaylist(
            CAudioProperties properties,
            long videoTimescale,
            long videoFrameDuration,
            long videoSegmentDuration,
            string path,
            int track)
        {
            Track = track;

            AudioTimeScale = properties.GetTimeScale();
            VideoTimeScale = videoTimescale;
            VideoFrameDuration = videoFrameDuration;
            VideoSegmentDuration = videoSegmentDuration;
            SampleRate = properties.GetSampleRate();
            // When the MPEG-4 extension is present, it supplies the sampling frequency that
            // overrides the generic one. Both wrappers are disposed at the end of their blocks.
            using (var extension = properties.GetExtension(CMpeg4AudioProperties.Type))
            {
                if (extension != null)
                {
                    using (var mpeg4 = new CMpeg4AudioProperties(CMediaPropertiesExtension.getCPtr(extension).Handle, false))
                    {
                        SampleRate = mpeg4.GetSamplingFrequency();
                    }
                }
            }
            LanguageCode = properties.GetLanguage().UnpackIsoLanguageCode();

            _path = path;
        }

        /// <summary>
        /// Builds the audio index: after the header, one #EXTINF and URI pair per segment until the
        /// remaining duration is used up. The writer is not disposed, because that would close the
        /// returned MemoryStream.
        /// </summary>
        public Stream GetAudioIndex(int startFrame, int frameCount, long duration, bool open)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);

            writer.WriteLine("#EXTM3U");
            writer.WriteLine("#EXT-X-VERSION:3");
            // Target duration is the whole seconds of a video segment plus one; e.g. 180000 /
            // 90000 = 2 gives 3, leaving headroom over the nominal segment length.
            writer.WriteLine($"#EXT-X-TARGETDURATION:" + ((int)(VideoSegmentDuration / VideoTimeScale) + 1));
            writer.WriteLine("#EXT-X-MEDIA-SEQUENCE:0");
            if (!open)
            {
                writer.WriteLine("#EXT-X-PLAYLIST-TYPE:VOD");
            }
            else
            {
                // we are going to set the duration to the last segment that can possibly be non-empty (so there is
                // always at lease one audio sample available for the last video segment).
                writer.WriteLine("#EXT-X-PLAYLIST-TYPE:LIVE");
                // Integer division keeps whole segments, and then one more is dropped. E.g.
                // duration 500000 with 180000-tick segments gives (2 - 1) * 180000 = 180000;
                // anything under two segments gives zero or less, so no segments are listed.
                duration = ((duration / VideoSegmentDuration) - 1) * VideoSegmentDuration;
            }

            int segment = 0;
            while (duration > 0)
            {
                // Segment length in samples is the gap between consecutive snapped boundaries.
                // Lengths vary slightly (e.g. 95232 then 96256 samples at 48 kHz with 2 s
                // segments), but because each end is the next start, segments never overlap or
                // leave gaps.
                var audioSample = GetAudioSampleForSegment(segment, startFrame);
                var nextAudioSample = GetAudioSampleForSegment(segment + 1, startFrame);
                var length = nextAudioSample - audioSample;
                // The reported length is capped by what remains, so the final segment can be
                // shorter than its sample count.
                var secs = Math.Min((double)length / SampleRate, (double)duration / AudioTimeScale);
                writer.WriteLine("#EXTINF:" + secs.ToString("0.0000", CultureInfo.InvariantCulture) + ",");
                writer.WriteLine(GetSegmentUri(segment++, startFrame, frameCount, open));
                // The loop ends once the subtracted lengths bring duration to zero or below; a
                // non-positive duration from the start yields an empty segment list.
                duration -= length;
            }
            if (!open)
            {
                writer.WriteLine("#EXT-X-ENDLIST");
            }

            writer.Flush();
            stream.Seek(0, SeekOrigin.Begin);
            return stream;
        }

        /// <summary>
        /// Converts segment start plus frame offset from video ticks to a sample index, multiplying
        /// before dividing, then clears the low 10 bits to round down to a multiple of 1024.
        /// Example: 2 s segments (180000 at 90000), 48000 Hz, startFrame 0. Segment 1 gives 96000,
        /// snapped to 95232; segment 2 gives 192000, snapped to 191488.
        /// </summary>
        public long GetAudioSampleForSegment(int segment, int startFrame)
        {
            return ((VideoSegmentDuration * segment + startFrame * VideoFrameDuration) * SampleRate / VideoTimeScale) & ~1023;
        }
    }

    /// <summary>
    /// Stereo rendition built from two chosen source channels, which are appended to both the
    /// playlist URI and the segment URIs.
    /// </summary>
    public class StereoAudioPlaylist : AudioPlaylist
    {
        public int LeftChannel { get; }
        public int RightChannel { get; }

        public override Soundfield Soundfield
        {
            get { return Soundfield.Stereo; }
        }

        public override string GetUri(int startFrame, int frameCount, bool open)
        {
            return base.GetUri(startFrame, frameCount, open) + $"&left={LeftChannel}&right={RightChannel}";
        }

        protected override string GetSegmentUri(int i, int startFrame, int frameCount, bool open)
        {
            return base.GetSegmentUri(i, startFrame, frameCount, open) + $"&left={LeftChannel}&right={RightChannel}";
        }

        public override string Name
        {
            // Track and both channels are padded to two digits, and the Soundfield text serves as
            // both prefix and label.
            get { return $"{Soundfield}Track_{Track:00} {Soundfield} (Left: {LeftChannel:00} Right: {RightChannel:00})"; }
        }

        public StereoAudioPlaylist(
            CAudioProperties properties,
            long videoTimescale,
            long videoFrameDuration,
            long videoSegmentDuration,
            string path,
            int track,
            int leftChannel,
            int rightChannel) : 
            base(properties, videoTimescale, videoFrameDuration, videoSegmentDuration, path,  track)
        {
            LeftChannel = leftChannel;
            RightChannel = rightChannel;
        }
    }

    /// <summary>
    /// Surround rendition; it adds no query parameters beyond the base URIs.
    /// </summary>
    public class SurroundAudioPlaylist : AudioPlaylist
    {
        public override Soundfield Soundfield
        {
            get { return Soundfield.Surround; }
        }

        public override string Name
        {
            get { return $"{Soundfield}Track_{Track:00} {Soundfield}"; }
        }

        public SurroundAudioPlaylist(
            CAudioProperties properties,
            long videoTimescale,
            long videoFrameDuration,
            long videoSegmentDuration,
            string path,
            int track) :
            base(properties, videoTimescale, videoFrameDuration, videoSegmentDuration, path, track)
        {
        }
    }

    /// <summary>
    /// Collects renditions and variant streams in insertion order and serialises them as a master
    /// playlist.
    /// </summary>
    public class MasterPlaylist
    {
        private readonly List<Media> _media;
        public IEnumerable<Media> Media
        {
            get { return _media; }
        }

        /// <summary>
        /// These filtered views are evaluated lazily over the live list, so media added later show
        /// up in later enumerations.
        /// </summary>
        public IEnumerable<Media> AudioMedia
        {
            get { return _media.Where(m => m.Type == MediaType.Audio); }
        }

        public IEnumerable<Media> VideoMedia
        {
            get { return _media.Where(m => m.Type == MediaType.Video); }
        }

        public IEnumerable<Media> SubtitleMedia
        {
            get { return _media.Where(m => m.Type == MediaType.Subtitles || m.Type == MediaType.ClosedCaptions); }
        }

        private readonly List<VariantStream> _variantStreams;
        public IEnumerable<VariantStream> VariantStreams
        {
            get { return _variantStreams; }
        }

        public MasterPlaylist()
        {
            _media = new List<Media>();
            _variantStreams = new List<VariantStream>();
        }

        public void AddMedia(Media media)
        {
            _media.Add(media);
        }

        public void AddVariantStream(VariantStream variantStream)
        {
            _variantStreams.Add(variantStream);
        }

        /// <summary>
        /// Writes audio renditions, then subtitle and closed-caption renditions, then variant
        /// streams. Video-type Media stay in the list but are not written here. The StreamWriter is
        /// left undisposed, because disposing it would close the returned stream.
        /// </summary>
        public Stream ToStream()
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);

            // variant playlist
            writer.WriteLine("#EXTM3U");
            writer.WriteLine("#EXT-X-VERSION:3");

            foreach (var media in AudioMedia)
            {
                writer.WriteLine(media.ToTag());
            }

            foreach (var captions in SubtitleMedia)
            {
                writer.WriteLine(captions.ToTag());
            }

            foreach (var variant in _variantStreams)
            {
                writer.WriteLine(variant.ToTag());
            }

            writer.Flush();
            stream.Seek(0, SeekOrigin.Begin);
            return stream;
        }
    }

    public class Media
    {
        public MediaType Type { get; }
        public string Uri { get; }
        public string GroupId { get; }
        public string Language { get; set; }
        public string Name { get; }
        public bool? Autoselect { get; set; }
        public bool? Default { get; set; }
        public int? Channels { get; set; }

        public Media(MediaType type, string uri, string groupId, string name)
        {
            Type = type;
            Uri = uri;
            GroupId = groupId;
            Name = name;
        }

        /// <summary>
        /// Builds one #EXT-X-MEDIA line. TYPE, GROUP-ID, NAME and URI are always written; LANGUAGE,
        /// DEFAULT, AUTOSELECT and CHANNELS appear only when set. Values are placed inside quotes
        /// as given.
        /// </summary>
        public StringBuilder ToTag()
        {
            var list = new List<string> ();
            list.Add($"TYPE={ToTag(Type)}");
            list.Add("GROUP-ID=\"" + GroupId + "\"");
            list.Add("NAME=\"" + Name + "\"");
            list.Add("URI=\"" + Uri + "\"");
            if (Language != null) list.Add("LANGUAGE=\"" + Language + "\"");
            if (Default != null) list.Add($"DEFAULT={ToTag(Default.Value)}");
            if (Autoselect != null) list.Add($"AUTOSELECT={ToTag(Autoselect.Value)}");
            if (Channels != null) list.Add($"CHANNELS=\"{Channels.Value}\"");

            var sb = new StringBuilder();

            sb.Append("#EXT-X-MEDIA:");
            sb.AppendJoin(',', list);

            return sb;
        }

        private static string ToTag(bool value)
        {
            return value ? "YES" : "NO";
        }

        /// <summary>
        /// Maps to the HLS TYPE values. Any other enum value throws ArgumentOutOfRangeException,
        /// which aborts the whole ToTag call.
        /// </summary>
        private static string ToTag(MediaType value)
        {
            switch (value)
            {
                case MediaType.Audio:
                    return "AUDIO";
                case MediaType.Video:
                    return "VIDEO";
                case MediaType.Subtitles:
                    return "SUBTITLES";
                case MediaType.ClosedCaptions:
                    return "CLOSED-CAPTIONS";
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }

    /// <summary>
    /// Playlist for one caption track. Its segments follow a fixed SegmentDuration in video
    /// timescale ticks, not sample-aligned boundaries.
    /// </summary>
    public class SubtitlePlaylist
    {
        public enum CaptionFormat
        {
            CEA608,
            CEA708,
            TTXT,
            VBI,
        }

        public CaptionFormat Format { get; }

        public long VideoFrameDuration;
        public long VideoTimeScale;
        public long SegmentDuration;

        private readonly string _path;
        public int Channel { get; }

        public SubtitlePlaylist(CVideoProperties videoProperties, long segmentDuration, string path, CaptionFormat format, int channel)
        {
            Format = format;
            Channel = channel;
            VideoFrameDuration = videoProperties.GetFrameDuration();
            VideoTimeScale = videoProperties.GetTimeScale();
            SegmentDuration = segmentDuration;
            _path = path;
        }

        public Stream GetSubtitleIndex(int startFrame, int frameCount, long duration, bool open)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);

            writer.WriteLine("#EXTM3U");
            writer.WriteLine("#EXT-X-VERSION:3");
            // Target duration is written as a fixed one second; the actual segment lengths come
            // from SegmentDuration.
            writer.WriteLine($"#EXT-X-TARGETDURATION:1");
            writer.WriteLine("#EXT-X-MEDIA-SEQUENCE:0");
            if (!open)
            {
                writer.WriteLine("#EXT-X-PLAYLIST-TYPE:VOD");
            }
            else
            {
                // we are going to set the duration to the last segment that can possibly be non-empty (so there is
                // always at lease some captions available for the last video segment).
                writer.WriteLine("#EXT-X-PLAYLIST-TYPE:LIVE");
                // Same trimming as the audio index: whole segments minus one. E.g. 225000 with
                // 90000-tick segments gives (2 - 1) * 90000 = 90000, a single segment.
                duration = ((duration / SegmentDuration) - 1) * SegmentDuration;
            }

            int segment = 0;
            while (duration > 0)
            {
                // Each segment lasts SegmentDuration except the last, which lasts whatever
                // remains. E.g. duration 225000, SegmentDuration 90000 and timescale 90000 give
                // 1.00, 1.00 and 0.50.
                var secs = (double)Math.Min(SegmentDuration, duration) / VideoTimeScale;
                writer.WriteLine("#EXTINF:" + secs.ToString("0.00", CultureInfo.InvariantCulture) + ",");

                // Segment URIs mirror the audio ones: five-digit index, encoded path, format and
                // channel, with startFrame and frameCount added only when positive.
                var uri = $"subtitle{segment++:00000}.vtt?path={WebUtility.UrlEncode(_path)}&format={Format}&channel={Channel}";

                if (startFrame > 0)
                {
                    uri += $"&startFrame={startFrame}";
                }

                if (frameCount > 0)
                {
                    uri += $"&frameCount={frameCount}";
                }

                uri += $"&open={open}";
                writer.WriteLine(uri);
                duration -= SegmentDuration;
            }
            if (!open)
            {
                writer.WriteLine("#EXT-X-ENDLIST");
            }

            writer.Flush();
            stream.Seek(0, SeekOrigin.Begin);
            return stream;
        }

        /// <summary>
        /// Playlist URI; it always carries startFrame and frameCount, even when zero.
        /// </summary>
        public string GetUri(int startFrame, int frameCount, bool open)
        {
            return $"subtitle.m3u8?path={WebUtility.UrlEncode(_path)}&startFrame={startFrame}&frameCount={frameCount}&format={Format}&channel={Channel}&open={open}";
        }
    }

    /// <summary>
    /// One #EXT-X-STREAM-INF entry. Audio and Subtitles name rendition groups and are written only
    /// when non-null.
    /// </summary>
    public class VariantStream
    {
        public string Uri { get; }
        public int ProgramId { get; }
        public string Name { get; }
        public long Bandwidth { get; }
        public string Codecs { get; }

        public string Resolution { get; set; }
        public string Audio { get; set; }
        public string Subtitles { get; set; }

        public VariantStream(
            string uri, 
            int programId, 
            string name, 
            long bandwidth, 
            string codecs)
        {
            Uri = uri;
            ProgramId = programId;
            Name = name;
            Bandwidth = bandwidth;
            Codecs = codecs;
        }

        public StringBuilder ToTag()
        {
            var elements = new List<string> ();
            elements.Add($"PROGRAM-ID={ProgramId}");
            elements.Add("NAME=\"" + Name + "\"");
            elements.Add($"BANDWIDTH={Bandwidth}");
            elements.Add("CODECS=\"" + Codecs + "\"");
            if (Resolution != null) elements.Add("RESOLUTION=" + Resolution);
            if (Audio != null) elements.Add("AUDIO=\"" + Audio + "\"");
            // Only whether Subtitles is non-null matters here: the group written is always
            // "subtitles", not the property's value.
            if (Subtitles != null) elements.Add("SUBTITLES=\"subtitles\"");

            var sb = new StringBuilder();

            sb.Append("#EXT-X-STREAM-INF:");
            sb.AppendJoin(',', elements);
            // The URI goes on its own line after the tag, as HLS expects for stream entries.
            sb.AppendLine();
            sb.Append(Uri);

            return sb;
        }
    }
}
