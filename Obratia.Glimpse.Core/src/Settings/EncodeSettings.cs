/*
 * Holds encoding options: GPU use, segment durations, deinterlacing, presets, threads and a list
 * of output levels, each a width and a bitrate. Equality and hashing cover most options so two
 * settings objects compare by value; WaitSegmentsAhead and MxfIndexerWaitTimeout are left out of
 * both. GetCustomLevel derives a new level by scaling the bitrate of the level nearest in width.
 */
using System.Collections.ObjectModel;
using Obratia.Dib;
using static Obratia.Dib.CodeBookProperty;

namespace Obratia.Glimpse.Core.Settings;

public class EncodeSettings : IEquatable<EncodeSettings>
{
    /// <summary>
    /// Preset names match case-insensitively and rank from lowest as 1 up to high as 7.
    /// </summary>
    public static readonly ReadOnlyDictionary<string, int> GpuPresetValue = new (new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase)
                {
                    { "high", 7},
                    { "mediumhigh", 6},
                    { "medium", 5},
                    { "mediumlow", 4},
                    { "low", 3},
                    { "lower", 2},
                    { "lowest", 1}
                });


    public static EncodeSettings Default() {
        return new EncodeSettings()
            {
                Levels = new List<Level>()
                    {
                        Level.Default()
                    }
            };
    }
    
    public class Level : IEquatable<Level>
    {
        public static Level Default() {
            return new Level()
                {
                    Bitrate = 8 * 1000 * 1000,
                    Width = 1920
                };
        }

        public int Width { get; set; }
        public long Bitrate { get; set; }

        public DeinterlaceConverter.DeinterlaceModes? Deinterlace { get; set; } = null;

        public string? Name { get; set; } = null;

        public override bool Equals(object? obj) { return Equals(obj as Level); }
        
        public bool Equals(Level? other)
        {
            // Only Width and Bitrate count, so levels that differ just in Deinterlace or Name are
            // equal and hash alike.
            return other != null && Width == other.Width && Bitrate == other.Bitrate;
        }

        public override int GetHashCode() {
            return HashCode.Combine(Width, Bitrate);
        }

        public static string GetResolutionString(Rational32 dar, int width)
        {
            // The mask applies after the division and clears the lowest bit, rounding the height
            // down to an even number. Example: 16:9 at width 1250 gives 11250 / 16 = 703, masked
            // to 702.
            int height = width * dar.denominator / dar.numerator & 0x7FFFFFFE;
            return $"{width}x{height}";
        }

        public static string GetBitrateString(long bitrate)
        {
            // Integer division truncates to whole kilobits, and the leading space lets the text
            // follow a resolution string; 8,000,000 gives " @ 8000kbps".
            return $" @ {bitrate/1000L}kbps";
        }

        public string GetDisplayName(Rational32 dar)
        {
            // A non-empty Name replaces the generated resolution, bitrate and deinterlace text.
            if (!String.IsNullOrEmpty(Name))
                return Name!;

            string levelInfo = GetResolutionString(dar, Width) + GetBitrateString(Bitrate);
            
            if (Deinterlace != null)
                levelInfo += " [" + Deinterlace.ToString()! + "]";
            
            return levelInfo;
        }
    }

    public int Gpu { get; set; }
    public int MaxGpuSessions { get; set; }
    public bool GpuDecode { get; set; }
    public bool Subtitle { get; set; } = true;
    public double VideoSegmentDuration { get; set; } = 1.0;
    public double SubtitleSegmentDuration { get; set; } = 1.0;
    public ResizeConverter.Interpolation Interpolation { get; set; }
    public List<DeinterlaceConverter.DeinterlaceModes> DeinterlacerModes { get; set; } = new ();
    public string Preset { get; set; } = null!;
    public string? CommandLine { get; set; } = null;
    public string? GpuPreset { get; set; } = "medium";
    public int Threads { get; set; }
    public List<Level> Levels { get; set; } = new ();
    public bool ShowDeinterlace { get; set; } = true;
    public bool ShowBestQuality { get; set; } = true;
    public int WaitSegmentsAhead { get; set; } = 5;
    
    public TimeSpan MxfIndexerWaitTimeout { get; set; } = TimeSpan.FromSeconds(5);

    public Level GetCustomLevel(int width, DeinterlaceConverter.DeinterlaceModes? deinterlace = null)
    {
        // Ties keep list order because OrderBy is stable; an empty list falls back to the default
        // level.
        var closestLevel = Levels.OrderBy(l => Math.Abs(l.Width - width)).FirstOrDefault() ?? Level.Default();
        // Bitrate scales with width: a nearest level of 1920 at 8,000,000 and a width of 1280 give
        // 8,000,000 * 1280 / 1920 = 5,333,333.
        return new()
        {
            Width = width,
            Bitrate = (int)(closestLevel.Bitrate * width / closestLevel.Width),
            Deinterlace = deinterlace
        };
    }

    public int GetGpuPresetValue()
    {
        // A null or unknown preset name yields 0, the int default returned by GetValueOrDefault.
        return GpuPresetValue.GetValueOrDefault(GpuPreset ?? String.Empty);
    }

    public override bool Equals(object? obj) { return Equals(obj as EncodeSettings); }

    public bool Equals(EncodeSettings? other)
    {
        // Lists compare element by element in order, so the same levels in a different order make
        // the settings unequal.
        return other != null
               && Gpu == other.Gpu
               && MaxGpuSessions == other.MaxGpuSessions
               && Subtitle == other.Subtitle
               && VideoSegmentDuration == other.VideoSegmentDuration
               && SubtitleSegmentDuration == other.SubtitleSegmentDuration
               && Interpolation == other.Interpolation
               && DeinterlacerModes.SequenceEqual(other.DeinterlacerModes)
               && Preset == other.Preset
               && CommandLine == other.CommandLine
               && GpuPreset == other.GpuPreset
               && Threads == other.Threads
               && Levels.SequenceEqual(other.Levels)
               && ShowDeinterlace == other.ShowDeinterlace
               && ShowBestQuality == other.ShowBestQuality
               && GpuDecode == other.GpuDecode;
    }

    /// <summary>
    /// Hashes the same fields that Equals compares, adding list elements one by one, so equal
    /// settings hash equally.
    /// </summary>
    public override int GetHashCode() 
    {
        var hash = new HashCode();
        hash.Add(Gpu);
        hash.Add(MaxGpuSessions);
        hash.Add(GpuDecode);
        hash.Add(Subtitle);
        hash.Add(VideoSegmentDuration);
        hash.Add(SubtitleSegmentDuration);
        hash.Add(Interpolation);
        DeinterlacerModes.ForEach(hash.Add);
        hash.Add(Preset);
        hash.Add(CommandLine);
        hash.Add(GpuPreset);
        hash.Add(Threads);
        Levels.ForEach(hash.Add);
        hash.Add(ShowDeinterlace);
        hash.Add(ShowBestQuality);
        return hash.ToHashCode();
    }
}
