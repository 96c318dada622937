/*
 * One timed fragment read from JSON by its snake_case names, with candidate variants in a list.
 * WordType has no JSON name attribute. Equality and hashing are overridden so that fragments
 * compare by value.
 */
using System.Text.Json.Serialization;

namespace Obratia.Stanza.Converters.TtsApiDtos;

public class Fragment
{
    [JsonPropertyName("start_time")]
    public float? StartTime { get; set; }
    [JsonPropertyName("end_time")]
    public float? EndTime { get; set; }
    [JsonPropertyName("variants")]
    public List<Variant> Variants { get; set; }

    public WordType? WordType { get; set; }

    public override bool Equals(object? obj)
    {
        // Equality needs matching times, WordType, variant count and each variant by position. A
        // null list and an empty one differ: null count is not 0.
        var other = (Fragment?)obj;
        if (other == null) return false;
        if (StartTime != other.StartTime) return false;
        if (EndTime != other.EndTime) return false;
        if (WordType != other.WordType) return false;
        if (Variants?.Count != other.Variants?.Count) return false;
        for (int i = 0; i < (Variants?.Count ?? 0); i++)
        {
            if (!Variants[i].Equals(other.Variants[i])) return false;
        }
        return true;
    }

    public override int GetHashCode()
    {
        // The hash sums the two time hashes and every variant's hash. WordType is left out, which
        // keeps equal fragments equal in hash.
        var hash = StartTime.GetHashCode() + EndTime.GetHashCode();
        foreach (var v in Variants ?? new List<Variant>())
        {
            hash += v.GetHashCode();
        }
        return hash;
    }
}
