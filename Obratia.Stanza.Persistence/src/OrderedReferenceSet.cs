using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace Obratia.Stanza.Persistence;

/// <summary>
///     A collection that maintains <a href="https://en.wikipedia.org/wiki/Insertion_order">insertion order</a> and uses
///     <see cref="ReferenceEqualityComparer"/> under the hood.
/// </summary>
/// <typeparam name="T">Type of elements.</typeparam>
public sealed class OrderedReferenceSet<T> : ICollection<T>, IReadOnlyCollection<T>
    where T : class
{
    /// <summary>
    ///     Elements in insertion order.
    /// </summary>
    private readonly LinkedList<T> _items;

    /// <summary>
    ///     Elements and their item node.
    /// </summary>
    private readonly Dictionary<T, LinkedListNode<T>> _nodes;

    /// <summary>
    ///     Initializes a new empty instance of <see cref="OrderedReferenceSet{T}"/> type.
    /// </summary>
    public OrderedReferenceSet()
    {
        _items = new LinkedList<T>();
        // Reference equality lets two equal but distinct objects both be held, and ignores any
        // Equals override.
        _nodes = new Dictionary<T, LinkedListNode<T>>(ReferenceEqualityComparer.Instance);
    }

    /// <inheritdoc />
    public int Count => _nodes.Count;

    /// <inheritdoc />
    public bool IsReadOnly => false;

    /// <summary>
    ///     Adds an element to the collection.
    /// </summary>
    /// <param name="item">Element to add.</param>
    /// <exception cref="ArgumentNullException"><paramref name="item"/> cannot be null.</exception>
    public void Add(T item)
    {
        ArgumentNullException.ThrowIfNull(item);
        // Adding an element already present keeps its original position.
        if (_nodes.ContainsKey(item))
            return;
        var node = _items.AddLast(item);
        _nodes.Add(item, node);
    }

    /// <summary>
    ///     Batch-adds the items to the collection.
    /// </summary>
    /// <param name="items">Elements to add.</param>
    public void AddRange(IEnumerable<T> items)
    {
        foreach (var item in items)
            Add(item);
    }

    /// <summary>
    ///     Tries to remove an element from the collection.
    /// </summary>
    /// <param name="item">Element to remove.</param>
    /// <returns><see langword="true"/> if element was effectively removed; <see langword="false"/>, otherwise.</returns>
    public bool Remove(T item)
    {
        LinkedListNode<T>? node;
        // Null is never stored, so removing null simply reports false.
        if (item is null || !_nodes.Remove(item, out node))
            return false;
        _items.Remove(node);
        return true;
    }

    /// <summary>
    ///     Tries to remove all the elements matching a predicate.
    /// </summary>
    /// <param name="match">Element match predicate.</param>
    /// <returns>Elements effectively removed.</returns>
    public int RemoveAll(Predicate<T> match)
    {
        var count = 0;
        for (var node = _items.First; node is {};)
        {
            // Next is read before removal because a removed node is detached and its Next becomes
            // null.
            var next = node.Next;
            if (match(node.Value))
            {
                // Both the index and the ordered list are updated so Count and enumeration stay in
                // step.
                _nodes.Remove(node.Value);
                _items.Remove(node);
                ++count;
            }

            node = next;
        }

        return count;
    }

    /// <summary>
    ///     Removes all elements from the collection.
    /// </summary>
    public void Clear()
    {
        _nodes.Clear();
        _items.Clear();
    }

    /// <inheritdoc />
    public bool Contains(T item)
    {
        return item is not null && _nodes.ContainsKey(item);
    }

    /// <inheritdoc />
    public void CopyTo(T[] array, int arrayIndex)
    {
        _items.CopyTo(array, arrayIndex);
    }

    /// <inheritdoc />
    public LinkedList<T>.Enumerator GetEnumerator()
    {
        // Returns the struct enumerator so foreach over the concrete type does not box.
        return _items.GetEnumerator();
    }

    IEnumerator<T> IEnumerable<T>.GetEnumerator()
    {
        return GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
