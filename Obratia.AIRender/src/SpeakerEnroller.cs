using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Serilog;

/// <summary>
/// Building voiceprints from annotated video. The input is the video itself, the captioned spans the
/// annotator committed for each output speaker, and a <see cref="SpeakerProfileFile"/>. The output is
/// the same file with each speaker's profile created or updated.
///
/// The pipeline per speaker is:
/// <list type="number">
/// <item>cut the spans into bounded pieces;</item>
/// <item>share one decode of the video between them instead of seeking once per span;</item>
/// <item>VAD-prune each piece to its speech;</item>
/// <item>embed it with every configured embedder;</item>
/// <item>reject the embeddings that do not belong.</item>
/// </list>
///
/// The embedders it runs are opened just for the enrolment. They are disposed afterwards, and any GPU
/// claimed for them is released either way.
/// </summary>
public static class SpeakerEnroller
{
    /// <summary>
    /// Sample and byte counts below assume mono audio at this rate. A byte offset is seconds ×
    /// 16000 × 4, so 10 s is 640000 bytes.
    /// </summary>
    const int SampleRate = 16000;
    const int BytesPerSample = 4;         // the decode is 32-bit float PCM
    const double MaxEmbedSeconds = 10;    // longer spans are cut into even pieces
    /// <summary>
    /// Spans and pieces shorter than this are never embedded. At this rate 0.35 s is 5600 samples.
    /// </summary>
    const double MinEmbedSeconds = 0.35;

    /// <summary>Embeddings less similar than this to their speaker's own mean are dropped before the profile is built.</summary>
    public const double DefaultRejectBelow = 0.25;

    /// <summary>Below this much speech a profile gets a warning in its report.</summary>
    public const double DefaultWarnBelowSeconds = 20;

    /// <summary>An embedding closer to another voice than to its own speaker's mean by at least this
    /// much is taken for somebody else's and dropped. 0 disables the check.</summary>
    public const double DefaultCrossMargin = 0.1;

