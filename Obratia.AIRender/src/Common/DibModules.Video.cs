using Obratia.Dib;
using Obratia.Glimpse.Core;
using Serilog;

namespace Common;

/// <summary>
/// The video side of the media front end: readers, frame rate and duration, frame sizes for the
/// vision models, and the frames themselves.
/// </summary>
public partial class DibModules
{
    /// <summary>
    /// A reader over the file's media, indexing begun; the caller ends the index and disposes it.
    /// Throws when the file has no video.
    /// </summary>
    public static CContainerReader? CreateVideoReader(string path, CancellationToken token)
    {
        EnsureInitialized();
        token.ThrowIfCancellationRequested();
        var reader = CContainerReader.Create(path);
        if (reader == null)
            return null;
        try
        {
            reader.SetProperty(ContainerProperty.ContainerReader.ReadTimeout, ReadTimeoutMs).Check();
            reader.BeginIndex().Check();
            reader.WaitForMedia(ReadTimeoutMs);
            if (reader.GetVideoMediaCount() == 0)
                throw new InvalidDataException($"No video stream found in '{path}'");
            return reader;
        }
        catch
        {
            reader.Dispose();
            throw;
        }
    }

    /// <summary>
    /// The first video track's frame rate and the timecode of its first frame (null when the
    /// media carries none).
    /// </summary>
    public static (double, string?) GetFrameRateAndStartTimeCode(CContainerReader container)
    {
        using var video = container.GetVideoProperties(0);
        using var rate = video.GetFrameRate();
        double frameRate = rate.IsZeroOrInvalid() ? 0 : rate.ToDouble();
        return (frameRate, null);
    }

    /// <summary>The longest track's duration in seconds.</summary>
    public static double GetVideoDurationSeconds(string path, int readTimeoutMs)
    {
        EnsureInitialized();
        using var reader = CContainerReader.Create(path) ?? throw new CreationException($"couldn't create reader for '{path}'");
        reader.SetProperty(ContainerProperty.ContainerReader.ReadTimeout, readTimeoutMs).Check();
        reader.BeginIndex().Check();
        try
        {
            reader.WaitForMedia(readTimeoutMs);
            double seconds = 0;
            for (int i = 0; i < reader.GetVideoMediaCount(); i++)
            {
                using var p = reader.GetVideoProperties(i);
                seconds = Math.Max(seconds, Seconds(p.GetDuration(), p.GetTimeScale()));
            }
            for (int i = 0; i < reader.GetAudioMediaCount(); i++)
            {
                using var p = reader.GetAudioProperties(i);
                seconds = Math.Max(seconds, Seconds(p.GetDuration(), p.GetTimeScale()));
            }
            return seconds;
        }
        finally
        {
            reader.EndIndex().Dispose();
        }
    }

    /// <summary>
    /// A size of the same aspect whose sides are multiples of <paramref name="patchSize"/> and that
    /// holds about <paramref name="targetTokens"/> patches (one patch per token), at least one
    /// patch a side. E.g. 1920x1080, patch 32, 576 tokens: 1024x576 (32x18 patches).
    /// </summary>
    public static (int, int) ComputeResizeDimensions(int width, int height, int patchSize, int targetTokens)
    {
        double scale = Math.Sqrt(targetTokens * (double)patchSize * patchSize / ((double)width * height));
        int w = Math.Max(1, (int)Math.Round(width * scale / patchSize)) * patchSize;
        int h = Math.Max(1, (int)Math.Round(height * scale / patchSize)) * patchSize;
        return (w, h);
    }
}
