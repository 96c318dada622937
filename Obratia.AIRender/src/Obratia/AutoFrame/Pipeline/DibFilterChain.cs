/*
 * Pushes samples through an ordered list of filters, feeding each filter's outputs recursively
 * into the next and queueing the last filter's outputs for ReadSample. A null sample marks end of
 * stream, is passed down the chain after each filter drains, and blocks further writes.
 */
using Obratia.Dib;
using Obratia.Glimpse.Core;

namespace Obratia.AutoFrame.Pipeline;

/// <summary>
/// Linearly connects MediaFilters and moves samples between them.
/// WriteSample and ReadSample must alternate, with ReadSample usually
/// called until it returns null.
/// </summary>
public sealed class DibFilterChain : IDisposable
{
    private readonly List<CMediaFilter> _filters = [];
    private readonly Queue<CMediaSample> _output = new();
    private bool _eos;

    public void AddFilter(CMediaFilter filter) => _filters.Add(filter);
    public IReadOnlyList<CMediaFilter> Filters => _filters;

    /// <summary>
    /// Both property getters index the list directly, so at least one filter must have been added
    /// first.
    /// </summary>
    public CMediaProperties GetInputProperties() => _filters[0].GetInputMedia(0);
    public CMediaProperties GetOutputProperties() => _filters[^1].GetOutputMedia(0);

    public bool IsEndOfStream => _eos && _output.Count == 0;

    public void WriteSample(CMediaSample? sample)
    {
        if (_eos)
            throw new InvalidOperationException("filter chain is already at end of stream");
        if (sample == null)
            _eos = true;
        Write(0, sample);
    }

    public CMediaSample? ReadSample() =>
        _output.Count > 0 ? _output.Dequeue() : null;

    private void Write(int index, CMediaSample? sample)
    {
        var filter = _filters[index];
        filter.WriteSample(0, sample).Check();
        while (true)
        {
            filter.ReadSample(0, out var output).Check();
            if (output == null)
                break;

            if (index == _filters.Count - 1)
            {
                _output.Enqueue(output);
            }
            else
            {
                // Intermediate outputs are disposed once the next filter has taken them; only
                // final outputs survive, and the caller owns those.
                using (output)
                    Write(index + 1, output);
            }
        }
        // The null goes on only after this filter's flushed outputs, so downstream filters see end
        // of stream last.
        if (sample == null && index < _filters.Count - 1)
            Write(index + 1, null);
    }

    public void Dispose()
    {
        while (_output.Count > 0)
            _output.Dequeue().Dispose();
        foreach (var f in _filters)
        {
            // Errors from End are swallowed so every filter is still disposed.
            try { f.End(); } catch { }
            f.Dispose();
        }
        _filters.Clear();
    }
}
