using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Obratia.Dib;
using Obratia.Glimpse.Core;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza;

/// <summary>
/// Reads the properties of media and subtitle files the exports and converters need (container
/// format, subtitle format, frame rate, start timecode) through the media engine.
/// </summary>
public class DibProperties
{
    private static readonly PropertyName TimecodeProperty = PropertyName.Create("timecode");

    /// <summary>
    /// The name of the container format of a media file, for example "MP4 (H.264/AAC)"; empty for
    /// a file that holds only subtitles.
    /// </summary>
    public Task<string> GetFormat(string path)
    {
        return Task.Run(() =>
        {
            using var reader = Open(path);
            if (reader.GetVideoMediaCount() == 0 && reader.GetAudioMediaCount() == 0)
            {
                return string.Empty;
            }

            return reader.GetFormatName() ?? string.Empty;
        });
    }

    /// <summary>
    /// The format of the first subtitle track of a file, or SubtitleFormat.Unknown.
    /// </summary>
    public Task<uint> GetSubtitleFormat(string path)
    {
        return Task.Run(() =>
        {
            using var reader = Open(path);
            if (reader.GetSubtitleMediaCount() == 0)
            {
                return SubtitleFormat.Unknown;
            }

            using var properties = reader.GetSubtitleProperties(0) ?? throw new CreationException();
            return properties.GetFormat();
        });
    }

    /// <summary>
    /// The subtitle format of file content, read from a temporary copy.
    /// </summary>
    public async Task<uint> GetSubtitleFormat(byte[] content)
    {
        var path = Path.GetTempFileName();
        try
        {
            await File.WriteAllBytesAsync(path, content);
            return await GetSubtitleFormat(path);
        }
        finally
        {
            File.Delete(path);
        }
    }

    /// <summary>
    /// The frame rate of the first video track; a file without one gives a FrameRate that carries
    /// the error.
    /// </summary>
    public Task<FrameRate> GetFramerate(string path)
    {
        return Task.Run(() =>
        {
            try
            {
                using var reader = Open(path);
                if (reader.GetVideoMediaCount() == 0)
                {
                    return FrameRate.Failed($"{path} has no video track");
                }

                using var properties = reader.GetVideoProperties(0) ?? throw new CreationException();
                using var rate = properties.GetFrameRate();
                if (rate == null || rate.numerator <= 0 || rate.denominator <= 0)
                {
                    return FrameRate.Failed($"{path} has no frame rate");
                }

                return new FrameRate(rate.numerator, rate.denominator);
            }
            catch (Exception e)
            {
                return FrameRate.Failed(e.Message);
            }
        });
    }

    /// <summary>
    /// The frame rate of the first video track, or null when there is none.
    /// </summary>
    public async Task<double?> TryGetFramerate(string path)
    {
        if (string.IsNullOrWhiteSpace(path))
        {
            return null;
        }

        var rate = await GetFramerate(path);
        return string.IsNullOrEmpty(rate.Error) ? rate.ToDouble() : null;
    }

    /// <summary>
    /// The start timecode of the first video track, as the media states it ("01:00:00;00"), or
    /// null when it states none.
    /// </summary>
    public Task<string?> GetVideoTimeCode(string path)
    {
        return Task.Run(() =>
        {
            try
            {
                using var reader = Open(path);
                if (reader.GetVideoMediaCount() == 0)
                {
                    return null;
                }

                using var properties = reader.GetVideoProperties(0) ?? throw new CreationException();
                if (!properties.ContainsProperty(TimecodeProperty))
                {
                    return null;
                }

                using var value = properties.GetProperty(TimecodeProperty);
                using var text = value?.ToString();
                var timecode = text?.GetChars();
                return string.IsNullOrWhiteSpace(timecode) ? null : timecode.Split('@')[0];
            }
            catch (Exception)
            {
                return null;
            }
        });
    }

    /// <summary>
    /// The timecode the project's captions are offset by, with the frame rate it counts in: the
    /// timecode the user typed in, unless a timecode track of the media is selected; without
    /// either, the media's own start timecode. Null when there is none.
    /// </summary>
    public async Task<(TimeCode? Offset, double FrameRate)> GetProjectTimeCodeOffset(ProjectFullDto project)
    {
        var frameRate = await TryGetFramerate(project.VideoFile) ?? 0;
        var trackSelected = !string.IsNullOrWhiteSpace(project.SelectedTimecodeTrack) &&
                            !project.SelectedTimecodeTrack.Contains("user", StringComparison.OrdinalIgnoreCase);

        var timecode = !trackSelected && !string.IsNullOrWhiteSpace(project.UserDefinedTimecode)
            ? project.UserDefinedTimecode
            : string.IsNullOrWhiteSpace(project.VideoFile) ? null : await GetVideoTimeCode(project.VideoFile);

        return (TimeCode.Parse(timecode, frameRate > 0 ? frameRate : 30), frameRate);
    }

