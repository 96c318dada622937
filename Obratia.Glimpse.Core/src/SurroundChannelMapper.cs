/*
 * Decides whether an audio stream can be treated as surround with L, R, C, Ls, Rs and LFE
 * channels. A stream qualifies if its own labels already contain each of these once, or if a
 * configured mapping exists for its channel count. Mappings is built from an options monitor whose
 * keys are channel counts as text. It is rebuilt and swapped whole on each options change, and
 * Dispose ends the change subscription.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Extensions.Options;
using Obratia.Dib;
using Obratia.Glimpse.Core.Settings;

namespace Obratia.Glimpse.Core;

public class SurroundChannelMapper : IDisposable
{
    private readonly IOptionsMonitor<Dictionary<string, SurroundChannelMapping>> _mappingsMonitor;
    private readonly IDisposable _mappingChange;
    /// <summary>
    /// The dictionary is replaced whole rather than changed, so a reader holding the old reference
    /// still sees a complete set.
    /// </summary>
    public ReadOnlyDictionary<int, SurroundChannelMapping> Mappings { get; private set; }

    public SurroundChannelMapper(IOptionsMonitor<Dictionary<string, SurroundChannelMapping>> mappingsMonitor)
    {
        _mappingsMonitor = mappingsMonitor;
        Mappings = CreateMapping(_mappingsMonitor.CurrentValue);

        _mappingChange = _mappingsMonitor.OnChange(newMapping =>
        {
            Mappings = CreateMapping(newMapping);
        });
    }

    private static ReadOnlyDictionary<int, SurroundChannelMapping> CreateMapping(
        IReadOnlyDictionary<string, SurroundChannelMapping> newMapping)
    {
        // Keys are parsed as channel counts, for example "6" becomes 6. A key that is not a number
        // makes int.Parse throw FormatException.
        return new ReadOnlyDictionary<int, SurroundChannelMapping>(
            newMapping.ToDictionary(kv => int.Parse(kv.Key), kv => kv.Value));
    }

    /// <summary>
    /// channelLabels is filled with every channel's speaker name, even when the result is false.
    /// </summary>
    public static bool HasProperSurroundChannelLabelling(CAudioProperties audioProperties, out string[] channelLabels)
    {
        var channelCount = audioProperties.GetChannels();

        channelLabels = new string[channelCount];

        for (var i = 0; i < channelCount; ++i)
        {
            audioProperties.GetChannelLabel(i, out var speakerId).Check();
            var speakerName = CAudioProperties.GetSpeakerIdentifier(speakerId);
            channelLabels[i] = speakerName;
        }

        // At most 8 channels, and each of the six labels appears exactly once; other labels may be
        // present. For example, L, R, C, Ls, Rs, LFE, Cs passes, while a second "C" fails.
        return channelCount <= 8
               && channelLabels.Count(x => x == @"L") == 1
               && channelLabels.Count(x => x == @"R") == 1
               && channelLabels.Count(x => x == @"C") == 1
               && channelLabels.Count(x => x == @"Ls") == 1
               && channelLabels.Count(x => x == @"Rs") == 1
               && channelLabels.Count(x => x == @"LFE") == 1;
    }

    public bool IsMappableToSurround(CAudioProperties audioProperties, out string[] mappedChannelLabels)
    {
        // The out labels stay null unless a configured mapping is applied, including when the
        // stream's own labels already qualify.
        mappedChannelLabels = null;

        if (HasProperSurroundChannelLabelling(audioProperties, out var channelLabels))
        {
            return true;
        }

        if (!Mappings.ContainsKey(audioProperties.GetChannels()))
        {
            return false;
        }

        var channelCount = audioProperties.GetChannels();
        var surroundChannelMapping = Mappings[channelCount];

        // Positions the mapping does not name stay null. For example, an 8-channel mapping with
        // L=0, R=1, C=2, LFE=3, Ls=4, Rs=5 leaves positions 6 and 7 null. If two labels share an
        // index, the later assignment wins, and an index of channelCount or more throws
        // IndexOutOfRangeException.
        mappedChannelLabels = Enumerable.Repeat<string>(null, channelCount).ToArray();
        mappedChannelLabels[surroundChannelMapping.L] = @"L";
        mappedChannelLabels[surroundChannelMapping.R] = @"R";
        mappedChannelLabels[surroundChannelMapping.C] = @"C";
        mappedChannelLabels[surroundChannelMapping.Ls] = @"Ls";
        mappedChannelLabels[surroundChannelMapping.Rs] = @"Rs";
        mappedChannelLabels[surroundChannelMapping.LFE] = @"LFE";

        return true;
    }

    public void Dispose()
    {
        _mappingChange.Dispose();
    }
}
