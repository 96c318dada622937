namespace Obratia.Stanza.Helpers;

public static class EnumerableExtensions
{
    /// <summary>The items with the separator between each two of them: a, sep, b, sep, c.</summary>
    public static IEnumerable<T> Intersperse<T>(this IEnumerable<T> items, T separator)
    {
        bool first = true;
        foreach (T item in items)
        {
            if (!first)
            {
                yield return separator;
            }

            first = false;
            yield return item;
        }
    }
}
