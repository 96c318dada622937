/*
 * Bounded last-in-first-out stack over a linked list. The tail is the top, and pushing onto a full
 * stack drops the oldest item at the head.
 */
using System.Collections.Generic;

namespace Obratia.Stanza.UndoRedo;

internal class DropoutStack<T>
{
    private LinkedList<T> _items;

    public int Count => _items.Count;
    public int Capacity { get; }

    public DropoutStack(int capacity)
    {
        Capacity = capacity;
        _items = new LinkedList<T>();
    }

    public void Push(T item)
    {
        // At capacity 50 with 50 items held, a 51st push evicts the oldest entry first, so Count
        // stays at 50.
        if (_items.Count >= Capacity)
        {
            _items.RemoveFirst();
        }
        _items.AddLast(item);
    }

    public T? Pop()
    {
        // An empty stack yields default instead of throwing.
        if (_items.Count == 0) return default;

        var node = _items.Last;
        _items.RemoveLast();

        return node != null ? node.Value : default;
    }

    public bool TryPeek(out T? item)
    {
        if (_items.Count == 0)
        {
            item = default;
            return false;
        }

        item = _items.Last!.Value;
        return true;
    }

    public void Clear()
    {
        _items.Clear();
    }
}
