using System.Diagnostics;
using System.Globalization;
using Serilog;

namespace ObratiaCloud.AIRender.Tools;

/// <summary>
/// Improves diarization by exploiting the captions themselves.
/// 
/// The built-in diarizer sees half-second windows and routinely gets a
/// speaker wrong at a window level. An utterance is one speaker: so
/// embedding the audio each caption covers and settling each caption's
/// label against the surrounding consensus corrects those errors.
/// 
/// A caption whose audio cannot be embedded is not moved on its own voice.
/// </summary>
public sealed class CaptionVoiceRefiner : IDisposable
{
	// 0.6 separates the real contrasts from the floor they sit on: an
	// ordinary speaker reads out at 0.55–0.62 against the everyone-
	// vs-one backdrop. Past 0.6 the margin and the influence cap below
	// are what stop a broad speaker being promoted for it.
	public const double DefaultMergeCosine       = 0.6;
	/// <summary>
	/// A caption moves only when another centroid beats its own label's centroid by at least this
	/// much cosine; negative values are raised to 0.
	/// </summary>
	public const double DefaultMoveMargin        = 0.1;

	// Off by default. A caption whose speech is thinner than this may
	// not move to another label.
	public const double DefaultMinSpeechSeconds = 0;

	// The largest share of the call's caption duration the smaller side
	// of a merge may hold; a larger one is not folded.
	public const double DefaultMergeMaxShare    = 0.1;

	// Nearest-centroid reassignment passes after merging.
	private const int MaxIterations = 2;

	// Per-caption window, in seconds, handed to the embedder as one
	// utterance. A long caption is sampled, not measured whole.
	private const double MaxEmbedSeconds = 10;
	/// <summary>
	/// A window shorter than this is retried on the caption's own span, and dropped if that is also
	/// too short.
	/// </summary>
	private const double MinEmbedSeconds = 0.35;

	private sealed class Entry
	{
		public required SttResult Result   { get; init; }
		// The main embedder's voice for the caption's audio.
		public required float[] Emb        { get; init; }
		// The identity embedder's voice for the same audio; null when
		// none is wired or it produced nothing.
		public float[]?         IdEmb      { get; init; }
		public required double  Duration   { get; init; }
		public required double  Speech     { get; init; }
		public required bool    Seed       { get; init; }
		/// <summary>
		/// Starts as the diarizer's label, is reset from the row's speaker in Apply, then carries
		/// the merged and moved label until it is written back.
		/// </summary>
		public          string  Label      = "";
	}

	private readonly ISpeakerEmbedder _embedder;
	// The identity embedder, computed on the same audio as the main
	// one. Null unless one was wired.
	private ISpeakerEmbedder? _identity;

	/// <summary>
	/// Counts only captions that survived the length and embedder checks; Apply needs at least 2.
	/// </summary>
	public int                 Embedded      => _entries.Count;
	public int                 Dim           => _embedder.Dim;
	public double              IdentityEmbedSeconds { get; private set; }
	/// <summary>
	/// Falls back to the main embedder's size so LabelVoices sizes its sum correctly with no
	/// identity embedder.
	/// </summary>
	public int                 IdentityDim    => _identity?.Dim ?? _embedder.Dim;

	/// <summary>
	/// Wire the identity embedder. Call once, before anything is observed.
	/// </summary>
	/// <remarks>
	/// Disposed with the refiner. Reassigning disposes the one it replaces.
	/// </remarks>
	public void UseIdentityEmbedder(ISpeakerEmbedder embedder)
	{
		// Disposing before reassigning means the previous identity embedder must not be used
		// elsewhere afterwards.
		_identity?.Dispose();
		_identity = embedder;
	}
	public int                 Moved         { get; private set; }
	public int                 Merged        { get; private set; }
	public double              EmbedSeconds  { get; private set; }
	private readonly List<Entry> _entries   = new();

