using System.Collections.Concurrent;

/// <summary>
/// Matching a job's diarized labels to the <see cref="SpeakerProfile"/>s enrolled
/// for this installation. Stateless except a cache of embedder model-file hashes,
/// computed once per path per process.
/// </summary>
public static class SpeakerGallery
{
    public const double DefaultAccept = 0.65;
    public const double DefaultMargin = 0.10;
    public const double DefaultMinSpeechSeconds = 8.0;

    /// <summary>
    /// The accept threshold for an embedder when the API request left it to the
    /// server: 0.75 for ReDimNet2, <see cref="DefaultAccept"/> for every other
    /// embedder.
    /// </summary>
    public static double AcceptFor(string embedder)
        => string.Equals(embedder, DiarizationModels.ReDimNet2.Name, StringComparison.OrdinalIgnoreCase)
            ? 0.75 : DefaultAccept;

    private static readonly ConcurrentDictionary<string, string> _hashes = new(StringComparer.Ordinal);

    /// <summary>
    /// E42 W3: a content hash of an embedder model file, computed once per path per
    /// process, so voiceprints made with different variants of one embedder are
    /// told apart.
    /// Best-effort: a file we cannot read records as unknown, which
    /// <see cref="SameSpace"/> treats as compatible — an unreadable embedder will
    /// fail on its own in a moment, with the real diagnosis.
    /// </summary>
    public static string ModelHash(string path)
    {
        if (string.IsNullOrEmpty(path)) return null;
        return _hashes.GetOrAdd(path, p =>
        {
            try
            {
                using var s = File.OpenRead(p);
                var d = System.Security.Cryptography.SHA256.HashData(s);
                // Only the first 8 bytes of the digest are kept, giving 16 hex characters.
                return "sha256:" + Convert.ToHexString(d, 0, 8).ToLowerInvariant();
            }
            catch (Exception ex)
            {
                Serilog.Log.Debug("speaker profiles: cannot hash {path}: {message}", p, ex.Message);
                // The null result is cached too, so a file that fails once stays unknown until the
                // process restarts.
                return null;
            }
        });
    }

    /// <summary>E42 W3: the vector's embedding space, for the callers that have one.</summary>
    public static bool SameSpace(SpeakerVoiceprint a, SpeakerVoiceprint b)
        => Compatible(a, b.embedder, b.dim, b.model);

    /// <summary>Is <paramref name="v"/> the print this job would compute? A print that
    /// predates the hash (<c>model == null</c>) is compatible with any — it was the
    /// only print there was, so refusing it would silence every profile enrolled
    /// before the field existed.</summary>
    public static bool Compatible(SpeakerVoiceprint v, string embedder, int dim, string model)
        => string.Equals(v.embedder, embedder, StringComparison.OrdinalIgnoreCase)
           && v.dim == dim && v.vector.Length == dim
           && (v.model == null || model == null || string.Equals(v.model, model, StringComparison.OrdinalIgnoreCase));

    /// <summary>
    /// Profiles as matchable candidates for one (embedder, dim, model), each keeping
    /// only the voiceprints made in that space, so vectors of different spaces are
    /// never compared. Keeps the profile id, name and color.
    /// </summary>
    public static List<SpeakerProfile> ForSpace(IEnumerable<SpeakerProfile> profiles,
                                                string embedder, int dim, string model)
    {
        var list = new List<SpeakerProfile>();
        foreach (var p in profiles ?? Enumerable.Empty<SpeakerProfile>())
        {
            // Profiles without an id are dropped, since Decide claims profiles by id.
            if (p == null || string.IsNullOrEmpty(p.id)) continue;
            var vps = (p.voiceprints ?? new List<SpeakerVoiceprint>())
                      .Where(v => v?.vector != null && Compatible(v, embedder, dim, model)).ToList();
            if (vps.Count == 0)
            {
                // A profile with prints in some other space is not "missing" —
                // it is absent from THIS job, and the operator will want to know
                // which space it has.
                var have = string.Join(", ", (p.voiceprints ?? new List<SpeakerVoiceprint>())
                    .Select(v => $"{v.embedder}/{v.dim}{(v.model == null ? "" : "/" + v.model)}").Distinct());
                Serilog.Log.Warning("speaker profile {name} ({id}) has no voiceprint for {embedder}/{dim}/{model} (it has: {have}); not a candidate in this job — re-export it with this embedder", p.name, p.id, embedder, dim, model ?? "?", have.Length > 0 ? have : "none");
                continue;
            }
            // A new profile is built so the caller's profile keeps all of its prints; only the
            // copy is filtered.
            list.Add(new SpeakerProfile { id = p.id, name = p.name, color = p.color, voiceprints = vps });
        }
        return list;
    }

