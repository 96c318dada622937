/*
 * Holds the saved speaker gallery: a list of speaker profiles with format, version and
 * created/updated times. Enrol finds a profile by id, ignoring case, or creates and adds one. It
 * then sets the name and color and appends voiceprints. Any older voiceprint in the same space
 * with the same source id is replaced. Each embedder, dimension and model group is then kept
 * within the cap by merging its most cosine-similar pair, weighted by speech seconds, until it
 * fits.
 */
using System.Xml.Serialization;

namespace RadioAI;

/// <summary>The persistent speaker gallery format.</summary>
public sealed class SpeakerProfileFile
{
    public const  string FormatName             = "speaker-profiles";
    public const  int    CurrentVersion         = 1;
    public const  int    MaxVoiceprintsPerEmbedder = 6;

    public string  format   { get; set; } = FormatName;
    public int     version  { get; set; } = CurrentVersion;
    public DateTime? created { get; set; }
    public DateTime? updated { get; set; }

    public List<SpeakerProfile> speakers { get; set; } = new();

    /// <summary>Add (or update) a named voice.</summary>
    public SpeakerProfile Enrol(string? targetId, string newId, string name, string color,
        IEnumerable<SpeakerVoiceprint> voiceprints, int maxPerEmbedder = MaxVoiceprintsPerEmbedder)
    {
        // A null or empty targetId, or an id that no profile has, always leads to a new profile.
        SpeakerProfile? selected = targetId is { Length: > 0 }
            ? speakers.FirstOrDefault(p => string.Equals(p.id, targetId, StringComparison.OrdinalIgnoreCase))
            : null;
        bool isNew = selected is null;
        // A new profile takes newId only when it is non-empty and no existing id matches it,
        // ignoring case; otherwise it gets a fresh GUID.
        selected ??= new SpeakerProfile
        {
            id = newId is { Length: > 0 } candidate && speakers.All(p => !string.Equals(p.id, candidate, StringComparison.OrdinalIgnoreCase))
                ? candidate
                : Guid.NewGuid().ToString()
        };
        if (isNew) speakers.Add(selected);
        if (!string.IsNullOrWhiteSpace(name)) selected.name = name.Trim();
        // An existing color is kept, so a color set earlier is not overwritten by a later
        // enrolment.
        if (!string.IsNullOrWhiteSpace(color) && (isNew || string.IsNullOrWhiteSpace(selected.color))) selected.color = color;

        foreach (var vp in voiceprints)
        {
            // a source evidence id is refreshed, rather than silently adding the same evidence twice
            if (vp.sourceId is { Length: > 0 })
                selected.voiceprints.RemoveAll(o => SpeakerGallery.SameSpace(o, vp) && o.sourceId == vp.sourceId);
            selected.voiceprints.Add(vp);
        }

        // cap the count by merging the closest pair of evidences
        foreach (var group in selected.voiceprints
                                      .GroupBy(v => (v.embedder.ToLowerInvariant(), v.dim, v.model))
                                      .ToList())
        {
            var current = group.ToList();
            // The cap never drops below one. For example, eight voiceprints with a cap of six take
            // two merges.
            while (current.Count > Math.Max(1, maxPerEmbedder))
            {
                var (i, j) = ClosestPair(current);
                var merged = MergePair(current[i], current[j]);
                selected.voiceprints.Remove(current[i]);
                selected.voiceprints.Remove(current[j]);
                selected.voiceprints.Add(merged);
                // The larger index is removed first so the smaller index still points at the right
                // item.
                current.RemoveAt(Math.Max(i, j));
                current.RemoveAt(Math.Min(i, j));
                current.Add(merged);
            }
        }
        updated = DateTime.UtcNow;
        // Set only on the first enrolment; later calls change just updated.
        created ??= updated;
        return selected;
    }

    private static (int, int) ClosestPair(IReadOnlyList<SpeakerVoiceprint> list)
    {
        // If no pair scores above negative infinity, the first two items are merged.
        var a = (0, 1);
        var b = double.NegativeInfinity;
        for (var i = 0; i < list.Count; i++)
            for (var j = i + 1; j < list.Count; j++)
            {
                var score = SpeakerGallery.Cosine(list[i].vector, list[j].vector);
                if (score > b) { b = score; a = (i, j); }
            }
        return a;
    }

    /// <summary>Merge two evidences, weighted by their speech duration.</summary>
    private static SpeakerVoiceprint MergePair(SpeakerVoiceprint a, SpeakerVoiceprint b)
    {
        // The floor keeps zero-second evidence in the merge. For example, 3 s and 1 s weight the
        // vectors 3:1 before normalising.
        var weightA = Math.Max(a.speechSeconds, 1e-3);
        var weightB = Math.Max(b.speechSeconds, 1e-3);
        var vector = new float[a.vector.Length];
        for (var index = 0; index < vector.Length; index++)
            vector[index] = (float)(a.vector[index] * weightA + b.vector[index] * weightB);
        SpeakerGallery.Normalize(vector);
        return new SpeakerVoiceprint
        {
            embedder = a.embedder,
            dim = a.dim,
            model = a.model,
            vector = vector,
            speechSeconds = a.speechSeconds + b.speechSeconds,
            captions = a.captions + b.captions,
            created = a.created > b.created ? a.created : b.created,
            source = "merged",
            sourceId = null
        };
    }
}
