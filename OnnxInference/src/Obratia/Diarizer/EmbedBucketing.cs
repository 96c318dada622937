using System.Globalization;

namespace Obratia.Diarizer;

/// <summary>
/// The rung sizes, in seconds, that embedding clips are sized up to, sorted ascending,
/// and what a clip shorter than its rung is filled with.
/// </summary>
public sealed record EmbedBucketing(IReadOnlyList<double> Rungs, BucketFill Fill)
{
    /// <summary>No ladder: the model keeps its fixed, unbucketed shape.</summary>
    public static readonly EmbedBucketing Off = new([], BucketFill.Tile);

    /// <summary>
    /// Ascending rungs that cover short speaker turns; a clip over 4 s is left at its own length.
    /// </summary>
    public static readonly IReadOnlyList<double> DefaultRungs = [1.0, 1.5, 2, 3, 4];

    /// <summary>
    /// The wider ladder, reaching to 40 s, so that long turns also land on a fixed shape.
    /// </summary>
    public static readonly IReadOnlyList<double> FullRungs = [1.0, 1.5, 2, 3, 4, 6, 8, 10, 15, 20, 30, 40];

    public const BucketFill DefaultFill = BucketFill.Tile;

    public bool Enabled => Rungs.Count > 0;

    /// <summary>
    /// Rounds rather than truncates, so 1.5 s at 16000 Hz gives exactly 24000 samples, and a
    /// fractional rung such as 0.33 s at 16000 Hz gives 5280 instead of 5279.
    /// </summary>
    public static int RungSamples(double seconds, int sampleRate) =>
        (int)Math.Round(seconds * sampleRate);

    /// <summary>
    /// Sizes a chunk up to the smallest rung that holds it. Rungs are checked in order,
    /// so a clip lands on the first one it fits; a clip already at a rung's size, or
    /// past the largest rung, passes through as it was.
    /// </summary>
    public ReadOnlySpan<float> Apply(ReadOnlySpan<float> samples, int sampleRate)
    {
        foreach (double rung in Rungs)
        {
            int size = RungSamples(rung, sampleRate);
            // Relies on Rungs being ascending: the first rung that is not smaller is the tightest
            // fit.
            if (size < samples.Length) continue;
            // An exact fit returns the caller's own span, so nothing is copied.
            if (size == samples.Length) return samples;
            if (Fill == BucketFill.Tile) return WaveformEmbedder.Fit(samples, size);
            // Zero fill: the samples stay at the front and the tail after them stays 0.
            var zeroed = new float[size];
            samples.CopyTo(zeroed);
            return zeroed;
        }
        // Past the largest rung, or with no rungs at all, the clip keeps its own length.
        return samples;
    }

    /// <summary>
    /// Maps the bucketing knobs onto a ladder: unset defaults to the default ladder on
    /// the CUDA and CoreML providers and off everywhere else. An explicit spelling
    /// always wins, so the provider only matters when the ladder was left implicit.
    ///
    /// Fill is the separate axis - what a turn shorter than the rung becomes: tiled or
    /// zero-padded. It is always validated, but takes effect only when a ladder does:
    /// off is unbucketed, whatever fill rode along.
    /// </summary>
    public static EmbedBucketing Resolve(string? provider, string? seconds = null, string? fill = null)
    {
        // Fill is parsed before the ladder so that a misspelled fill throws even when bucketing
        // ends up off.
        var mode = fill?.Trim().ToLowerInvariant() switch
        {
            null or "" or "tile" => BucketFill.Tile,
            "zero" => BucketFill.Zero,
            _ => throw new ArgumentException(
                $"unknown embedding bucket fill '{fill}' (expected tile or zero)"),
        };
        var spelled = seconds?.Trim().ToLowerInvariant();
        // Only a null seconds value defers to the provider; an empty string falls through to off
        // below.
        if (spelled is null)
            return string.Equals(provider, DiarizationProviders.Cuda, StringComparison.OrdinalIgnoreCase)
                   || string.Equals(provider, DiarizationProviders.CoreMl, StringComparison.OrdinalIgnoreCase)
                ? new(DefaultRungs, mode) : Off;
        // An empty string is handled here, so the explicit-list parse below never sees it.
        if (spelled is "" or "off" or "none" or "0") return Off;
        switch (spelled)
        {
            case "default": return new(DefaultRungs, mode);
            case "full": return new(FullRungs, mode);
        }
        // An explicit ladder, any provider: comma-separated seconds, parsed with the
        // invariant culture so '.' is the decimal point.
        var rungs = spelled.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Select(x => double.Parse(x, CultureInfo.InvariantCulture))
            .Where(x => x > 0)
            .Distinct()
            .OrderBy(x => x)
            .ToArray();
        // A list whose entries are all zero or negative, such as "0,-1", filters down to nothing
        // and means off rather than an empty ladder. An entry that is not a number throws a
        // FormatException from double.Parse.
        return rungs.Length > 0 ? new(rungs, mode) : Off;
    }

    /// <summary>
    /// Prints like "1,1.5,2,3,4s/tile"; the seconds are joined with the current culture's number
    /// format.
    /// </summary>
    public override string ToString() =>
        Enabled ? $"{string.Join(',', Rungs)}s/{Fill.ToString().ToLowerInvariant()}" : "off";
}