	private readonly double _mergeCosine;
	private readonly double _moveMargin;
	private readonly double _minSpeechSeconds;
	private readonly double _mergeMaxShare;
	private readonly string? _dumpPath;
	private readonly bool _apply;
	private readonly bool _denseRenumber;

	public CaptionVoiceRefiner(ISpeakerEmbedder embedder, double? mergeCosine = null,
	                           double? moveMargin = null, double? minSpeechSeconds = null,
	                           string? dumpPath = null, bool apply = true,
	                           double? mergeMaxShare = null, bool? denseRenumber = null)
	{
		_apply           = apply;
		_denseRenumber   = denseRenumber == true;
		_embedder        = embedder;
		// mergeCosine >= 1 disables merging outright — Merged is then
		// always 0.
		_mergeCosine     = mergeCosine ?? DefaultMergeCosine;
		_moveMargin      = Math.Max(0, moveMargin ?? DefaultMoveMargin);
		_minSpeechSeconds = Math.Max(0, minSpeechSeconds ?? DefaultMinSpeechSeconds);
		// Share is clamped to [0, 1]; 0 blocks every merge with nonzero durations, 1 lets any pair
		// that clears the cosine fold.
		_mergeMaxShare    = Math.Clamp(mergeMaxShare ?? DefaultMergeMaxShare, 0, 1);
		_dumpPath        = dumpPath;
	}

	/// <summary>
	/// One JSONL row per caption: its interval, driver label, and
	/// embedding. Makes the centroid / merge / move decisions
	/// reproducible offline without re-decoding any audio. Best-effort.
	/// </summary>
	private void Dump()
	{
		// No path means no file and no error; any write failure below is logged and the refinement
		// continues.
		if (string.IsNullOrWhiteSpace(_dumpPath)) return;
		try
		{
			var inv = CultureInfo.InvariantCulture;
			using var sw = new StreamWriter(_dumpPath);
			foreach (var e in _entries)
			{
				// Built by hand so each component is written with six decimals in invariant
				// culture; label and text go through the serializer for escaping.
				var json = new System.Text.StringBuilder(16 * e.Emb.Length + 128);
				json.Append("{\"start\":").Append(e.Result.Start.ToString("F3", inv))
				    .Append(",\"end\":").Append(e.Result.End.ToString("F3", inv))
				    .Append(",\"dur\":").Append(e.Duration.ToString("F3", inv))
				    .Append(",\"speech\":").Append(e.Speech.ToString("F3", inv))
				    .Append(",\"seed\":").Append(e.Seed ? "true" : "false")
				    .Append(",\"label\":").Append(System.Text.Json.JsonSerializer.Serialize(e.Label))
				    .Append(",\"text\":").Append(System.Text.Json.JsonSerializer.Serialize(e.Result.Text ?? ""))
				    .Append(",\"emb\":[");
				for (var d = 0; d < e.Emb.Length; d++)
				{
					if (d > 0) json.Append(',');
					json.Append(e.Emb[d].ToString("F6", inv));
				}
				json.Append("]}");
				sw.WriteLine(json.ToString());
			}
		} catch (Exception ex)
		{
			Log.Warning("caption refine dump failed: {message}", ex.Message);
		}
	}