    public static async Task<SpeakerEnrolResult> EnrolAsync(
        SpeakerEnrolRequest request, Action<int> progress, CancellationToken token)
    {
        if (string.IsNullOrWhiteSpace(request.videoFile))
            throw new ArgumentException("videoFile is required");
        if (request.speakers.Count == 0)
            throw new ArgumentException("no speakers to enrol");

        var sw = System.Diagnostics.Stopwatch.StartNew();
        // Segments and vectors are matched to speakers through this ordinal, case-sensitive key.
        var keys = request.speakers.Select(s => s.key).ToHashSet(StringComparer.Ordinal);

        // The spans are ordered by their clock. Spans below the minimum length and non-verbal spans
        // are dropped.
        var segments = request.segments
            .Where(s => keys.Contains(s.speaker) && s.end - s.start >= MinEmbedSeconds && !IsNonVerbal(s.text))
            .OrderBy(s => s.start).ThenBy(s => s.end).ToList();

        // A null configuration falls back to the defaults of a new DiarizerConfiguration.
        var dc = request.diarizerConfiguration ?? new DiarizerConfiguration();

        var embedders = new List<(DiarizationModels.EmbedderPreset preset, ISpeakerEmbedder embedder, string model, int gpu)>();
        try
        {
            var names = request.embedders;
            if (names == null || names.Count == 0)
                names = [.. SpeakerGallery.DefaultEnrolEmbedders];
            // Names differing only in case open a single embedder. Its index in the list keys the
            // vectors dictionary.
            foreach (string name in names.Distinct(StringComparer.OrdinalIgnoreCase))
            {
                try
                {
                    embedders.Add(await Open(DiarizationModels.Preset(name), dc, request.useGpu ?? false));
                }
                catch (Exception e)
                {
                    // An embedder that fails to open is skipped, so enrolment goes on with the
                    // others. It fails only when none opens.
                    Log.Warning("speaker enrol: embedder {name} unavailable, skipped: {message}", name, e.Message);
                }
            }
            if (embedders.Count == 0)
                throw new InvalidOperationException("no speaker embedder could be opened");

            // Vectors are keyed by speaker key and embedder index. A speaker with no embeddable
            // audio has no entry.
            var vectors = new Dictionary<(string speaker, int embedder), List<(float[] vector, double seconds)>>();
            double audio = await Embed(request, segments, [.. embedders.Select(x => x.embedder)], vectors,
                progress, token);

            // The profiles object is the base file itself and is updated in place, not copied.
            var profiles = request.baseProfiles ?? new SpeakerProfileFile();
            profiles.format = "speaker-profiles";
            profiles.version = 1;
            var result = new SpeakerEnrolResult { profiles = profiles, audioSeconds = audio };
            double rejectBelow = request.rejectBelow ?? DefaultRejectBelow;
            double warnBelow = request.warnBelowSeconds ?? DefaultWarnBelowSeconds;
            // Every voiceprint from this run gets the same timestamp.
            DateTime created = DateTime.UtcNow;
            double crossMargin = request.crossMargin ?? DefaultCrossMargin;

            foreach (SpeakerEnrolSpeaker speaker in request.speakers)
            {
                var voiceprints = new List<SpeakerVoiceprint>();
                var reports = new List<SpeakerEnrolReport>();
                for (int e = 0; e < embedders.Count; e++)
                {
                    var (preset, embedder, model, _) = embedders[e];
                    List<(float[] vector, double seconds)> raw =
                        vectors.TryGetValue((speaker.key, e), out var v) ? v : [];
                    // Other voices are filtered out before the similarity-to-mean rejection. This
                    // way the mean used for rejection is not pulled toward a neighbour's voice.
                    float[] vector = SpeakerGallery.Aggregate(
                        WithoutOtherVoices(raw, speaker, e, request, vectors, profiles, preset.Name,
                            embedder.Dim, model, crossMargin),
                        rejectBelow, out int kept, out double seconds);
                    SpeakerEnrolReport row = new()
                    {
                        key = speaker.key, name = speaker.name, embedder = preset.Name,
                        captions = kept,
                        rejected = raw.Count - kept,
                        speechSeconds = Math.Round(seconds, 2),
                    };
                    if (vector == null)
                    {
                        row.warning = "no caption could be embedded";
                    }
                    else
                    {
                        if (seconds < warnBelow)
                            row.warning = $"only {seconds:F0}s of speech; a profile this " +
                                "short matches unreliably";
                        voiceprints.Add(new SpeakerVoiceprint
                        {
                            embedder = preset.Name,
                            dim = embedder.Dim,
                            model = model,
                            vector = vector,
                            speechSeconds = Math.Round(seconds, 2),
                            captions = kept,
                            source = request.source,
                            sourceId = request.sourceId,
                            created = created,
                        });
                    }
                    reports.Add(row);
                }

                // A speaker for whom no embedder produced a vector still gets report rows. No
                // profile is created or touched for them, and the rows carry no profileId.
                if (voiceprints.Count == 0)
                {
                    result.report.AddRange(reports);
                    continue;
                }

                // The caller passes all of this speaker's voiceprints, one per embedder, in a
                // single call.
                var profile = profiles.Enrol(speaker.target, speaker.id, speaker.name, speaker.color, voiceprints, 6);
                foreach (SpeakerEnrolReport row in reports)
                    row.profileId = profile.id;
                result.report.AddRange(reports);
            }

            foreach (SpeakerEnrolReport row in result.report)
                Log.Information("speaker enrol: {name} [{embedder}] {captions} caption(s), {rejected} rejected, {secs:F1}s -> profile {id}{warn}",
                    row.name, row.embedder, row.captions, row.rejected, row.speechSeconds, row.profileId,
                    row.warning == null ? "" : " (" + row.warning + ")");

            result.elapsedSeconds = Math.Round(sw.Elapsed.TotalSeconds, 2);
            Log.Information("speaker enrol: {n} speaker(s), {segs} caption(s) over {audio:F0}s of audio in {elapsed:F1}s",
                request.speakers.Count, segments.Count, audio, result.elapsedSeconds);
            return result;
        }
        finally
        {
            // This runs on success and on failure. Every opened embedder is disposed and its
            // claimed GPU released.
            foreach (var (_, embedder, _, gpu) in embedders)
            {
                embedder.Dispose();
                // Embedders run on the CPU carry -1 and hold no GPU.
                if (gpu >= 0)
                    GpuManager.ReleaseGpus([gpu]);
            }
        }
    }