    /// <summary>
    /// Speech-seconds blend across a profile's prints (E42 W2). Each print is
    /// weighted by the speech it was averaged from, so a 30 s clip outvotes a 5 s
    /// sample without discarding the 5 s one. Only used when a profile HAS more than
    /// one print — the <c>Count == 1</c> case is the raw cosine, so nothing already
    /// enrolled changes score.
    /// </summary>
    public static double Score(SpeakerProfile p, float[] v)
    {
        // A single print is scored by raw cosine with no blending, so profiles enrolled with one
        // print keep the exact score they had before blending existed.
        if (p.voiceprints.Count == 1) return Cosine(p.voiceprints[0].vector, v);
        // The blend is sized from the query vector; a print longer than it is truncated and a
        // shorter one fills only its own leading entries.
        var acc = new float[v.Length];
        foreach (var vp in p.voiceprints)
        {
            // Zero speech seconds is not a reason to drop a print — an old row simply
            // counts for the minimum weight.
            var w = Math.Max(vp.speechSeconds, 0.001);
            for (var i = 0; i < acc.Length && i < vp.vector.Length; i++) acc[i] += (float)(vp.vector[i] * w);
        }
        // Blending weighted unit vectors yields a non-unit sum, so it is re-normalised before
        // cosine; Cosine here is a plain dot product and needs both sides at unit length.
        Normalize(acc);
        return Cosine(acc, v);
    }

    /// <summary>
    /// Match every label's pooled voice against the gallery. A label takes its
    /// highest-scoring profile if that score clears <paramref name="accept"/> and
    /// beats the runner-up by <paramref name="margin"/>. A label with less than
    /// <paramref name="minSpeech"/> of speech is refused regardless: a short
    /// interjection has too little of the speaker in it to commit to, and committing
    /// to the wrong person mixes speakers under one name.
    ///
    /// <paramref name="exclusive"/>: two speakers who genuinely sound alike can both
    /// clear the threshold, and since every label is decided independently the pair
    /// may be matched to the same profile. With it on, the strongest match keeps the
    /// profile and the others are refused. Off by default.
    /// </summary>
    public static List<GalleryDecision> Decide(
        IReadOnlyList<LabelVoice> labels, IReadOnlyList<SpeakerProfile> gallery,
        double accept = DefaultAccept, double margin = DefaultMargin,
        double minSpeech = DefaultMinSpeechSeconds, bool exclusive = false)
    {
        var decisions = new List<GalleryDecision>();
        foreach (var label in labels)
        {
            SpeakerProfile best = null, second = null;
            double bestScore = double.NegativeInfinity, secondScore = double.NegativeInfinity;
            foreach (var profile in gallery)
            {
                var s = Score(profile, label.Vector);
                // One pass keeps the top two scores: a new best pushes the old best down to
                // runner-up. With scores 0.80, 0.70, 0.85 the result is best 0.85 and runner-up
                // 0.80.
                if (s > bestScore) { second = best; secondScore = bestScore; best = profile; bestScore = s; }
                else if (s > secondScore) { second = profile; secondScore = s; }
            }
            string reason;
            bool accepted = false;
            // An empty gallery leaves best null and both scores at negative infinity, which
            // LogDecisions prints as 0.
            if (best is null) reason = "no candidates";
            else if (label.SpeechSeconds < minSpeech) reason = $"only {label.SpeechSeconds:F1}s of speech (min {minSpeech:F1}s)";
            else if (bestScore < accept) reason = $"best {bestScore:F3} < accept {accept:F2}";
            else if (second is not null && bestScore - secondScore < margin) reason = $"margin {bestScore - secondScore:F3} over {second.name} < {margin:F2}";
            else { accepted = true; reason = "match"; }
            decisions.Add(new GalleryDecision(label.Label, label.SpeechSeconds, best, bestScore, second, secondScore, accepted, reason));
        }

        if (exclusive)
        {
            // First come, first served by score: strongest match keeps the name.
            var claimed = new HashSet<string>();
            // Accepted decisions are visited by score, then by speech seconds, while each keeps
            // its index. A refusal therefore replaces the entry in its original position, and the
            // output order stays the order of the labels.
            foreach (var i in decisions.Select((d, i) => (d, i)).Where(x => x.d.Accepted)
                                        .OrderByDescending(x => x.d.BestScore).ThenByDescending(x => x.d.SpeechSeconds))
            {
                // HashSet.Add returns false when the profile id is already present, so every later
                // and weaker label for that profile is refused.
                if (!claimed.Add(i.d.Best.id))
                    decisions[i.i] = i.d with { Accepted = false, Reason = $"{i.d.Best.name} already claimed by a better label" };
            }
        }
        return decisions;
    }

    /// <summary>The confident identifications, as the job carries them.</summary>
    public static List<SpeakerIdentity> Identities(IEnumerable<GalleryDecision> decisions)
        => decisions.Where(d => d.Accepted && d.Best is not null).Select(d => new SpeakerIdentity
        {
            label = d.Label, profileId = d.Best.id, name = d.Best.name, color = d.Best.color,
            score = Math.Round(d.BestScore, 4),
            margin = Math.Round(d.RunnerUp is null ? d.BestScore : d.BestScore - d.RunnerUpScore, 4),
        }).ToList();

