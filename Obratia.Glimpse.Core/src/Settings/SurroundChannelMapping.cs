/*
 * Maps surround channels L, C, R, Ls, Rs and LFE to indices 0 to 5 by default; Default returns an
 * empty int-keyed map.
 */
namespace Obratia.Glimpse.Core.Settings;

public class SurroundChannelMapping
{
    public static SortedDictionary<int, SurroundChannelMapping> Default() {
        return new SortedDictionary<int, SurroundChannelMapping>();
    }

    public int L { get; set; } = 0;
    public int C { get; set; } = 1;
    public int R { get; set; } = 2;
    public int Ls { get; set; } = 3;
    public int Rs { get; set; } = 4;
    public int LFE { get; set; } = 5;
}