    /// <summary>
    /// Remove the embeddings that sound more like another voice than like the speaker's own mean.
    /// The other voices are the other speakers of this enrolment and the file's profiles that this
    /// enrolment does not touch. If nothing would survive, everything is kept.
    /// </summary>
    static List<(float[] vector, double seconds)> WithoutOtherVoices(
        List<(float[] vector, double seconds)> items, SpeakerEnrolSpeaker speaker, int embedder,
        SpeakerEnrolRequest request,
        Dictionary<(string speaker, int embedder), List<(float[] vector, double seconds)>> vectors,
        SpeakerProfileFile file, string embedderName, int dim, string model, double margin)
    {
        // With no items, or a margin of 0 or less, the check is off and the input is returned
        // unchanged.
        if (items.Count == 0 || margin <= 0)
            return items;

        var others = new List<float[]>();
        foreach (SpeakerEnrolSpeaker other in request.speakers)
        {
            // Another speaker's mean is built from the raw embeddings of this run, before their
            // own filtering.
            if (other.key == speaker.key || !vectors.TryGetValue((other.key, embedder), out var theirs))
                continue;
            // -2 is below any cosine, so every embedding goes into the mean.
            float[] mean = SpeakerGallery.Aggregate(theirs, -2, out _, out _);
            if (mean != null)
                others.Add(mean);
        }

        // Profiles that any speaker of this enrolment targets are left out, so a voice cannot be
        // rejected for matching a profile that is being rebuilt right now.
        var untouched = file.speakers.Where(p =>
            !string.Equals(p.id, speaker.target, StringComparison.OrdinalIgnoreCase)
            && request.speakers.All(o => !string.Equals(o.target, p.id, StringComparison.OrdinalIgnoreCase)));
        // Only stored voiceprints from the same embedder, dimension and model are comparable with
        // these vectors.
        foreach (SpeakerProfile profile in SpeakerGallery.ForSpace(untouched, embedderName, dim, model))
            others.AddRange(profile.voiceprints.Select(v => v.vector));

        if (others.Count == 0)
            return items;

        float[] own = SpeakerGallery.Aggregate(items, -2, out _, out _);
        if (own == null)
            return items;

        var kept = items.Where(x =>
        {
            double self = SpeakerGallery.Cosine(x.vector, own);
            // An item is dropped when some other voice beats its own mean by the margin or more.
            // For example, with self 0.60, other 0.72 and margin 0.1, the difference of 0.12 drops
            // the item.
            return others.All(o => SpeakerGallery.Cosine(x.vector, o) - self < margin);
        }).ToList();
        // If every item would be dropped, all are kept. This stops the speaker from losing all
        // evidence.
        return kept.Count > 0 ? kept : items;
    }

