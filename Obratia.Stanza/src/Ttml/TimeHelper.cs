using System.Globalization;
using System.Text.RegularExpressions;

namespace Obratia.Stanza.Ttml;

/// <summary>
/// Reads TTML time expressions into seconds: clock times ("00:01:02.5", "00:01:02:12" with frames,
/// "00:01:02:12.1" with sub-frames) and offset times ("1.5s", "200ms", "2m", "1h", "30f", "900t").
/// </summary>
public static class TimeHelper
{
    private const double DefaultFrameRate = 30;

    private static readonly Regex ClockTime = new(
        @"^(?<h>\d+):(?<m>\d{2}):(?<s>\d{2}(?:\.\d+)?)(?::(?<f>\d+)(?:\.(?<sf>\d+))?)?$",
        RegexOptions.Compiled | RegexOptions.CultureInvariant);

    private static readonly Regex OffsetTime = new(
        @"^(?<n>\d+(?:\.\d+)?)(?<metric>h|ms|m|s|f|t)$",
        RegexOptions.Compiled | RegexOptions.CultureInvariant);

    /// <summary>
    /// Frames count at <paramref name="framerate"/> (30 when not given); ticks at
    /// <paramref name="tickrate"/>, or at the frame rate when no tick rate is declared.
    /// Throws FormatException for text that is no time expression.
    /// </summary>
    public static double ToDouble(string value, double? framerate = null, string? tickrate = null)
    {
        string text = value.Trim();
        double frameRate = framerate is > 0 ? framerate.Value : DefaultFrameRate;

        Match clock = ClockTime.Match(text);
        if (clock.Success)
        {
            double seconds = int.Parse(clock.Groups["h"].Value, CultureInfo.InvariantCulture) * 3600.0
                             + int.Parse(clock.Groups["m"].Value, CultureInfo.InvariantCulture) * 60.0
                             + double.Parse(clock.Groups["s"].Value, CultureInfo.InvariantCulture);
            if (clock.Groups["f"].Success)
            {
                double frames = int.Parse(clock.Groups["f"].Value, CultureInfo.InvariantCulture);
                if (clock.Groups["sf"].Success)
                {
                    frames += double.Parse("0." + clock.Groups["sf"].Value, CultureInfo.InvariantCulture);
                }

                seconds += frames / frameRate;
            }

            return seconds;
        }

        Match offset = OffsetTime.Match(text);
        if (offset.Success)
        {
            double number = double.Parse(offset.Groups["n"].Value, CultureInfo.InvariantCulture);
            return offset.Groups["metric"].Value switch
            {
                "h" => number * 3600,
                "m" => number * 60,
                "s" => number,
                "ms" => number / 1000,
                "f" => number / frameRate,
                _ => number / TickRate(tickrate, frameRate),
            };
        }

        throw new FormatException($"'{value}' is not a TTML time expression.");
    }

    private static double TickRate(string? tickrate, double frameRate) =>
        double.TryParse(tickrate, NumberStyles.Float, CultureInfo.InvariantCulture, out double rate) && rate > 0
            ? rate
            : frameRate;
}
