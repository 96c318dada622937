/*
 * Writes HLS playlists into memory. The video index lists segments that cover a duration, and the
 * error index lists one empty segment. Durations are in TimeScale units. When a path was given,
 * segment URLs carry it and the playback options as query parameters.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using Obratia.Glimpse.Core.Models;

namespace Obratia.Glimpse.Core.Hls
{
    public class VideoPlaylist
    {
        private readonly string? _path;

        public long SegmentDuration { get; }

        public long TimeScale { get; }

        public VideoPlaylist(long timeScale, long segmentDuration, string? path)
        {
            TimeScale = timeScale;
            SegmentDuration = segmentDuration;
            _path = path;
        }

        public Stream GetVideoIndex(int startFrame, int frameCount, long duration, Variant variant, bool open, bool loop, bool drawAlphaChannel, VideoScope videoScope)
        {
            var stream = new MemoryStream();
            TextWriter writer = new StreamWriter(stream);
            writer.WriteLine("#EXTM3U");
            writer.WriteLine("#EXT-X-VERSION:3");
            // Integer seconds of one segment plus one: SegmentDuration 180000 at TimeScale 90000
            // gives 2 + 1 = 3.
            writer.WriteLine("#EXT-X-TARGETDURATION:" + ((int)(SegmentDuration / TimeScale) + 1).ToString());
            writer.WriteLine("#EXT-X-MEDIA-SEQUENCE:0");

            if (!open)
            {
                writer.WriteLine("#EXT-X-PLAYLIST-TYPE:VOD");
            }
            else
            {
                writer.WriteLine("#EXT-X-PLAYLIST-TYPE:LIVE");
                // A live list drops any partial segment and the last whole one: a duration of
                // 1000000 with segments of 180000 gives (5 - 1) * 180000 = 720000.
                duration = (duration / SegmentDuration - 1) * SegmentDuration;
            }

            int segmentIndex = 0;
            for (; duration > 0; duration -= SegmentDuration)
            {
                // The last segment holds the remainder: a duration of 400000 with segments of
                // 180000 at TimeScale 90000 gives 2.00, 2.00 and 0.44 seconds.
                double segmentSeconds = (double)Math.Min(SegmentDuration, duration) / TimeScale;
                writer.WriteLine("#EXTINF:" + segmentSeconds.ToString("0.00", CultureInfo.InvariantCulture) + ",");

                string segment;
                if (_path == null)
                {
                    // Segments are numbered from segment00000.ts with five zero-padded digits.
                    segment = $"segment{segmentIndex++:00000}.ts";
                }
                else
                {
                    segment = $"segment{segmentIndex++:00000}.ts?path={WebUtility.UrlEncode(_path)}&width={variant.Width}&bitrate={variant.Bitrate}&open={open}";

                    if (variant.Deinterlace.HasValue)
                        segment += "&deinterlace=" + variant.Deinterlace.ToString();

                    if (startFrame > 0)
                        segment += $"&startFrame={startFrame}";

                    if (frameCount > 0)
                        segment += $"&frameCount={frameCount}";

                    if (loop)
                        segment += "&loop=true";

                    segment += $"&drawAlphaChannel={drawAlphaChannel}";

                    if (videoScope != VideoScope.None)
                        segment += $"&videoScope={videoScope}";
                }

                writer.WriteLine(segment);
            }

            // Only VOD lists are closed; a live list stays open so the player refreshes it.
            if (!open)
                writer.WriteLine("#EXT-X-ENDLIST");

            // The writer is flushed but not disposed, because disposing a StreamWriter closes the
            // MemoryStream. The stream is rewound so the caller reads from the start.
            writer.Flush();
            stream.Seek(0, SeekOrigin.Begin);
            return stream;
        }

        public Stream GetErrorIndex(Variant variant)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.WriteLine("#EXTM3U");
            writer.WriteLine("#EXT-X-VERSION:3");
            writer.WriteLine("#EXT-X-TARGETDURATION:" + ((int)(SegmentDuration / TimeScale) + 1).ToString());
            writer.WriteLine("#EXT-X-MEDIA-SEQUENCE:0");
            writer.WriteLine("#EXT-X-PLAYLIST-TYPE:VOD");
            // One zero-length segment, with only path, width and bitrate as parameters.
            writer.WriteLine("#EXTINF:" + 0.ToString("0.00", CultureInfo.InvariantCulture) + ",");

            string segment;
            if (_path == null)
                segment = "segment00000.ts";
            else
                segment = $"segment00000.ts?path={WebUtility.UrlEncode(_path)}&width={variant.Width}&bitrate={variant.Bitrate}";

            writer.WriteLine(segment);
            writer.WriteLine("#EXT-X-ENDLIST");
            writer.Flush();
            stream.Seek(0, SeekOrigin.Begin);
            return stream;
        }
    }
}