    /// <summary>
    /// The four characters of a format code, first character in the high byte: 0x73727420 gives
    /// "srt ".
    /// </summary>
    public static string FourToString(uint four)
    {
        return new string(new[] { (char)((four >> 24) & 0xFF), (char)((four >> 16) & 0xFF), (char)((four >> 8) & 0xFF), (char)(four & 0xFF) });
    }

    private static CContainerReader Open(string path)
    {
        if (string.IsNullOrWhiteSpace(path))
        {
            throw new ArgumentException("No media file given");
        }

        var reader = CContainerReader.Create(path) ?? throw new CreationException();
        try
        {
            reader.BeginIndex().Check();
            return reader;
        }
        catch
        {
            reader.Dispose();
            throw;
        }
    }
}

/// <summary>
/// A frame rate as a fraction, such as 30000/1001; Error holds why a file has none.
/// </summary>
public class FrameRate
{
    public FrameRate(long numerator, long denominator)
    {
        Numerator = numerator;
        Denominator = denominator;
    }

    public static FrameRate Failed(string error) => new(0, 1) { Error = error };

    public long Numerator { get; }

    public long Denominator { get; }

    public string? Error { get; private init; }

    public double ToDouble() => Denominator == 0 ? 0 : (double)Numerator / Denominator;
}

/// <summary>
/// A SMPTE timecode at a frame rate; drop-frame when written with ';' (or "DF") at 29.97 or 59.94.
/// </summary>
public class TimeCode
{
    private TimeCode(int hours, int minutes, int seconds, int frames, double frameRate, bool dropFrame)
    {
        Hours = hours;
        Minutes = minutes;
        Seconds = seconds;
        Frames = frames;
        FrameRate = frameRate;
        DropFrame = dropFrame;
    }

    public int Hours { get; }
    public int Minutes { get; }
    public int Seconds { get; }
    public int Frames { get; }
    public double FrameRate { get; }
    public bool DropFrame { get; }

    /// <summary>
    /// Reads "HH:MM:SS:FF", "HH:MM:SS;FF" or "HH:MM:SS.FF"; null for an empty or malformed text.
    /// </summary>
    public static TimeCode? Parse(string? text, double frameRate)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return null;
        }

        var parts = text.Trim().Split(':', ';', '.', ',');
        if (parts.Length != 4)
        {
            return null;
        }

        var numbers = new int[4];
        for (var i = 0; i < 4; i++)
        {
            if (!int.TryParse(parts[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out numbers[i]) || numbers[i] < 0)
            {
                return null;
            }
        }

        var nominal = Math.Round(frameRate);
        var dropFrame = (nominal == 30 || nominal == 60) && Math.Abs(frameRate - nominal) > 0.001 &&
                        (text.Contains(';') || text.Contains("DF") && !text.Contains("NDF"));
        return new TimeCode(numbers[0], numbers[1], numbers[2], numbers[3], frameRate, dropFrame);
    }

    /// <summary>
    /// The frame number the timecode stands for; drop-frame timecode skips the first two (four at
    /// 59.94) frame numbers of each minute that is not a multiple of ten.
    /// </summary>
    public long FrameNumber()
    {
        var nominal = (long)Math.Round(FrameRate);
        var totalMinutes = 60L * Hours + Minutes;
        var frames = (3600L * Hours + 60L * Minutes + Seconds) * nominal + Frames;
        if (DropFrame)
        {
            var dropped = nominal / 15;
            frames -= dropped * (totalMinutes - totalMinutes / 10);
        }

        return frames;
    }

    public double TotalSeconds() => FrameRate > 0 ? FrameNumber() / FrameRate : 0;

    public override string ToString() =>
        $"{Hours:00}:{Minutes:00}:{Seconds:00}{(DropFrame ? ';' : ':')}{Frames:00}";
}

/// <summary>
/// The timecode counting a caption file states: drop-frame or non-drop-frame.
/// </summary>
public enum DibFramerates
{
    NDF,
    DF
}