	/// <summary>
	/// Record one caption: embed its speech-overlapping audio now, so the whole-file
	/// clustering can work without the decoder's float buffer ever having been staged.
	/// </summary>
	public void Observe(SttResult piece, IReadOnlyList<(double Start, double End)> speech,
	                    Func<double, double, float[]> audio, bool seed)
	{
		var label = piece.Speaker;
		// A caption with no label has nothing to correct and is never recorded, so Apply leaves it
		// alone.
		if (label == null || label.Length == 0) return;
		var duration = piece.End - piece.Start;
		if (duration <= 0) return;

		var window = Gather(speech, audio);
		// Too little gated speech falls back to the caption span, capped at MaxEmbedSeconds from
		// its start.
		if (window == null || window.Length < (int)(MinEmbedSeconds * _embedder.SampleRate))
		{
			// No model-speech gate inside the caption: embed what the
			// caption itself covers rather than discard it.
			window = audio(piece.Start, Math.Min(piece.End, piece.Start + MaxEmbedSeconds));
		}
		if (window == null || window.Length < (int)(MinEmbedSeconds * _embedder.SampleRate))
		{
			return;
		}

		// The same window goes to each embedder.
		var timer = Stopwatch.StartNew();
		var emb   = _embedder.Compute(window);
		EmbedSeconds += timer.Elapsed.TotalSeconds;
		// A null embedding drops the caption, even though the embed time has already been counted.
		if (emb == null) return;
		Normalize(emb);

		// The identity voice is computed on exactly the audio the
		// main embedder saw; if it yields nothing, the main embedding
		// stands alone.
		float[]? idEmb = null;
		if (_identity != null)
		{
			var watch = Stopwatch.StartNew();
			idEmb = _identity.Compute(window);
			IdentityEmbedSeconds += watch.Elapsed.TotalSeconds;
			if (idEmb != null) Normalize(idEmb);
		}

		// Speech is the actual window length, so a 3 s window at 16 kHz (48000 samples) records
		// 3.0, whatever the caption's duration.
		_entries.Add(new Entry
		{
			Result       = piece,
			Emb          = emb,
			IdEmb        = idEmb,
			Duration     = duration,
			Speech       = window.Length / (double)_embedder.SampleRate,
			Seed         = seed,
			Label        = piece.Speaker!,
		});
	}

	/// <summary>
	/// The diarizer's speech intervals inside the caption, concatenated up to
	/// <see cref="MaxEmbedSeconds"/>, assembled from retained audio.
	/// </summary>
	/// <remarks>
	/// Speech, not the whole interval: a caption's gaps are silence or songs, and the
	/// song is what looks like someone else.
	/// </remarks>
	private float[]? Gather(IReadOnlyList<(double Start, double End)> speech,
	                        Func<double, double, float[]> audio)
	{
		if (speech.Count == 0) return null;

		// The sum is only ever used to size the result under the 10s cap.
		var pieces    = new List<float[]>();
		var collected = 0;
		var cap       = (int)(MaxEmbedSeconds * _embedder.SampleRate);

		foreach (var (s, e) in speech)
		{
			// Reversed or empty intervals and empty clips are skipped instead of failing the whole
			// caption.
			if (e <= s) continue;
			var clip = audio(s, e);
			if (clip == null || clip.Length == 0) continue;
			pieces.Add(clip);
			collected += clip.Length;
			// Stops fetching once the cap is reached; the last clip may overrun and is trimmed in
			// the copy below.
			if (collected >= cap) break;
		}

		if (collected == 0) return null;

		// With a 16 kHz embedder the cap is 160000 samples; clips of 120000 and 80000 give a
		// 160000-sample window holding the first clip and 40000 of the second.
		var window = new float[Math.Min(collected, cap)];
		var at = 0;
		foreach (var p in pieces)
		{
			var n = Math.Min(p.Length, window.Length - at);
			Array.Copy(p, 0, window, at, n);
			at += n;
			if (at >= window.Length) break;
		}
		return window;
	}

