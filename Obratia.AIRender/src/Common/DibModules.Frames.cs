using System.Runtime.CompilerServices;
using AIRender.Persistence;
using Obratia.AutoFrame.Engine;
using Obratia.AutoFrame.Pipeline;
using Obratia.AutoFrame.Rendering;
using Obratia.Dib;
using Obratia.Glimpse.Core;
using Obratia.Soa.Media;
using Serilog;
using SkiaSharp;

namespace Common;

/// <summary>
/// Frame decoding of the media front end, for the video jobs (frame embeddings, similarity search,
/// video analysis, reframe). The first video track's samples go through the decoder (compressed
/// video only), the format converter to packed BGRA and, for another size, the resizer; the frames
/// are handed out as BGRA, written as JPEG files, or gathered into intervals as thumbnails, cut at
/// the scene changes the boundary detector finds.
/// </summary>
public partial class DibModules
{
    private const int JpegQuality = 90;

    /// <summary>A decoded frame: its number in the track, its time in seconds and its BGRA pixels.</summary>
    private readonly record struct VideoFrame(long Number, double Seconds, byte[] Bgra);

    /// <summary>Writes every <paramref name="frameInterval"/>-th frame, scaled to width x height, into the folder
    /// as {frameNumber:D8}.jpg.</summary>
    public static void IndexVideoEveryNthFrame(CContainerReader container, string frameDirectory, int frameInterval,
        CancellationToken token, int width, int height)
    {
        Directory.CreateDirectory(frameDirectory);
        int interval = Math.Max(1, frameInterval);
        int written = 0;
        foreach (var frame in ReadBgraFrames(container, width, height, n => n % interval == 0, token))
        {
            File.WriteAllBytes(Path.Combine(frameDirectory, $"{frame.Number:D8}.jpg"), EncodeJpeg(frame.Bgra, width, height));
            written++;
        }
        Log.Information("{count} frames written to {directory}", written, frameDirectory);
    }

    /// <summary>The video's frames in order, each as packed BGRA of the video's size.</summary>
    public static async IAsyncEnumerable<byte[]> GetBgraFrames(string path, [EnumeratorCancellation] CancellationToken token)
    {
        using var reader = CreateVideoReader(path, token) ?? throw new CreationException($"couldn't create reader for '{path}'");
        try
        {
            foreach (var frame in ReadBgraFrames(reader, 0, 0, null, token))
            {
                yield return frame.Bgra;
                await Task.Yield();
            }
        }
        finally
        {
            reader.EndIndex().Dispose();
        }
    }

    /// <summary>
    /// Cuts the video into intervals, each from minOutputInterval to maxOutputInterval seconds long and
    /// ended early at a scene change, and hands each to <paramref name="processInterval"/> with its
    /// thumbnails: the first frame, a frame every <paramref name="frameSampleInterval"/> seconds and
    /// every scene change, sized for the vision model (<paramref name="imageSize"/> patches).
    /// </summary>
    public static void IndexVideoWithSceneChangesOnly(string path, int readTimeoutMs, CancellationToken token,
        ref double totalDuration, Action<ContentInterval> processInterval, int patchSize, int imageSize, int llmMaxTokens,
        double frameSampleInterval, double minOutputInterval, double maxOutputInterval)
    {
        ContentInterval? current = null;
        double lastThumbnail = 0;
        double frameRate = 0, end = 0;
        ScanScenes(path, readTimeoutMs, patchSize, imageSize, token, ref totalDuration, (fps, frame, boundary, thumbnail) =>
        {
            frameRate = fps;
            end = frame.Seconds + 1 / fps;
            bool sceneChange = IsSceneChange(boundary);
            if (current != null && ((sceneChange && frame.Seconds - current.Start >= minOutputInterval)
                                    || frame.Seconds - current.Start >= maxOutputInterval))
            {
                processInterval(Close(current, frame.Seconds, fps));
                current = null;
            }
            current ??= NewInterval(frame.Seconds, fps);
            if (current.Thumbnails.Count == 0 || sceneChange || frame.Seconds - lastThumbnail >= frameSampleInterval - 0.5 / fps)
            {
                current.Thumbnails.Add(thumbnail());
                lastThumbnail = frame.Seconds;
            }
        });
        if (current != null)
            processInterval(Close(current, end, frameRate));
    }