    /// <summary>
    /// The reference vector from enrolment samples: the speech-seconds-weighted mean
    /// of the sample vectors, re-normalised, with a guard against one bad sample.
    ///
    /// <b>Rejection</b>: after a first pool, any sample whose cosine to that pool is
    /// below <paramref name="rejectBelow"/> is dropped and the pool recomputed. Speech
    /// seconds cannot do this — a sample of someone else is not a poor example, it is
    /// a wrong one. Rejection needs at least 3 samples to mean anything: with 2, the
    /// sensible one could be discarded for being half the pair. With fewer, or if it
    /// would discard everything, the plain mean is returned and <paramref name="kept"/>
    /// says so.
    /// </summary>
    public static float[] Aggregate(IReadOnlyList<(float[] Vector, double Seconds)> items,
                                    double rejectBelow, out int kept, out double keptWeight)
    {
        kept = 0; keptWeight = 0;
        // Empty input returns null with kept and keptWeight left at zero.
        if (items.Count == 0) return null;
        var mean = WeightedMean(items, _ => true);
        if (mean is null) return null;
        Func<(float[] Vector, double Seconds), bool> keep = _ => true;
        // A rejectBelow of -1.0 or lower turns rejection off. Every cosine of unit vectors is at
        // least -1, so such a threshold could never drop a sample anyway.
        if (items.Count >= 3 && rejectBelow > -1.0)
        {
            // The first pool is captured before mean is reassigned, so every sample is measured
            // against the unfiltered mean, never against the recomputed one.
            var pool = mean; keep = x => Cosine(x.Vector, pool) >= rejectBelow;
            // If no sample passes, the filter is reset, the plain mean is returned, and kept
            // counts every item.
            if (items.Any(keep)) mean = WeightedMean(items, keep) ?? mean;
            else keep = _ => true;
        }
        // The kept and keptWeight figures use the same predicate as the returned mean, so they
        // describe exactly the samples that built it.
        foreach (var (v, s) in items) if (keep((v, s))) { kept++; keptWeight += s; }
        return mean;
    }

    private static float[] WeightedMean(IReadOnlyList<(float[] Vector, double Seconds)> items,
                                        Func<(float[] Vector, double Seconds), bool> keep)
    {
        float[] acc = null;
        foreach (var (v, seconds) in items)
        {
            if (!keep((v, seconds))) continue;
            // The first kept vector fixes the length; later vectors of another length are skipped
            // without notice.
            acc ??= new float[v.Length];
            if (v.Length != acc.Length) continue;
            // Weighting is by seconds, so a sample with 0 seconds adds nothing here. Score, by
            // contrast, clamps the weight to 0.001.
            for (var i = 0; i < acc.Length; i++) acc[i] += (float)(v[i] * seconds);
        }
        if (acc is null) return null;
        Normalize(acc);
        return acc;
    }

    public static double Cosine(float[] a, float[] b)
    {
        // A length mismatch returns -1, the lowest possible cosine, so a vector from another space
        // can never win a match.
        if (a.Length != b.Length) return -1;
        // There is no division by the norms: this equals the cosine only when both inputs are unit
        // length.
        double d = 0; for (var i = 0; i < a.Length; i++) d += (double)a[i] * b[i];
        return d;
    }

    public static void Normalize(float[] v)
    {
        double m = 0; foreach (var x in v) m += (double)x * x; m = Math.Sqrt(m);
        // A near-zero vector is left as it is rather than divided by about zero, so its scores
        // stay near 0.
        if (m < 1e-9) return;
        for (var i = 0; i < v.Length; i++) v[i] = (float)(v[i] / m);
    }

    public static void LogDecisions(IReadOnlyList<GalleryDecision> decisions, string embedder, double accept, double margin)
    {
        // Every candidate's score, matched or not: thresholds are tuned against these,
        // and a label that matched just BELOW accept is the interesting one.
        foreach (var d in decisions.OrderByDescending(d => d.SpeechSeconds))
            Serilog.Log.Information("speaker profiles: {label} ({secs:F0}s) -> {verdict} {best} {score:F3}; runner-up {second} {second2:F3} [{reason}]",
                d.Label, d.SpeechSeconds, d.Accepted ? "IS" : "not", d.Best?.name ?? "-",
                double.IsNegativeInfinity(d.BestScore) ? 0 : d.BestScore,
                d.RunnerUp?.name ?? "-",
                double.IsNegativeInfinity(d.RunnerUpScore) ? 0 : d.RunnerUpScore,
                d.Reason);
        Serilog.Log.Information("speaker profiles: {n} of {labels} label(s) identified ({embedder}, accept {accept:F2}, margin {margin:F2})",
            decisions.Count(d => d.Accepted), decisions.Count, embedder, accept, margin);
    }

    /// <summary>
    /// The embedder identification defaults to: WeSpeaker, whose accept threshold
    /// stays at <see cref="DefaultAccept"/>; the 0.75 threshold applies to ReDimNet2
    /// only.
    /// </summary>
    public static readonly string DefaultIdentityEmbedder = DiarizationModels.WeSpeaker.Name;

    /// <summary>
    /// Both by default, so one enrolment produces voiceprints for both embedders.
    /// </summary>
    public static readonly string[] DefaultEnrolEmbedders = [DiarizationModels.WeSpeaker.Name, DiarizationModels.ReDimNet2.Name];
}