    /// <summary>
    /// Decode the video once and embed every piece of every span as soon as the decode has reached
    /// it. Audio behind the current span is trimmed away as the walk goes on. Returns the seconds of
    /// audio seen.
    /// </summary>
    static async Task<double> Embed(SpeakerEnrolRequest request, List<SpeakerEnrolSegment> segments,
        List<ISpeakerEmbedder> embedders,
        Dictionary<(string speaker, int embedder), List<(float[] vector, double seconds)>> vectors,
        Action<int> progress, CancellationToken token)
    {
        using SileroVadDetector vad = request.speechOnly ?? true ? OpenVad() : null;

        // Decoded samples land in this stream. Position is the decode's write frontier in bytes,
        // and TrimmedThrough marks the earliest offset still held.
        var stream = new TrimmableStream();
        var configuration = new Configuration
        {
            videoFile = request.videoFile,
            track = request.track ?? -1,
            selectedChannels = request.selectedChannels ?? new int[1],
            readTimeout = request.readTimeout,
        };
        var dib = new DibModules(configuration, stream, new TrimmableStream(), false);
        dib.ConfigureIndexer();
        Task indexing = dib.Index(token);
        int reported = -1;
        Exception failure = null;

        try
        {
            for (int index = 0; index < segments.Count; index++)
            {
                SpeakerEnrolSegment segment = segments[index];
                // This converts the span end to a byte offset. An end of 12.5 s needs 12.5 × 16000
                // × 4 = 800000 bytes decoded.
                long needed = (long)Math.Ceiling(segment.end * SampleRate) * BytesPerSample;

                // Wait for the decode to reach the end of the span.
                while (dib.dibStillIndexing && stream.Position < needed)
                {
                    // If indexing finished or faulted while still flagged, awaiting it surfaces
                    // the fault. Otherwise the wait would loop forever.
                    if (indexing.IsCompleted)
                    {
                        await indexing;
                        break;
                    }
                    await Task.Delay(50, token);
                }
                token.ThrowIfCancellationRequested();

                foreach (var (start, end) in Pieces(segment.start, segment.end))
                {
                    long from = (long)(start * SampleRate) * BytesPerSample;
                    // A piece is cut off at what was actually decoded, so a span past the end of
                    // the audio is shortened or skipped.
                    long to = Math.Min((long)(end * SampleRate) * BytesPerSample, stream.Position);
                    // Audio that has already been trimmed cannot be read back. This happens for
                    // spans that start more than a second before an earlier span's successor.
                    if (to - from < MinEmbedSeconds * SampleRate * BytesPerSample || from < stream.TrimmedThrough)
                        continue;

                    float[] audio = stream.GetBufferAsFloats((int)(from / BytesPerSample), (to - from) / BytesPerSample);
                    if (vad != null)
                        audio = SpeechOf(vad, audio);
                    double seconds = audio.Length / (double)SampleRate;

                    for (int e = 0; e < embedders.Count; e++)
                    {
                        float[] vector = embedders[e].Compute(audio);
                        if (vector == null)
                            continue;
                        // Vectors are normalised here, so later cosine and mean steps work on unit
                        // vectors.
                        SpeakerGallery.Normalize(vector);
                        var key = (segment.speaker, e);
                        if (!vectors.TryGetValue(key, out var list))
                            vectors[key] = list = [];
                        list.Add((vector, seconds));
                    }
                }

                // Keep a second before the next span, drop the rest of what is behind.
                double next = index + 1 < segments.Count ? segments[index + 1].start : segment.end;
                // Trimming to one second before the next start is safe only because segments are
                // sorted by start. Overlapping or close spans stay readable.
                stream.Trim((long)(Math.Max(0, next - 1) * SampleRate) * BytesPerSample);

                if (progress != null && dib.Duration > 0)
                {
                    // The value is capped at 99 so that 100 is never reported before the work
                    // finishes. Only increases are reported.
                    int percent = (int)Math.Clamp(100 * segment.end / dib.Duration, 0, 99);
                    if (percent > reported)
                    {
                        reported = percent;
                        progress(percent);
                    }
                }
            }
        }
        catch (Exception e)
        {
            // The failure is held back so that the decode can be drained and finished before it is
            // rethrown.
            failure = e;
        }

        // Let the decode run out, discarding what it still produces.
        while (!indexing.IsCompleted)
        {
            // The stream is kept empty while draining, so a decode still running does not fill
            // memory.
            stream.Trim(stream.Position);
            try
            {
                await Task.WhenAny(indexing, Task.Delay(250, token));
            }
            catch (OperationCanceledException)
            {
                // On cancellation the drain stops at once, and the decode task may still be
                // running.
                break;
            }
        }

        try
        {
            if (indexing.IsCompleted)
                await indexing;
        }
        catch (Exception e) when (e is not OperationCanceledException)
        {
            Log.Debug("speaker enrol: decode ended with {message}", e.Message);
        }

        if (failure != null)
            ExceptionDispatchInfo.Capture(failure).Throw();

        // The result is the longer of the reported duration and what was actually decoded, in
        // seconds.
        return Math.Max(dib.Duration, stream.Position / (double)BytesPerSample / SampleRate);
    }

    /// <summary>The speech of <paramref name="audio"/> as the VAD finds it. If there is too little
    /// speech to embed, the whole audio is returned instead.</summary>
    static float[] SpeechOf(SileroVadDetector vad, float[] audio)
    {
        // The detector carries state between calls, so it is reset per piece to keep pieces
        // independent.
        vad.Reset();
        var speech = vad.GetSpeechSegmentList(audio)
            .Where(x => x.IsSpeech && x.StartOffset.HasValue && x.EndOffset.HasValue)
            .ToList();
        int total = speech.Sum(x => Math.Max(0, Math.Min(audio.Length, x.EndOffset.Value) - x.StartOffset.Value));
        // When the VAD finds too little speech the whole piece is used instead, so quiet or
        // misdetected pieces are still embedded.
        if (total < MinEmbedSeconds * SampleRate)
            return audio;

        var kept = new float[total];
        int at = 0;
        foreach (SileroSpeechSegment s in speech)
        {
            int from = Math.Clamp(s.StartOffset.Value, 0, audio.Length);
            int to = Math.Clamp(s.EndOffset.Value, 0, audio.Length);
            if (to > from)
            {
                Array.Copy(audio, from, kept, at, to - from);
                at += to - from;
            }
        }
        // Clamping can shorten segments, so the copied length may fall below the summed total. The
        // array is then cut to what was filled.
        return at == kept.Length ? kept : kept[..at];
    }