    /// <summary>
    /// Like IndexVideoWithSceneChangesOnly, with the intervals given by <paramref name="intervals"/>: each
    /// frame goes to the interval covering its time (none in a gap), and an interval is handed on when the
    /// frames have passed it.
    /// </summary>
    public static void IndexVideoWithSceneChangesAndIntervals(string path, int readTimeoutMs, IIntervalSource intervals,
        CancellationToken token, ref double totalDuration, Action<ContentInterval> processInterval, int patchSize,
        int imageSize, int llmMaxTokens, double frameSampleInterval)
    {
        ContentInterval? current = null;
        double lastThumbnail = 0;
        ScanScenes(path, readTimeoutMs, patchSize, imageSize, token, ref totalDuration, (fps, frame, boundary, thumbnail) =>
        {
            var interval = intervals.FindInterval(frame.Seconds, token);
            if (!ReferenceEquals(interval, current))
            {
                if (current != null)
                    processInterval(current);
                current = interval;
            }
            if (current == null)
                return;
            bool sceneChange = IsSceneChange(boundary);
            if (current.Thumbnails.Count == 0 || sceneChange || frame.Seconds - lastThumbnail >= frameSampleInterval - 0.5 / fps)
            {
                current.Thumbnails.Add(thumbnail());
                lastThumbnail = frame.Seconds;
            }
        });
        if (current != null)
            processInterval(current);
    }

    /// <summary>Any boundary the detector reports starts a new scene, as the reframe takes it.</summary>
    private static bool IsSceneChange(BoundaryType boundary) => boundary != BoundaryType.None;

    private static ContentInterval NewInterval(double start, double frameRate) => new()
    {
        Text = string.Empty,
        Start = start,
        StartTimeCode = TimeCode.FromSeconds(start, frameRate).ToString(),
    };

    private static ContentInterval Close(ContentInterval interval, double end, double frameRate)
    {
        interval.End = end;
        interval.EndTimeCode = TimeCode.FromSeconds(end, frameRate).ToString();
        return interval;
    }

    /// <summary>
    /// Decodes the video at the thumbnail size of the vision model and hands each frame on, in order, with
    /// the boundary the detector decides for it and a maker of its thumbnail. totalDuration is the video's
    /// duration once it is open.
    /// </summary>
    private static void ScanScenes(string path, int readTimeoutMs, int patchSize, int imageSize, CancellationToken token,
        ref double totalDuration, Action<double, VideoFrame, BoundaryType, Func<Thumbnail>> onFrame)
    {
        EnsureInitialized();
        using var reader = CContainerReader.Create(path) ?? throw new CreationException($"couldn't create reader for '{path}'");
        reader.SetProperty(ContainerProperty.ContainerReader.ReadTimeout, readTimeoutMs).Check();
        reader.BeginIndex().Check();
        try
        {
            reader.WaitForMedia(readTimeoutMs);
            if (reader.GetVideoMediaCount() == 0)
                throw new InvalidDataException($"No video stream found in '{path}'");
            int width, height;
            double frameRate;
            using (var video = reader.GetVideoProperties(0))
            {
                (width, height) = ComputeResizeDimensions(video.GetWidth(), video.GetHeight(), patchSize, imageSize);
                totalDuration = Seconds(video.GetDuration(), video.GetTimeScale());
                (frameRate, _) = GetFrameRateAndStartTimeCode(reader);
                if (frameRate <= 0)
                    frameRate = TimeCode.DefaultFrameRate;
            }
            Log.Information("indexing {path}: {duration:F2}s, thumbnails {width}x{height}", path, totalDuration, width, height);

            // The detector decides a frame's boundary a few frames later; the frames wait for it in order.
            var detector = new BoundaryDetector(false);
            var pending = new Queue<VideoFrame>();
            void Decided()
            {
                while (detector.ReadSample() is { } result)
                {
                    var frame = pending.Dequeue();
                    onFrame(frameRate, frame, result.BoundaryType, () => new Thumbnail
                    {
                        JpegData = EncodeJpeg(frame.Bgra, width, height),
                        Frame = frame.Number,
                        IsSceneChange = IsSceneChange(result.BoundaryType),
                        BoundaryType = result.BoundaryType,
                    });
                }
            }
            foreach (var frame in ReadBgraFrames(reader, width, height, null, token))
            {
                pending.Enqueue(frame);
                detector.WriteSample(frame.Bgra, width, height);
                Decided();
            }
            detector.WriteSample(null, 0, 0);
            Decided();
        }
        finally
        {
            reader.EndIndex().Dispose();
        }
    }

