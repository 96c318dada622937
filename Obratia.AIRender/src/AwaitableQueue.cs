/*
 * A producer-consumer queue in which Enqueue adds an item under a lock and releases one semaphore
 * count, and DequeueAsync waits for a count before taking an item under that same lock. Once
 * CompleteAdding cancels the wait, DequeueAsync stops waiting and returns whatever is queued, or
 * default when the queue is empty.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;


public class AwaitableQueue<T>
{
    readonly object queueLock = new object();

    Queue<T> queue = new Queue<T>();
    private SemaphoreSlim semaphore = new SemaphoreSlim(0);

    public void Enqueue(T item)
    {
        lock (queueLock)
        {
            queue.Enqueue(item);
            // Released after the item is queued, so a woken waiter finds it waiting.
            semaphore.Release();  
        }
    }

    private bool _isAddingComplete;
    private readonly CancellationTokenSource _cts = new();

    public void CompleteAdding()
    {
        _isAddingComplete = true;
        _cts.Cancel();
    }

    public async Task<T?> DequeueAsync()
    {
        if (!_isAddingComplete)
        {
            try
            {
                await semaphore.WaitAsync(_cts.Token);
            }
            catch (OperationCanceledException)
            {
                // Expected when CompleteAdding() is called; fall through
                // to dequeue anything already queued after cancellation.
            }
        }

        lock (queueLock)
        {
            queue.TryDequeue(out T? item);
            return item;
        }
    }
}
