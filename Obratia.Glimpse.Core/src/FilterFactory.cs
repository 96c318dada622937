/*
 * Builds, configures and starts the media filters used elsewhere: audio format and channel-map
 * converters, video format converters, resizers, an overlay compositor, and JPEG, PNG, AAC and
 * H.264 compressors. Most factories follow one pattern: create the filter from its inventory,
 * throw if the result is null, set input properties and options, call Begin, then hand the started
 * filter to the caller. Overlays take a longer path: GetVideoOverlay asks GetBitmap for a decoded
 * and resized bitmap, which comes from a process-wide static cache or is built by
 * CreateOverlayInfo. CreateOverlayInfo reads SVG or PNG data through a container reader, resizes
 * it and returns the bitmap as an OverlayInfo. Cached bitmaps stay until ClearCache is called.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Obratia.Dib;

namespace Obratia.Glimpse.Core
{
    using static CodeBookProperty;
    using Settings;

    /// <summary>
    /// Stateless apart from the overlay cache, so every factory can be called on its own; each
    /// results of setup calls is passed through Check() before the next step runs.
    /// </summary>
    public static class FilterFactory
    {
        /// <summary>
        /// Takes the output format of the filter's first output (index 0) and builds a converter
        /// for it. The cast throws InvalidCastException if that output is not audio.
        /// </summary>
        public static CAudioConverter GetAudioConverter(CAudioFilter filter)
        {
            // The properties are disposed as soon as the converter has been configured from them,
            // so the returned converter does not depend on this wrapper.
            using (var properties = (CAudioProperties)filter.GetOutputMedia (0))
            {
                return GetAudioConverter(properties);
            }
        }

        /// <summary>
        /// Converts any input audio to 16-bit little-endian integer samples. Input properties and
        /// output format must both be set before Begin is called.
        /// </summary>
        public static CAudioConverter GetAudioConverter(CAudioProperties properties)
        {
            var audioConverter = CAudioConverterInventory.CreateInstance(FilterType.AudioFormatConverter);
            if (audioConverter == null)
            {
                throw new CreationException();
            }
            audioConverter.SetInputProperties(properties).Check();
            audioConverter.SetProperty(MediaFilter.OutputFormat, AudioFormat.Int16L).Check();
            audioConverter.Begin().Check();
            return audioConverter;
        }

        /// <summary>
        /// Fills one slot of the channel-map array with a property bag. Track is always 0,
        /// ChannelIndex picks which input channel feeds the slot, and ChannelLabel says which
        /// speaker position the slot is.
        /// </summary>
        private static void ConfigureChannel(CVariantArray channels, int channelSource, int channelIndex, int channelLabel)
        {
            using (var channel = new CProperties())
            {
                channel.SetProperty(AudioChannelMapConverter.Track, 0).Check();
                channel.SetProperty(AudioChannelMapConverter.ChannelIndex, channelSource).Check();
                channel.SetProperty(AudioChannelMapConverter.ChannelLabel, channelLabel).Check();

                using (var cVariant = new CVariant(channel))
                {
                    // The variant is disposed after Set, so the array must keep its own reference
                    // to the bag for the mapping to survive.
                    channels.Set(channelIndex, cVariant).Check();
                }
            }
        }

        /// <summary>
        /// Builds a two-channel output whose left and right come from chosen input channels. For
        /// example, sources 2 and 3 place input channels 2 and 3 in output slots 0 and 1, labelled
        /// Left and Right.
        /// </summary>
        public static CAudioFanInConverter GetAudioChannelMapConverter(CAudioProperties audioProperties, int leftChannelSource, int rightChannelSource)
        {
            var audioChannelMapConverter = CAudioFanInConverterInventory.CreateInstance(FilterType.AudioChannelMapConverter) ?? throw new CreationException();
            using (var channels = new CVariantArray(2))
            {
                // The slot index decides output order, so Left has to stay at 0 and Right at 1 to
                // match the two-element array.
                ConfigureChannel(channels, leftChannelSource, 0, CAudioProperties.Left);
                ConfigureChannel(channels, rightChannelSource, 1, CAudioProperties.Right);

                // The channel layout is set before the input is added and before Begin, because
                // the converter is started with whatever mapping it holds at that moment.
                audioChannelMapConverter.SetProperty(AudioChannelMapConverter.Channels, channels).Check();
                audioChannelMapConverter.AddInputMedia(audioProperties).Check();
                audioChannelMapConverter.Begin().Check();

                return audioChannelMapConverter;
            }
        }

        /// <summary>
        /// Disclaimer: we treat audio surround as "wide surround", incl back channels.
        /// For details, see:
        /// https://www.atsc.org/wp-content/uploads/2015/03/A52-201212-17.pdf
        /// https://ffmpeg.org/doxygen/3.3/group__lavu__audio__channels.html
        /// https://helpx.adobe.com/after-effects/using/audio-multitrack-layers.html
        /// </summary>
        public static CAudioFanInConverter GetAudioChannelMapConverter(CAudioProperties audioProperties, SurroundChannelMapping surroundChannelMapping)
        {
            // Same construction as the stereo overload, only with six slots, one per field of the
            // mapping.
            var audioChannelMapConverter = CAudioFanInConverterInventory.CreateInstance(FilterType.AudioChannelMapConverter) ?? throw new CreationException();
            using (var channels = new CVariantArray(6))
            {
                // Output order is fixed as L, R, C, LFE, then the two back channels. The mapping
                // fields only choose which input channel fills each slot.
                ConfigureChannel(channels, surroundChannelMapping.L, 0, CAudioProperties.Left);
                ConfigureChannel(channels, surroundChannelMapping.R, 1, CAudioProperties.Right);
                ConfigureChannel(channels, surroundChannelMapping.C, 2, CAudioProperties.Center);
                ConfigureChannel(channels, surroundChannelMapping.LFE, 3, CAudioProperties.LFE);
                ConfigureChannel(channels, surroundChannelMapping.Ls, 4, CAudioProperties.LeftBack);
                ConfigureChannel(channels, surroundChannelMapping.Rs, 5, CAudioProperties.RightBack);

                audioChannelMapConverter.SetProperty(AudioChannelMapConverter.Channels, channels).Check();
                audioChannelMapConverter.AddInputMedia(audioProperties).Check();
                audioChannelMapConverter.Begin().Check();

                return audioChannelMapConverter;
            }
        }

        /// <summary>
        /// Produces planar 4:2:0 YUV frames from any supported input format, with the same create,
        /// configure and Begin order as the audio converter.
        /// </summary>
        public static CVideoConverter GetVideoConverter(CVideoProperties properties)
        {
            var videoConverter = CVideoConverterInventory.CreateInstance(FilterType.VideoFormatConverter);
            if (videoConverter == null)
            {
                throw new CreationException();
            }
            videoConverter.SetInputProperties(properties).Check();
            videoConverter.SetProperty(MediaFilter.OutputFormat, VideoFormat.Planar420YUV).Check();
            videoConverter.Begin().Check();
            return videoConverter;
        }

        /// <summary>
        /// Identical to GetVideoConverter except that it asks for packed RGBA output.
        /// </summary>
        public static CVideoConverter GetRgbaConverter(CVideoProperties properties)
        {
            var videoConverter = CVideoConverterInventory.CreateInstance(FilterType.VideoFormatConverter);
            if (videoConverter == null)
            {
                throw new CreationException();
            }
            videoConverter.SetInputProperties(properties).Check();
            videoConverter.SetProperty(MediaFilter.OutputFormat, VideoFormat.PackedRGBA).Check();
            videoConverter.Begin().Check();
            return videoConverter;
        }

        /// <summary>
        /// Width of thumbnails, the default of the resizer configuration.
        /// </summary>
        public const int ThumbnailWidth = 320;

        /// <summary>
        /// Computes the height from the source's display aspect ratio so the image keeps its shape.
        /// With the default width 320 and a 16:9 ratio, the height is 320 * 9 / 16 = 180. Null
        /// arguments return without configuring anything.
        /// </summary>
        public static void ConfigureResizer(CVideoConverter resizer, CVideoProperties properties, int width = ThumbnailWidth, ResizeConverter.Interpolation interpolation = ResizeConverter.Interpolation.Linear)
        {
            if (resizer == null || properties == null)
                return;

            using (var aspectRatio = properties.GetDisplayAspectRatio())
            {
                // Multiplies before dividing so integer truncation happens only once. For 4:3, 320
                // * 3 / 4 = 240.
                var height = width * aspectRatio.denominator / aspectRatio.numerator;
                ConfigureResizer(resizer, properties, width, height, interpolation);
            }
        }

        /// <summary>
        /// Like ConfigureResizer, but the height is also scaled by the target video's pixel aspect
        /// ratio, so the overlay looks right once it is drawn on non-square pixels.
        /// </summary>
        public static void ConfigureOverlayResizer(CVideoConverter resizer, CVideoProperties overlayProperties, double videoPixelAspectRatio, int width, ResizeConverter.Interpolation interpolation)
        {
            if (resizer == null || overlayProperties == null)
                return;

            using (var aspectRatio = overlayProperties.GetDisplayAspectRatio())
            {
                // Worked example: width 200, a 4:3 overlay and a video pixel aspect ratio of 0.9
                // give 200 * 3 / 4 = 150, then 150 * 0.9 = 135, truncated to int.
                var height = (int)(width * aspectRatio.denominator / aspectRatio.numerator * videoPixelAspectRatio);
                ConfigureResizer(resizer, overlayProperties, width, height, interpolation);
            }
        }

        /// <summary>
        /// Applies size, interpolation, square output pixels and clean-aperture cropping to the
        /// resizer, then sets its input and starts it. Everything has to be set before Begin.
        /// </summary>
        public static void ConfigureResizer(CVideoConverter resizer, CVideoProperties properties, int width, int height, ResizeConverter.Interpolation interpolation)
        {
            // we want to have even number dimensions - some of our compressors do not work well with uneven dimensions
            height = height & 0x7FFFFFFE;
            // Masking with 0x7FFFFFFE clears the lowest bit, and the sign bit too: 181 becomes 180
            // and 320 stays 320.
            width = width & 0x7FFFFFFE;

            resizer.SetProperty(ResizeConverter.Width, width).Check();
            resizer.SetProperty(ResizeConverter.Height, height).Check();
            resizer.SetProperty(ResizeConverter.ResizeMode, (int)interpolation).Check();
            // Output pixels are declared 1:1. This is why the overlay path does the pixel-shape
            // correction itself, in the height it passes in.
            resizer.SetProperty(ResizeConverter.FieldOrder, 1).Check();
            resizer.SetProperty(ResizeConverter.PixelAspectRatioX, 1).Check();
            resizer.SetProperty(ResizeConverter.PixelAspectRatioY, 1).Check();
            // The edges of the source's clean-aperture rectangle become the resizer's four crop
            // settings, so only the clean area is scaled to the target size.
            using (var rectangle = properties.GetCleanAperture())
            {
                resizer.SetProperty(ResizeConverter.TopCrop, rectangle.top).Check();
                resizer.SetProperty(ResizeConverter.BottomCrop, rectangle.bottom).Check();
                resizer.SetProperty(ResizeConverter.LeftCrop, rectangle.left).Check();
                resizer.SetProperty(ResizeConverter.RightCrop, rectangle.right).Check();
                // Input properties go in last, after all output settings, and just before Begin.
                resizer.SetInputProperties(properties).Check();
                resizer.Begin().Check();
            }
        }

        /// <summary>
        /// Takes its input format from the converter's output, which is normally a resizer set up
        /// by ConfigureResizer. It explicitly asks for JPEG output, unlike GetJpegCompressor, which
        /// leaves the output format unset.
        /// </summary>
        public static CVideoCompressor GetThumbnailCompressor(CVideoConverter converter)
        {
            var compressor = CVideoCompressorInventory.CreateInstance(FilterType.JpegCompressor) ?? throw new CreationException();
            using (var outputProperties = converter?.GetOutputProperties())
            {
                compressor.SetInputProperties(outputProperties).Check();
                compressor.SetProperty(MediaFilter.OutputFormat, VideoFormat.JPEG).Check();
                compressor.Begin().Check();
                return compressor;
            }
        }

        /// <summary>
        /// Encodes audio to AAC. When creation fails it throws a plain Exception, not the
        /// CreationException the other factories use, so callers that catch CreationException will
        /// not see this failure.
        /// </summary>
        public static CAudioCompressor GetAudioCompressor(CAudioProperties properties)
        {
            var audioCompressor = CAudioCompressorInventory.CreateInstance(FilterType.MainConceptAacCompressor);
            if (audioCompressor == null)
            {
                throw new Exception("Should create compressor.");
            }

            audioCompressor.SetInputProperties(properties).Check();
            audioCompressor.SetProperty(MediaFilter.OutputFormat, AudioFormat.AAC).Check();
            audioCompressor.Begin().Check();

            return audioCompressor;
        }

        /// <summary>
        /// A decoded overlay bitmap and the pixel size it ended up with after resizing. Instances
        /// held in the cache are shared by every caller that asks for the same key.
        /// </summary>
        public class OverlayInfo
        {
            public CByteArray Buffer;
            public int Width;
            public int Height;

            public OverlayInfo(CByteArray buffer, int width, int height)
            {
                Buffer = buffer;
                Width = width;
                Height = height;
            }
        }

        /// <summary>
        /// A process-wide overlay cache keyed by content, type, target width and pixel aspect
        /// ratio. Changing any one of the four makes GetBitmap decode and resize again.
        /// </summary>
        private static ConcurrentDictionary<(string OverlayContent, OverlaySettings.OverlayType OverlayType, int Width, double VideoPixelAspectRatio),OverlayInfo> _overlayCache = new ConcurrentDictionary<(string OverlayContent, OverlaySettings.OverlayType OverlayType, int Width, double VideoPixelAspectRatio),OverlayInfo>();

        /// <summary>
        /// ConcurrentDictionary.GetOrAdd can run the factory more than once when threads race on
        /// the same key, but only one result is stored and returned to all of them.
        /// </summary>
        private static OverlayInfo GetBitmap(string overlayContent, string userName, int width, OverlaySettings.OverlayType overlayType, double videoPixelAspectRatio)
        {
            // The cache key holds the overlay content and the user name (null becomes "None"), so
            // different overlays for the same user, type, width and ratio get separate entries.
            // ClearCache is the only way to drop entries.
            return _overlayCache.GetOrAdd((overlayContent + "|" + (userName ?? "None"), overlayType, width, videoPixelAspectRatio), key => CreateOverlayInfo(overlayContent, userName ?? "None", key.OverlayType, key.Width, key.VideoPixelAspectRatio));
        }

        /// <summary>
        /// Picks the decoder from the overlay type. Width 0 means the source image's own width is
        /// kept, and the default pixel aspect ratio of 1 means no height correction.
        /// </summary>
        private static OverlayInfo CreateOverlayInfo(string overlayContent, string userName, OverlaySettings.OverlayType overlayType, int width = 0, double videoPixelAspectRatio = 1)
        {
            switch (overlayType)
            {
                case OverlaySettings.OverlayType.Svg:
                    return CreateOverlayInfoFromSvg(overlayContent, userName, width, videoPixelAspectRatio);
                case OverlaySettings.OverlayType.Png:
                    return CreateOverlayInfoFromPng(overlayContent, width, videoPixelAspectRatio);
                default:
                    throw new ArgumentOutOfRangeException(nameof(overlayType), "Not supported overlay type. Currently supported image formats: png, svg.");
            }
        }

        /// <summary>
        /// The SVG arrives as Base64 text. It is decoded to a UTF-8 string so the user name can be
        /// put in before the container reader parses it.
        /// </summary>
        private static OverlayInfo CreateOverlayInfoFromSvg(string overlayContent, string userName, int width, double videoPixelAspectRatio)
        {
            var encoding = Encoding.UTF8;
            // Convert.FromBase64String throws FormatException on malformed input. IsOverlayCorrect
            // relies on this kind of failure to reject content.
            var svg = encoding.GetString(Convert.FromBase64String(overlayContent));
            if (!string.IsNullOrEmpty(userName))
            {
                // Every "{{user}}" placeholder is replaced. Through GetBitmap a null user name
                // arrives as "None", so that text is what appears. Through GetOverlayInfo or
                // IsOverlayCorrect a null name skips replacement, and the placeholder stays as it
                // is.
                svg = svg.Replace("{{user}}", userName);
            }
            var svgBytes = encoding.GetBytes(svg);
            using (var containerReader = CreateOverlayContainerReader(svgBytes))
            using (var overlayVideoProperties = containerReader.GetVideoProperties(0))
            {
               
                // Zero width keeps the SVG's own width, which is the case for IsOverlayCorrect and
                // GetOverlayInfo.
                var resizedWidth = width == 0 ? overlayVideoProperties.GetWidth() : width;
                var resizer = CVideoConverterInventory.CreateInstance(FilterType.ResizeConverter);
                if (resizer == null)
                {
                    throw new CreationException();
                }

                // Nearest-neighbour interpolation is used here, not the linear default of the
                // thumbnail path.
                ConfigureOverlayResizer(resizer, overlayVideoProperties, videoPixelAspectRatio, resizedWidth, ResizeConverter.Interpolation.NearestNeighbor);

                CVideoSample videoSample;
                containerReader.ReadVideoSample(0, out videoSample).Check();
                containerReader.ReadVideoData(0, videoSample).Check();
                // The SVG path has no decompressor: the sample read from the container goes
                // straight into the resizer.
                resizer.WriteSample(0, videoSample).Check();

                CVideoSample outputVideoSample;
                resizer.ReadSample(0, out outputVideoSample).Check();

                using (var outputVideoProperties = resizer.GetOutputProperties())
                using (var lockedDataReference = outputVideoSample.GetLockedDataReference())
                {
                    // The returned buffer wraps the resized sample's locked data pointer and
                    // length; the samples are then disposed before OverlayInfo is returned.
                    var buffer = new CByteArray(lockedDataReference.GetData(), lockedDataReference.GetLength());
                    videoSample?.Dispose();
                    outputVideoSample?.Dispose();
                    return new OverlayInfo(buffer, outputVideoProperties.GetWidth(), outputVideoProperties.GetHeight());
                }
            }
        }

        /// <summary>
        /// The PNG flow is container reader, then PNG decompressor, then resizer. The
        /// decompressor's output properties, not the container's, give the source size and aspect
        /// ratio.
        /// </summary>
        private static OverlayInfo CreateOverlayInfoFromPng(string overlayContent, int width, double videoPixelAspectRatio)
        {
            var imageBytes = Convert.FromBase64String(overlayContent);
            using (var containerReader = CreateOverlayContainerReader(imageBytes))
            using (var overlayVideoProperties = containerReader.GetVideoProperties(0))
            using (var decompressor = CreatePngDecompressor(overlayVideoProperties))
            using (var pngOverlayProperties = decompressor.GetOutputProperties())
            {
                // Zero width falls back to the decoded PNG's width.
                var resizedWidth = width == 0 ? pngOverlayProperties.GetWidth() : width;
                var resizer = CVideoConverterInventory.CreateInstance(FilterType.ResizeConverter);
                if (resizer == null)
                {
                    throw new CreationException();
                }

                ConfigureOverlayResizer(resizer, pngOverlayProperties, videoPixelAspectRatio, resizedWidth, ResizeConverter.Interpolation.NearestNeighbor);

                CVideoSample inputVideoSample;
                containerReader.ReadVideoSample(0, out inputVideoSample).Check();
                containerReader.ReadVideoData(0, inputVideoSample).Check();

                // The single encoded frame goes into the decompressor before anything is read out
                // of it.
                decompressor.WriteSample(0, inputVideoSample).Check();

                CVideoSample decompressedVideoSample;
                // A second sample is read from the container. If it comes back null, a null sample
                // is written to the decompressor before the decoded frame is read.
                containerReader.ReadVideoSample(0, out decompressedVideoSample).Check();
                if (decompressedVideoSample == null)
                    decompressor.WriteSample(0, null).Check();

                CVideoSample decompressionOutputVideoSample;
                decompressor.ReadSample(0, out decompressionOutputVideoSample).Check();

                // The decoded frame is then resized to the size ConfigureOverlayResizer computed.
                resizer.WriteSample(0, decompressionOutputVideoSample).Check();

                CVideoSample resizerOutputVideoSample;
                resizer.ReadSample(0, out resizerOutputVideoSample).Check();

                using (var resizedOverlayProperties = resizer.GetOutputProperties())
                using (var lockedDataReference = resizerOutputVideoSample.GetLockedDataReference())
                {
                    var buffer = new CByteArray(lockedDataReference.GetData(), lockedDataReference.GetLength());
                    inputVideoSample?.Dispose();
                    decompressedVideoSample?.Dispose();
                    decompressionOutputVideoSample?.Dispose();
                    resizerOutputVideoSample?.Dispose();
                    return new OverlayInfo(buffer, resizedOverlayProperties.GetWidth(), resizedOverlayProperties.GetHeight());
                }
            }
        }

        /// <summary>
        /// Chooses the decompressor's output layout from the PNG bit depth. Depths 1, 2, 4 and 8
        /// give 32-bit packed BGRA, and 16 gives the 64-bit variant.
        /// </summary>
        private static CVideoDecompressor CreatePngDecompressor(CVideoProperties properties)
        {
            var decompressor = CVideoDecompressorInventory.CreateInstance(FilterType.PngDecompressor);
            if (decompressor == null)
            {
                throw new CreationException();
            }

            decompressor.SetInputProperties(properties).Check();
            uint outputFormat;
            // Any other depth, for example 32, throws ArgumentOutOfRangeException before Begin,
            // and so reaches IsOverlayCorrect as a failure.
            switch (properties.GetBitDepth())
            {
                case 1:
                    outputFormat = VideoFormat.PackedBGRA;
                    break;
                case 2:
                    outputFormat = VideoFormat.PackedBGRA;
                    break;
                case 4:
                    outputFormat = VideoFormat.PackedBGRA;
                    break;
                case 8:
                    outputFormat = VideoFormat.PackedBGRA;
                    break;
                case 16:
                    outputFormat = VideoFormat.PackedBGRA_64;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(properties), "Cannot set output format for png decompressor. Png file bit depth out of range.");
            }

            decompressor.SetProperty(MediaFilter.OutputFormat, outputFormat).Check();
            decompressor.Begin().Check();
            return decompressor;
        }

        /// <summary>
        /// Builds a container reader over in-memory image bytes, so overlays need no file on disk.
        /// </summary>
        private static CContainerReader CreateOverlayContainerReader(byte[] imageBytes)
        {
            // The array is pinned so its address stays fixed while CByteArray and CMemoryStream
            // are built over it.
            var pinnedImage = GCHandle.Alloc(imageBytes, GCHandleType.Pinned);
            using (var data = new CByteArray(pinnedImage.AddrOfPinnedObject(), imageBytes.Length))
            using (var memoryStream = new CMemoryStream(data))
            {
                pinnedImage.Free();
                using (var contextStream = new CContainerStreamContext(memoryStream))
                {
                    var containerReader = CContainerReader.Create(contextStream);
                    if (containerReader == null)
                    {
                        throw new CreationException();
                    }
                    // BeginIndex is called before returning, so callers can ask for stream 0's
                    // properties and samples right away.
                    containerReader.BeginIndex().Check();
                    return containerReader;
                }
            }
        }

        /// <summary>
        /// Checks the overlay by fully decoding it at its native width, outside the cache. Any
        /// exception, whether bad Base64, an unsupported type or a failed decode, is returned
        /// instead of thrown.
        /// </summary>
        public static (bool IsCorrect, Exception Ex) IsOverlayCorrect(string overlayContent, string userName, OverlaySettings.OverlayType overlayType)
        {
            try
            {
                CreateOverlayInfo(overlayContent, userName, overlayType);
                return (true, null);
            }
            catch (Exception ex)
            {
                return (false, ex);
            }
        }

        /// <summary>
        /// Builds a fresh bitmap at native width on every call and never uses or fills the cache.
        /// </summary>
        public static OverlayInfo GetOverlayInfo(string overlayContent, string userName, OverlaySettings.OverlayType overlayType)
        {
            return CreateOverlayInfo(overlayContent, userName, overlayType);
        }


        /// <summary>
        /// Removes every cached overlay, so the next GetVideoOverlay decodes and resizes again.
        /// </summary>
        public static void ClearCache()
        {
            _overlayCache.Clear();
        }

        /// <summary>
        /// Creates an overlay converter that draws the overlay onto frames in the compressor's
        /// input format. Position and size are given as fractions of the frame.
        /// </summary>
        public static CVideoConverter GetVideoOverlay(CVideoCompressor compressor, OverlaySettings overlay, string userName, int width, int height)
        {
            // Convert.ToInt32 rounds to the nearest integer, with ties going to even. For example,
            // 0.25 * 1918 = 479.5 becomes 480; ConfigureResizer then keeps 480 because it is
            // already even.
            var overlayWidth = Convert.ToInt32(overlay.WidthRatio * width);

            using (var videoProperties = compressor.GetOutputProperties())
            using (var pixelAspectRatio = videoProperties?.GetPixelAspectRatio() ?? new Rational32(1, 1))
            {
                // A compressor with no output properties is treated as having square pixels (1:1),
                // so the height is not corrected.
                double videoPixelAspectRatio = ((double)pixelAspectRatio.numerator) / pixelAspectRatio.denominator;
                var overlayInfo = GetBitmap(overlay.FileContent, userName, overlayWidth, overlay.Type, videoPixelAspectRatio);
                using (var videoOverlays = new CVariantArray(1))
                using (var properties = new CProperties())
                {

                    // For a 1920x1080 frame, TopRatio 0.05 gives 54 and LeftRatio 0.7 gives 1344.
                    var overlayTop = Convert.ToInt32(overlay.TopRatio * height);
                    var overlayLeft = Convert.ToInt32(overlay.LeftRatio * width);

                    properties.SetProperty(VideoOverlayConverter.Top, overlayTop).Check();
                    // Right and Bottom come from the resized bitmap's real size, not from
                    // overlayWidth, because the resizer may have rounded the width down to an even
                    // number.
                    properties.SetProperty(VideoOverlayConverter.Bottom, overlayTop + overlayInfo.Height).Check();
                    properties.SetProperty(VideoOverlayConverter.Left, overlayLeft).Check();
                    properties.SetProperty(VideoOverlayConverter.Right, overlayLeft + overlayInfo.Width).Check();
                    properties.SetProperty(VideoOverlayConverter.Bitmap, overlayInfo.Buffer).Check();

                    using (var cVariant = new CVariant(properties))
                    {
                        videoOverlays.Set(0, cVariant).Check();
                        using (var inputProperties = compressor.GetInputProperties())
                        {
                            // The overlay list is set before Begin, so the converter starts with
                            // the one placed bitmap.
                            var overlayConverter = CVideoConverterInventory.CreateInstance(FilterType.VideoOverlayConverter);
                            if (overlayConverter == null)
                            {
                                throw new CreationException();
                            }
                            overlayConverter.SetInputProperties(inputProperties).Check();
                            overlayConverter.SetProperty(VideoOverlayConverter.VideoOverlays, videoOverlays).Check();
                            overlayConverter.Begin().Check();
                            return overlayConverter;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Encodes the converter's output as JPEG and leaves the output format to the compressor's
        /// own setting.
        /// </summary>
        public static CVideoCompressor GetJpegCompressor(CVideoConverter converter)
        {
            var compressor = CVideoCompressorInventory.CreateInstance(FilterType.JpegCompressor);
            if (compressor == null)
            {
                throw new CreationException();
            }

            using (var videoProperties = converter.GetOutputProperties())
            {
                compressor.SetInputProperties(videoProperties).Check();
                compressor.Begin().Check();
                return compressor;
            }
        }

        /// <summary>
        /// Same as GetJpegCompressor, but with the PNG compressor.
        /// </summary>
        public static CVideoCompressor GetPngCompressor(CVideoConverter converter)
        {
            var compressor = CVideoCompressorInventory.CreateInstance(FilterType.PngCompressor);
            if (compressor == null)
            {
                throw new CreationException();
            }

            using (var videoProperties = converter.GetOutputProperties())
            {
                compressor.SetInputProperties(videoProperties).Check();
                compressor.Begin().Check();
                return compressor;
            }
        }

        /// <summary>
        /// Chooses the video encoder by platform and device. On macOS, VideoToolbox is always used
        /// and encodeSettings and device are ignored. Otherwise the NVIDIA encoder is used when GPU
        /// encoding is on and the device is an NVIDIA CUDA entry. In every other case the software
        /// H.264 encoder is used.
        /// </summary>
        public static CVideoCompressor GetVideoCompressor(CVideoFilter converter, long bitrate, EncodeSettings encodeSettings, Device device)
        {
            CVideoCompressor compressor;

            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                compressor = CVideoCompressorInventory.CreateInstance(FilterType.VideoToolboxCompressor);
                if (compressor == null)
                {
                    throw new CreationException();
                }
                compressor.SetProperty(MediaFilter.OutputFormat, VideoFormat.AVC).Check();
                compressor.SetProperty(VideoToolboxCompressor.BitRate, bitrate).Check();
            }
            else if (encodeSettings.Gpu > 0 && device >= Device.GpuNvidiaCuda)
            {
                // The device condition relies on the order of the Device enum: every NVIDIA CUDA
                // entry must be at or after GpuNvidiaCuda.
                compressor = CVideoCompressorInventory.CreateInstance(FilterType.NvidiaCompressor);
                if (compressor == null)
                {
                    throw new CreationException();
                }
                compressor.SetProperty(MediaFilter.OutputFormat, VideoFormat.H264).Check();
                compressor.SetProperty(NvidiaCompressor.BitRate, bitrate).Check();
                compressor.SetProperty(NvidiaCompressor.RateControlMode, 1).Check();
                compressor.SetProperty(NvidiaCompressor.ForcePicStruct, 1).Check();
                // Turns the device into a zero-based GPU index. GpuNvidiaCuda itself gives 0, and
                // the entry two places after it gives 2.
                compressor.SetProperty(NvidiaCompressor.PreferredDeviceId, ((int)device - (int)Device.GpuNvidiaCuda)).Check();
                compressor.SetProperty(NvidiaCompressor.Preset, encodeSettings.GetGpuPresetValue()).Check();
            }
            else
            {
                // Software fallback. B-pyramid is turned off, and threads, preset and command line
                // are applied only when they are set, so empty settings leave the encoder's
                // defaults in place.
                compressor = CVideoCompressorInventory.CreateInstance(FilterType.H264Compressor);
                if (compressor == null)
                {
                    throw new CreationException();
                }
                compressor.SetProperty(MediaFilter.OutputFormat, VideoFormat.AVC).Check();
                compressor.SetProperty(H264Compressor.BitRate, bitrate).Check();
                compressor.SetProperty(H264Compressor.ForcePicStruct, 1).Check();
                compressor.SetProperty(H264Compressor.BPyramid, 0).Check();
                if (encodeSettings.Threads > 0)
                {
                    compressor.SetProperty(H264Compressor.Threads, encodeSettings.Threads).Check();
                }
                if (!string.IsNullOrEmpty(encodeSettings.Preset))
                {
                    compressor.SetProperty(H264Compressor.Preset, encodeSettings.Preset).Check();
                }
                if (!string.IsNullOrEmpty(encodeSettings.CommandLine))
                {
                    compressor.SetProperty(H264Compressor.CommandLine, encodeSettings.CommandLine).Check();
                }
            }

            // The cast with as gives null when the filter's first output is not video. Input
            // properties are set last, just before Begin.
            using (var outputProperties = converter.GetOutputMedia(0) as CVideoProperties)
            {
                compressor.SetInputProperties(outputProperties).Check();
                compressor.Begin().Check();
                return compressor;
            }
        }
    }
}
