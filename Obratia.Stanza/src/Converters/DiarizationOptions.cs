/*
 * Holds init-only speaker diarization settings for a conversion. Off is a shared default instance
 * with Enabled false and its reference members null.
 */
using System.Collections.Generic;
using Obratia.Stanza.Ttml;

namespace Obratia.Stanza.Converters;

public class DiarizationOptions
{
    public bool Enabled { get; init; }

    public bool ApplySpeakerColorsToText { get; init; }

    public string SpeakerChangeMarker { get; init; }

    public List<SpeakerProfileDto> SpeakerProfiles { get; init; }

    public static readonly DiarizationOptions Off = new();
}