	/// <summary>Re-label every recorded caption. Returns how many moved.</summary>
	/// <remarks>
	/// <paramref name="all"/>, when given, is the complete transcript: its
	/// labels join the inventory, and rows with no embedded caption are
	/// relabeled through the same folds.
	/// </remarks>
	public int Apply(IReadOnlyList<SttResult>? all = null)
	{
		// Centroids need at least two captions to compare, so fewer leave every label unchanged.
		if (_entries.Count < 2)
		{
			Log.Information("caption refine: skipped — only {n} caption(s) could be embedded, need 2; labels unchanged", _entries.Count);
			return 0;
		}

		foreach (var e in _entries)
		{
			// Restores labels from the rows so a repeated Apply starts again from the diarizer's
			// labels.
			e.Label = e.Result.Speaker ?? "";
		}

		// The dump is written before any change, so it records the labels as the diarizer gave
		// them.
		Dump();

		if (!_apply)
		{
			Log.Information(
				"caption refine: dump only ({n} captions, {sec:F2}s); labels unchanged",
				_entries.Count, EmbedSeconds);
			return 0;
		}

		if (_entries.Select(e => e.Label).Distinct().Count() < 2)
		{
			Log.Information(
				"caption refine: {n} caption(s) embedded in {sec:F2}s, single speaker in the file; labels unchanged",
				_entries.Count, EmbedSeconds);
			return 0;
		}

		// The labels before merging and moving; Moved counts against these.
		var pass = _entries.Select(e => e.Label).ToArray();

		// ---- Same-label merging -----------------------------------
		//
		// Before the nearest-centroid iterations, because they solve
		// two different problems. Iteration repairs a *minority*
		// label — a few misattributed captions — by letting the stable
		// center capture the odd ones. Merging repairs a label the
		// diarizer invented, which iteration never reaches.

		var fold  = MergeLabels();
		Merged    = fold.Count;

		if (fold.Count > 0)
		{
			foreach (var entry in _entries)
			{
				if (fold.TryGetValue(entry.Label, out var r)) entry.Label = r;
			}
		}

		for (var pass2 = 0; pass2 < MaxIterations; pass2++)
		{
			var centroids = Centroids();
			if (centroids.Count < 2)
			{
				break;
			}

			var any = false;
			foreach (var entry in _entries)
			{
				// Thin captions keep their label, and a label with no centroid cannot be compared.
				if (entry.Speech < _minSpeechSeconds || !centroids.ContainsKey(entry.Label))
				{
					continue;
				}

				var own  = Cos(entry.Emb, centroids[entry.Label]);
				var best = entry.Label;
				var bestCos = own;
				foreach (var (label, c) in centroids)
				{
					var cos = Cos(entry.Emb, c);
					if (cos > bestCos) { bestCos = cos; best = label; }
				}

				// Example: own 0.50, best 0.58 against a margin of 0.1 stays put; best 0.61 moves.
				if (best == entry.Label || bestCos - own < _moveMargin)
				{
					continue;
				}

				// Record the new label. Subsequent entries in the same
				// pass still reason from the previous centroid table,
				// keeping the pass symmetric; the recomputed centroids
				// drive the next pass.
				entry.Label = best;
				any         = true;
			}

			// Stops early when nothing moved, since the next centroid table would be unchanged.
			if (!any) break;
		}

		// Each embedded caption's refined label, keyed by its row.
		var counts = new Dictionary<SttResult, string>();
		foreach (var e in _entries)
		{
			counts[e.Result] = e.Label;
		}

		string Folded(string label) => fold.TryGetValue(label, out var f) ? f : label;

		// The final name of every label, in first-seen order; with dense
		// renumbering, speaker1, speaker2, ... in that order.
		var rank = new Dictionary<string, string>();

		string Whole(string label)
		{
			var l = Folded(label);
			return rank.TryGetValue(l, out var r)
				? r
				: rank[l] = _denseRenumber ? $"speaker{rank.Count + 1}" : l;
		}

		if (all != null)
		{
			foreach (var piece in all)
			{
				// Our own pieces speak for themselves, relabeled above
				// — in the same input order as the transcript.
				var current = counts.TryGetValue(piece, out var refined) ? refined : piece.Speaker;
				// Transcript order sets the numbering first, so names follow the file rather than
				// the order captions were observed.
				if (!string.IsNullOrEmpty(current)) Whole(current!);
			}
		}

		// The captions next; a pass with no transcript ranks only
		// the captions' labels.
		foreach (var entry in _entries) Whole(entry.Label);

		Moved = 0;
		for (var i = 0; i < _entries.Count; i++)
		{
			var final = Whole(_entries[i].Label);
			if (final != pass[i]) Moved++;
			_entries[i].Result.Speaker = final;
		}

		// The same vocabulary for the rows with no embedded caption.
		var placed = 0;
		if (all != null)
		{
			foreach (var piece in all)
			{
				// Embedded rows were already written above; only the others are mapped here.
				if (counts.ContainsKey(piece)) continue;
				var label = piece.Speaker;
				if (label == null || label.Length == 0) continue;

				// Only folding and renumbering reach these rows; they are never moved by voice.
				var final = Whole(label);
				if (final != label)
				{
					piece.Speaker = final;
					placed++;
				}
			}
		}
		Log.Information(
			"caption refine: {n} captions embedded in {sec:F2}s, {merged} label(s) folded, {moved} caption(s) moved, inventory {inv}{extra}",
			_entries.Count, EmbedSeconds, Merged, Moved, rank.Count,
			placed > 0 ? $", {placed} un-embedded caption(s) corrected" : "");

		return Moved;
	}

