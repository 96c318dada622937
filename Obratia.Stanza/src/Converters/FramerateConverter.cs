using System;

namespace Obratia.Stanza.Converters;

/// <summary>
/// Turns a frame rate into the frame duration and time scale a fixed-rate filter takes.
/// </summary>
public static class FramerateConverter
{
    /// <summary>
    /// The NTSC rates give their 1001-based fractions (29.97 gives 1001 and 30000); others give a
    /// duration of 1000 at a thousand times the rate (25 gives 1000 and 25000).
    /// </summary>
    public static (int Duration, int Scale) FractionalRate(double framerate)
    {
        var nominal = Math.Round(framerate);
        if (nominal > 0 && Math.Abs(framerate - nominal * 1000 / 1001) < 0.01 && Math.Abs(framerate - nominal) > 0.001)
        {
            return (1001, (int)nominal * 1000);
        }

        return (1000, (int)Math.Round(framerate * 1000));
    }
}
