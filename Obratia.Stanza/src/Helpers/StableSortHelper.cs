namespace Obratia.Stanza.Helpers;

/// <summary>
/// Sorts a list in place keeping equal items in their original order (List.Sort does not).
/// </summary>
public static class StableSortHelper<T> where T : IComparable<T>
{
    public static void StableSort(List<T> list)
    {
        var ordered = list.Select((item, index) => (item, index))
            .OrderBy(pair => pair.item, Comparer<T>.Create((a, b) => a.CompareTo(b)))
            .ThenBy(pair => pair.index)
            .Select(pair => pair.item)
            .ToList();

        list.Clear();
        list.AddRange(ordered);
    }
}