	/// <summary>
	/// The voice centroids of the final labels, one per label: the
	/// speech-weighted, normalized sum of the identity embeddings when
	/// an identity embedder is wired, of the main embeddings otherwise.
	/// </summary>
	/// <remarks>
	/// Read after <see cref="Apply"/>, which writes the final labels
	/// through the same entries it embedded.
	/// </remarks>
	public List<LabelVoice> LabelVoices()
	{
		var result = new List<LabelVoice>();

		// Groups by the written-back speaker, so it reflects Apply's result only after Apply has
		// run.
		foreach (var group in _entries.Where(e =>
			e.Result.Speaker is { Length: > 0 }).GroupBy(e => e.Result.Speaker!))
		{
			var sum       = new float[IdentityDim];
			var total     = 0.0;
			var embedded  = 0;
			foreach (var e in group)
			{
				// The identity voice, never both spaces mixed: with an
				// identity embedder wired, an entry without one
				// contributes nothing.
				var v = _identity != null ? e.IdEmb : e.Emb;
				if (v == null) continue;
				for (var i = 0; i < sum.Length && i < v.Length; i++)
				{
					// Weighted by speech seconds here, while Centroids weights by caption
					// duration.
					sum[i] += (float)(v[i] * e.Speech);
				}
				total += e.Speech;
				embedded++;
			}
			if (embedded == 0) continue;
			Normalize(sum);
			result.Add(new LabelVoice(group.Key, sum, total, embedded));
		}

		return result;
	}

	/// <summary>
	/// Per-label centroids in the embedding's full dimension,
	/// duration-weighted sum normalized to unit. <em>Seed</em>
	/// captions contribute exclusively when a label has any, and
	/// every caption does when it has none.
	/// </summary>
	/// <remarks>
	/// Seeding exists because the label is wrong often enough that
	/// including every caption lets the wrong ones drag the centroid
	/// toward themselves.
	/// </remarks>
	private Dictionary<string, float[]> Centroids()
	{
		var centroids = new Dictionary<string, float[]>();

		foreach (var group in _entries.GroupBy(e => e.Label))
		{
			// Only seed captions define a label's centroid when it has any; otherwise every
			// caption does.
			var members = group.Where(e => e.Seed).ToList();
			if (members.Count == 0)
			{
				members = group.ToList();
			}

			// Assumes every main embedding has the embedder's full Dim length.
			var sum = new float[_embedder.Dim];
			foreach (var emb in members)
			{
				for (var i = 0; i < sum.Length; i++)
				{
					sum[i] += (float)(emb.Emb[i] * emb.Duration);
				}
			}
			Normalize(sum);
			centroids[group.Key] = sum;
		}

		return centroids;
	}

