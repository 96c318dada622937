/*
 * One candidate reading of a fragment, with confidence and optional speaker, compared by value.
 */
using System.Text.Json.Serialization;

namespace Obratia.Stanza.Converters.TtsApiDtos;

public class Variant
{
    [JsonPropertyName("confidence")]
    public float Confidence { get; set; }
    [JsonPropertyName("fragment")]
    public string Fragment { get; set; }
    public string? Speaker { get; set; }

    public override bool Equals(object? obj)
    {
        // Confidence must match exactly as floats, and the strings must match ordinally. A null
        // Speaker differs from "".
        var other = (Variant?)obj;
        if (other == null) return false;
        if (Confidence != other.Confidence) return false;
        if (Fragment != other.Fragment) return false;
        if (Speaker != other.Speaker) return false;
        return true;
    }

    public override int GetHashCode()
    {
        // A null Speaker is hashed as "", so values that are equal always share a hash.
        return Confidence.GetHashCode() + Fragment.GetHashCode() + (Speaker ?? "").GetHashCode();
    }
}
