/// <summary>
/// Reduces an exception tree to a one-line summary. It finds the leaves by descending through
/// flattened AggregateException children and InnerException chains, then joins their trimmed,
/// non-empty, distinct messages with " | ".
/// </summary>
public static class ExceptionExtensions
{
    public static string AggregateMessages(this Exception ex)
    {
        if (ex == null) return string.Empty;
        var leaves = ex.GetLeafExceptions()
            .Select(e => e.Message?.Trim())
            .Where(m => !string.IsNullOrEmpty(m))
            .Distinct()
            .ToList();
        // Falls back to the top-level message when no leaf has text, or when the depth cap removed
        // every branch.
        return leaves.Count > 0 ? string.Join(" | ", leaves) : ex.Message ?? string.Empty;
    }

    public static IEnumerable<Exception> GetLeafExceptions(this Exception ex, int maxDepth = 10)
    {
        if (ex == null) yield break;
        // A branch nested deeper than maxDepth levels yields nothing at all, rather than its
        // deepest exception.
        if (maxDepth <= 0) yield break;
        if (ex is AggregateException agg)
        {
            foreach (var inner in agg.Flatten().InnerExceptions)
                foreach (var l in inner.GetLeafExceptions(maxDepth - 1))
                    yield return l;
        }
        else if (ex.InnerException != null)
        {
            foreach (var l in ex.InnerException.GetLeafExceptions(maxDepth - 1))
                yield return l;
        }
        else
        {
            yield return ex;
        }
    }
}