    static SileroVadDetector OpenVad()
    {
        string path = Path.Combine(AppContext.BaseDirectory, "models", "silero_vad.onnx");
        if (!File.Exists(path))
        {
            Log.Warning("speaker enrol: no VAD model at {path}; embedding whole caption spans", path);
            return null;
        }
        return new SileroVadDetector(path, 0.33f, SampleRate, 100, 30f, 250, 100);
    }

    /// <summary>The span itself when it fits in one embedding, else the fewest even pieces that do.</summary>
    internal static IEnumerable<(double start, double end)> Pieces(double start, double end)
    {
        double length = end - start;
        if (length <= MaxEmbedSeconds)
        {
            yield return (start, end);
            yield break;
        }
        // This takes the fewest even pieces within the limit. A 25 s span gives n = 3 pieces of
        // about 8.33 s each.
        int n = (int)Math.Ceiling(length / MaxEmbedSeconds);
        double step = length / n;
        for (int i = 0; i < n; i++)
            yield return (start + i * step, i == n - 1 ? end : start + (i + 1) * step);
    }

    /// <summary>Bracketed, parenthesised, starred and sung captions are not speech.</summary>
    internal static bool IsNonVerbal(string text)
    {
        string t = (text ?? "").Trim();
        // Empty or null text counts as verbal, so an uncaptioned span is kept.
        if (t.Length == 0)
            return false;
        char first = t[0], last = t[^1];
        return (first, last) is ('[', ']') or ('(', ')') or ('*', '*') or ('♪', '♪');
    }

    static async Task<(DiarizationModels.EmbedderPreset preset, ISpeakerEmbedder embedder, string model, int gpu)> Open(
        DiarizationModels.EmbedderPreset preset, DiarizerConfiguration c, bool useGpu)
    {
        // The embedding provider comes first, then the general provider, and then the GPU
        // preference.
        string provider = c.diarizerEmbProvider ?? c.diarizerProvider
            ?? (useGpu ? DiarizationProviders.PreferredAccelerated().Embedding : "cpu");
        string path = c.diarizerModelPath != null
            ? Path.Combine(c.diarizerModelPath, preset.FileName)
            : DiarizationModels.EmbeddingModelFor(preset);
        if (!File.Exists(path))
            throw new FileNotFoundException("embedding model not found: " + path);

        int gpu = -1;
        if (string.Equals(provider, "cuda", StringComparison.OrdinalIgnoreCase))
        {
            try
            {
                var claim = new DiarizerConfiguration
                {
                    diarizerEmbedder = preset.Name,
                    diarizerEmbProvider = provider,
                    diarizerSegProvider = "cpu",
                };
                // A GPU is claimed only for CUDA. Any failure to claim falls back to the CPU
                // instead of failing the embedder.
                gpu = await GpuManager.ClaimGpuForMiB("speaker enrol", SpeakerDiarizer.EstimateCudaMiB(claim, false));
            }
            catch (Exception e)
            {
                Log.Warning("speaker enrol: no GPU for {name}, running it on cpu: {message}", preset.Name, e.Message);
                provider = "cpu";
            }
        }

        bool accelerated = string.Equals(provider, "cuda", StringComparison.OrdinalIgnoreCase)
            || string.Equals(provider, "coreml", StringComparison.OrdinalIgnoreCase);
        var bucketing = EmbedBucketing.Resolve(provider, c.diarizerEmbBucketSeconds, c.diarizerEmbBucketFill);
        double graphSeconds = Math.Max(0, c.diarizerEmbGraphSeconds ?? (accelerated ? 4 : 0));
        try
        {
            ISpeakerEmbedder embedder = SpeakerEmbedder.Open(path, c.diarizerThreads ?? 4, provider,
                default(WeSpeakerFrontend), bucketing, graphSeconds, Math.Max(0, gpu));
            Log.Information("speaker enrol: {name} on {provider} ({path})", preset.Name, provider, path);
            // The model hash is kept with each voiceprint, so vectors from different model files
            // are never compared.
            return (preset, embedder, SpeakerGallery.ModelHash(path), gpu);
        }
        catch
        {
            // If opening fails after a GPU was claimed, the claim is released here, because the
            // caller never receives it.
            if (gpu >= 0)
                GpuManager.ReleaseGpus([gpu]);
            throw;
        }
    }
}
