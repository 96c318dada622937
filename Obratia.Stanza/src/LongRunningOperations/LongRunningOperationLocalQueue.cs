using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Obratia.Stanza.LongRunningOperations.Operations;

namespace Obratia.Stanza.LongRunningOperations;

/// <summary>
/// The operations waiting on this node: a queue of prioritized operations, taken first, and the
/// queue of the others, in the order they came.
/// </summary>
public class LongRunningOperationLocalQueue : ILongRunningOperationLocalQueue
{
    private readonly ConcurrentQueue<Operation> _prioritized = new();
    private readonly ConcurrentQueue<Operation> _waiting = new();
    private readonly object _lock = new();
    private readonly IServiceProvider _serviceProvider;

    public LongRunningOperationLocalQueue(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    public void EnqueueOperationLocally(Operation operation)
    {
        lock (_lock)
        {
            _waiting.Enqueue(operation);
        }

        TryGetNextOperations();
    }

    public IEnumerable<Operation> GetWaitingOperations()
    {
        lock (_lock)
        {
            return _prioritized.Concat(_waiting).Where(o => o.Status == OperationStatus.Waiting).ToList();
        }
    }

    /// <summary>
    /// The prioritized queue comes first.
    /// </summary>
    public Task<IEnumerable<ConcurrentQueue<Operation>>> GetQueuesAsync(CancellationToken cancellationToken)
    {
        return Task.FromResult<IEnumerable<ConcurrentQueue<Operation>>>(new[] { _prioritized, _waiting });
    }

    public void CancelWaitingOperation(Guid operationId)
    {
        lock (_lock)
        {
            foreach (var queue in new[] { _prioritized, _waiting })
            {
                var kept = queue.Where(o => o.Id != operationId).ToList();
                var removed = queue.Where(o => o.Id == operationId).ToList();
                if (removed.Count == 0)
                {
                    continue;
                }

                queue.Clear();
                kept.ForEach(queue.Enqueue);
                foreach (var operation in removed)
                {
                    operation.CancellationTokenSource.Cancel();
                    operation.UpdateOperationStatus(OperationStatus.Cancelled);
                }
            }
        }
    }

    /// <summary>
    /// Moves a waiting operation to the end of the prioritized queue; false when it is not waiting
    /// here.
    /// </summary>
    public bool Prioritize(Guid operationId)
    {
        lock (_lock)
        {
            var operation = _waiting.FirstOrDefault(o => o.Id == operationId);
            if (operation == null)
            {
                return _prioritized.Any(o => o.Id == operationId);
            }

            var kept = _waiting.Where(o => o.Id != operationId).ToList();
            _waiting.Clear();
            kept.ForEach(_waiting.Enqueue);
            _prioritized.Enqueue(operation);
            return true;
        }
    }

    /// <summary>
    /// The next waiting operation, prioritized ones first; operations cancelled while waiting are
    /// skipped. With a filter, the next waiting operation it accepts, the others keep their place.
    /// </summary>
    public bool TryDequeue(out Operation operation, Func<Operation, bool>? accepts = null)
    {
        lock (_lock)
        {
            foreach (var queue in new[] { _prioritized, _waiting })
            {
                var next = queue.FirstOrDefault(o => o.Status == OperationStatus.Waiting && (accepts == null || accepts(o)));
                if (next != null)
                {
                    var kept = queue.Where(o => o != next && o.Status == OperationStatus.Waiting).ToList();
                    queue.Clear();
                    kept.ForEach(queue.Enqueue);
                    operation = next;
                    return true;
                }
            }

            operation = null!;
            return false;
        }
    }

    public void TryGetNextOperations()
    {
        _serviceProvider.GetRequiredService<LongRunningOperationsWorker>().TryStartNext();
    }

    public bool HasOperation(Guid operationId)
    {
        lock (_lock)
        {
            return _prioritized.Concat(_waiting).Any(o => o.Id == operationId);
        }
    }
}