	/// <summary>
	/// Fold together labels whose duration-weighted centroids say they
	/// are one voice. Returns old-label → final-label. Empty when
	/// merging is disabled (<c>mergeCosine &gt;= 1</c>) or nothing
	/// qualifies.
	/// </summary>
	/// <remarks>
	/// Each merge requires every cross pair of member labels to clear
	/// the threshold, not just the closest pair, so chained merges
	/// cannot walk a group below the threshold.
	/// </remarks>
	private Dictionary<string, string> MergeLabels()
	{
		if (_mergeCosine >= 1.0) return new Dictionary<string, string>();

		var centroids = Centroids();
		// Sorted by label, not by when a caption introduced it, so the
		// result does not depend on caption order.
		var labels    = centroids.Keys.OrderBy(x => x, StringComparer.Ordinal).ToList();
		if (labels.Count < 2) return new Dictionary<string, string>();

		var total     = _entries.Sum(e => e.Duration);

		var parent    = labels.ToDictionary(x => x, x => x);
		var members   = labels.ToDictionary(x => x, x => new List<string> { x });

		string Find(string x)
		{
			while (parent[x] != x) x = parent[x];
			return x;
		}

		var pairs = new List<(double Cos, string A, string B)>();
		for (var i = 0; i < labels.Count; i++)
		{
			for (var j = i + 1; j < labels.Count; j++)
			{
				pairs.Add((Cos(centroids[labels[i]], centroids[labels[j]]), labels[i], labels[j]));
			}
		}

		// Highest cosine first; the sort is stable, so equal cosines
		// keep the pair order above.
		foreach (var (cos, a, b) in pairs.OrderByDescending(p => p.Cos))
		{
			// Pairs are sorted descending, so the first pair under the threshold ends the search.
			if (cos < _mergeCosine) break;

			var ra = Find(a);
			var rb = Find(b);
			if (ra == rb) continue;

			// Complete link: every member pair must clear the threshold.
			var minCos = double.MaxValue;
			foreach (var x in members[ra])
			{
				foreach (var y in members[rb])
				{
					minCos = Math.Min(minCos, Cos(centroids[x], centroids[y]));
				}
			}
			if (minCos < _mergeCosine) continue;

			// Each side's duration in this pass, so a label that just
			// absorbed another counts whole. A smaller side holding more
			// than the cap of the call is not folded.
			var weightA = _entries.Where(e => Find(e.Label) == ra).Sum(e => e.Duration);
			var weightB = _entries.Where(e => Find(e.Label) == rb).Sum(e => e.Duration);
			// Example: a 600 s total with a 0.1 share lets a side of at most 60 s be folded.
			if (total > 0 && Math.Min(weightA, weightB) > _mergeMaxShare * total)
			{
				continue;
			}

			// The heavier side keeps its name; on a tie the alphabetically earlier root wins.
			var into   = weightA >= weightB ? ra : rb;
			var absorb = weightA >= weightB ? rb : ra;

			parent[absorb] = into;
			members[into].AddRange(members[absorb]);
			Log.Debug("caption refine: folding {from} into {to} (centroid cos {cos:F3}, absorbed share {share:P1})",
				absorb, into, cos, total > 0 ? Math.Min(weightA, weightB) / total : 0);
		}

		var result = new Dictionary<string, string>();
		foreach (var label in labels)
		{
			var root = Find(label);
			if (root != label) result[label] = root;
		}
		return result;
	}

	/// <summary>
	/// Plain dot product; it equals cosine only because every input is normalized first.
	/// </summary>
	private static double Cos(float[] a, float[] b)
	{
		var sum = 0d;
		for (var i = 0; i < a.Length && i < b.Length; i++)
		{
			sum += a[i] * (double)b[i];
		}
		return sum;
	}

	private static void Normalize(float[] v)
	{
		var norm = 0d;
		foreach (var x in v) norm += (double)x * x;
		norm = Math.Sqrt(norm);
		// A near-zero vector is left as it is rather than divided by nearly nothing.
		if (norm < 1e-9) return;
		for (var i = 0; i < v.Length; i++) v[i] = (float)(v[i] / norm);
	}

	public void Dispose() 
	{
		_embedder.Dispose();
		_identity?.Dispose();
		// Dropped rather than disposed a second time: a caller holding
		// the refiner past dispose gets no call into a disposed embedder.
		_identity = null;
	}
}