    /// <summary>
    /// The first video track's frames in order as packed BGRA of width x height (the video's size when 0).
    /// Every sample is decoded; only the frames <paramref name="wanted"/> takes (all when null) are
    /// converted. Throws CreationException when compressed video has no decompressor.
    /// </summary>
    private static IEnumerable<VideoFrame> ReadBgraFrames(CContainerReader reader, int width, int height,
        Func<long, bool>? wanted, CancellationToken token)
    {
        using var source = reader.GetVideoProperties(0);
        double timeScale = Math.Max(1, source.GetTimeScale());
        using var decoder = CreateVideoDecoder(source);
        using var raw = decoder == null ? new CVideoProperties(source) : (CVideoProperties)decoder.GetOutputProperties();
        using var converter = CreateBgraConverter(raw, width > 0 ? width : raw.GetWidth(), height > 0 ? height : raw.GetHeight());

        long number = 0;
        IEnumerable<VideoFrame> Convert(CMediaSample sample)
        {
            if (wanted == null || wanted(number))
            {
                converter.WriteSample(sample);
                while (converter.ReadSample() is CMediaSample bgra)
                    using (bgra)
                        yield return new VideoFrame(number, bgra.GetTime() / timeScale, SampleBytes(bgra));
            }
            number++;
        }

        while (true)
        {
            token.ThrowIfCancellationRequested();
            reader.ReadVideoSample(0, out CVideoSample sample).Check();
            if (sample == null)
                break;
            using (sample)
            {
                reader.ReadVideoData(0, sample).Check();
                if (decoder == null)
                {
                    foreach (var frame in Convert(sample))
                        yield return frame;
                    continue;
                }
                decoder.WriteSample(sample);
            }
            while (decoder.ReadSample() is CMediaSample decoded)
                using (decoded)
                    foreach (var frame in Convert(decoded))
                        yield return frame;
        }
        if (decoder != null)
        {
            decoder.WriteSample(null);
            while (decoder.ReadSample() is CMediaSample decoded)
                using (decoded)
                    foreach (var frame in Convert(decoded))
                        yield return frame;
        }
    }

    /// <summary>A decoder for compressed video, or null when the samples are raw YUV or RGB.</summary>
    private static DibFilterChain? CreateVideoDecoder(CVideoProperties source)
    {
        var category = VideoFormat.GetCategoricalFormat(source.GetFormat());
        if (category == VideoFormat.YUV || category == VideoFormat.RGB)
            return null;
        var decoder = CVideoDecompressorInventory.CreateInstance(FilterType.VideoDecompressor)
            ?? throw new CreationException("no decompressors for the video format " + source.GetFormat().ToString("X8"));
        var chain = new DibFilterChain();
        try
        {
            chain.AddFilter(decoder);
            decoder.SetInputProperties(source).Check();
            decoder.Begin().Check();
            return chain;
        }
        catch
        {
            chain.Dispose();
            throw;
        }
    }

    /// <summary>The format converter to packed BGRA, then the resizer when the size differs.</summary>
    private static DibFilterChain CreateBgraConverter(CVideoProperties input, int width, int height)
    {
        var chain = new DibFilterChain();
        try
        {
            var toBgra = CVideoConverterInventory.CreateInstance(FilterType.VideoFormatConverter)
                ?? throw new CreationException("couldn't create video format converter");
            chain.AddFilter(toBgra);
            toBgra.SetInputProperties(input).Check();
            toBgra.SetProperty(CodeBookProperty.MediaFilter.OutputFormat, VideoFormat.PackedBGRA).Check();
            toBgra.Begin().Check();
            if (width != input.GetWidth() || height != input.GetHeight())
            {
                using var bgra = toBgra.GetOutputProperties();
                var resizer = CVideoConverterInventory.CreateInstance(FilterType.ResizeConverter)
                    ?? throw new CreationException("couldn't create video resizer");
                chain.AddFilter(resizer);
                resizer.SetProperty(CodeBookProperty.ResizeConverter.Width, width).Check();
                resizer.SetProperty(CodeBookProperty.ResizeConverter.Height, height).Check();
                resizer.SetInputProperties(bgra).Check();
                resizer.Begin().Check();
            }
            return chain;
        }
        catch
        {
            chain.Dispose();
            throw;
        }
    }

    private static byte[] EncodeJpeg(byte[] bgra, int width, int height)
    {
        using var bitmap = SkiaRenderer.CreateBitmapFromPixels(bgra, width, height);
        using var image = SKImage.FromBitmap(bitmap);
        using var data = image.Encode(SKEncodedImageFormat.Jpeg, JpegQuality);
        return data.ToArray();
    }
}
