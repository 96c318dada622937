// Symbiote Stanza — Streaming caption segmenter.

namespace Obratia.Stanza.CaptionSegmentation;

/// <summary>
/// Feeds atoms to an <see cref="ICaptionSegmenter"/> as they arrive and releases finished blocks
/// once enough look-ahead has built up behind them.
/// </summary>
public sealed class StreamingCaptionSegmenter
{
	private readonly ICaptionSegmenter _segmenter;
	private readonly SegmentationConstraints _constraints;
	private readonly CostWeights _weights;
	private readonly IBreakCostModel _costModel;
	private readonly StreamingPolicy _policy;
	private readonly List<Atom> _buffer = new List<Atom>();
	private readonly Queue<CaptionBlock> _ready = new Queue<CaptionBlock>();

	/// <summary>
	/// Null arguments fall back to defaults. When no segmenter is passed, the default one shares
	/// the cost model that CommitPoint uses, so commit points and in-block breaks come from the
	/// same analysis.
	/// </summary>
	public StreamingCaptionSegmenter(
		SegmentationConstraints constraints,
		CostWeights weights = null,
		IBreakCostModel costModel = null,
		StreamingPolicy policy = null,
		ICaptionSegmenter segmenter = null)
	{
		_constraints = constraints ?? SegmentationConstraints.Default;
		_weights = weights ?? CostWeights.Default;
		_costModel = costModel ?? LanguageSupport.CostModelFor(null);
		_policy = policy ?? StreamingPolicy.Default;
		_segmenter = segmenter ?? new DpCaptionSegmenter(_costModel);
	}

	/// <summary>Atoms received but not yet committed to blocks.</summary>
	public int Pending => _buffer.Count;

	/// <summary>Appends one atom; empty atoms are ignored.</summary>
	public void Add(Atom atom)
	{
		if (atom == null || string.IsNullOrEmpty(atom.Text))
			return;

		_buffer.Add(atom);

		// Reaching the window only attempts a commit. CommitPoint may return zero, and then the
		// buffer keeps growing. Every later Add re-analyses the whole buffer until a boundary
		// appears or MaxBufferAtoms is reached.
		if (_buffer.Count >= _policy.WindowAtoms)
			Commit(force: false);
	}

	public void AddRange(IEnumerable<Atom> atoms)
	{
		foreach (var atom in atoms)
			Add(atom);
	}

	/// <summary>Returns and clears the blocks completed so far.</summary>
	public IReadOnlyList<CaptionBlock> Take()
	{
		var blocks = _ready.ToList();
		_ready.Clear();
		return blocks;
	}

	/// <summary>Commits everything still pending and returns all completed blocks.</summary>
	public IReadOnlyList<CaptionBlock> Drain()
	{
		Commit(force: true);
		return Take();
	}

	private void Commit(bool force)
	{
		if (_buffer.Count == 0)
			return;

		int count = force ? _buffer.Count : CommitPoint();

		if (count <= 0)
			return;

		// The range is segmented before it is removed, so if Segment throws, the pending atoms
		// stay in the buffer.
		List<Atom> committed = _buffer.GetRange(0, count);

		foreach (var block in _segmenter.Segment(committed, _constraints, _weights))
			_ready.Enqueue(block);

		_buffer.RemoveRange(0, count);
	}

	/// <summary>
	/// Number of atoms to commit: up to the last sentence end or forced block break before the tail,
	/// or everything but the tail once the buffer is full. Zero means wait for more input.
	/// </summary>
	private int CommitPoint()
	{
		BreakProfile profile = _costModel.Analyse(_buffer, _weights);
		// The last TailAtoms atoms are held back so the next commit segments them with the context
		// that follows. With defaults and 60 atoms, limit is 48 and the scan checks atoms 47 down
		// to 7.
		int limit = _buffer.Count - _policy.TailAtoms;

		for (int i = limit - 1; i >= _policy.MinimumCommitAtoms - 1; i--)
		{
			// Commits through atom i when a sentence ends after it or the next atom demands a
			// block break. The bounds check only matters when TailAtoms is zero.
			if (profile.SentenceEndsAfter[i] || (i + 1 < _buffer.Count && _buffer[i + 1].ForceBlockBreakBefore))
				return i + 1;
		}

		if (_buffer.Count < _policy.MaxBufferAtoms)
			return 0;

		// With defaults, 120 atoms commit 108 and keep 12. Max returns zero when the tail is
		// longer than the buffer.
		return Math.Max(0, limit);
	}
}

/// <summary>
/// Commit policy for <see cref="StreamingCaptionSegmenter"/>, expressed in atoms of look-ahead.
/// </summary>
public sealed record StreamingPolicy
{
	/// <summary>Force a commit once the pending buffer reaches this size.</summary>
	public int WindowAtoms { get; init; } = 60;

	/// <summary>Atoms re-segmented (not committed) each commit — runs chunked at a window edge rejoin once the neighbouring chunk's text is in view.</summary>
	public int TailAtoms { get; init; } = 12;

	/// <summary>Never commit fewer atoms than this.</summary>
	public int MinimumCommitAtoms { get; init; } = 8;

	/// <summary>After this many atoms, commit everything but the tail even with no sentence boundary in view.</summary>
	public int MaxBufferAtoms { get; init; } = 120;

	/// <summary>Default policy for live input.</summary>
	public static readonly StreamingPolicy Default = new StreamingPolicy();
}
