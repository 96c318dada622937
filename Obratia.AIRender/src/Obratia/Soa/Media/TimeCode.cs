using System.Globalization;

namespace Obratia.Soa.Media;

/// <summary>
/// A SMPTE timecode, HH:MM:SS:FF (HH:MM:SS;FF when drop-frame), kept as a frame count at a frame
/// rate. Parse takes the rate from the caller; a ';' before the frames means 30000/1001
/// drop-frame.
/// </summary>
public class TimeCode
{
    public const double DefaultFrameRate = 30.0;

    public double FrameRate { get; }
    public bool DropFrame { get; }
    /// <summary>Frames since 00:00:00:00; may be set below zero by AddSeconds.</summary>
    public long TotalFrames { get; set; }

    public TimeCode(long totalFrames, double frameRate = DefaultFrameRate, bool dropFrame = false)
    {
        FrameRate = frameRate > 0 ? frameRate : DefaultFrameRate;
        // Drop-frame numbering exists only for the 29.97 and 59.94 families.
        DropFrame = dropFrame && NominalRate(FrameRate) % 30 == 0 && Math.Abs(FrameRate - Math.Round(FrameRate)) > 0.001;
        TotalFrames = totalFrames;
    }

    public static TimeCode FromSeconds(double seconds, double frameRate = DefaultFrameRate, bool dropFrame = false)
    {
        var tc = new TimeCode(0, frameRate, dropFrame);
        tc.TotalFrames = (long)Math.Round(seconds * tc.FrameRate);
        return tc;
    }

    public double TotalSeconds => TotalFrames / FrameRate;

    public static TimeCode Parse(string value) => Parse(value, DefaultFrameRate);

    public static TimeCode Parse(string value, double frameRate)
    {
        if (value == null) throw new ArgumentNullException(nameof(value));
        var text = value.Trim();
        bool dropFrame = text.Contains(';');
        var parts = text.Split(':', ';', '.', ',');
        if (parts.Length != 4)
            throw new FormatException($"'{value}' is not a timecode (HH:MM:SS:FF)");
        int[] n = parts.Select(p => int.Parse(p, NumberStyles.None, CultureInfo.InvariantCulture)).ToArray();
        if (dropFrame && Math.Abs(frameRate - Math.Round(frameRate)) < 0.001)
            frameRate = Math.Round(frameRate) == 60 ? 60000.0 / 1001 : 30000.0 / 1001;
        var tc = new TimeCode(0, frameRate, dropFrame);
        int fps = NominalRate(tc.FrameRate);
        if (n[1] > 59 || n[2] > 59 || n[3] >= fps)
            throw new FormatException($"'{value}' is not a timecode at {fps} fps");
        long frames = ((n[0] * 60L + n[1]) * 60 + n[2]) * fps + n[3];
        if (tc.DropFrame)
        {
            // Two frame numbers (four at 59.94) are skipped at every minute but each tenth.
            long minutes = n[0] * 60L + n[1];
            frames -= DroppedPerMinute(fps) * (minutes - minutes / 10);
        }
        tc.TotalFrames = frames;
        return tc;
    }

    public TimeCode Clone() => new TimeCode(TotalFrames, FrameRate, DropFrame);

    public void AddSeconds(double seconds)
    {
        TotalFrames += (long)Math.Round(seconds * FrameRate);
    }

    public override string ToString()
    {
        int fps = NominalRate(FrameRate);
        long frames = Math.Max(0, TotalFrames);
        if (DropFrame)
        {
            // Back from the real frame count to the frame number shown.
            int drop = DroppedPerMinute(fps);
            long perTenMinutes = fps * 600L - drop * 9L;
            long perMinute = fps * 60L - drop;
            long tens = frames / perTenMinutes;
            long rest = frames % perTenMinutes;
            frames += drop * 9L * tens + (rest > drop ? drop * ((rest - drop) / perMinute) : 0);
        }
        long ff = frames % fps;
        long totalSeconds = frames / fps;
        return string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}:{2:00}{3}{4:00}",
            totalSeconds / 3600 % 24, totalSeconds / 60 % 60, totalSeconds % 60, DropFrame ? ";" : ":", ff);
    }

    private static int NominalRate(double frameRate) => Math.Max(1, (int)Math.Round(frameRate));

    private static int DroppedPerMinute(int fps) => fps / 15;
}
