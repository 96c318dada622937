/*
 * Declares the local waiting queue for operations: enqueuing, cancelling, lookup by id and pulling
 * the next operations. The raw concurrent queues are also exposed asynchronously.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Obratia.Stanza.LongRunningOperations.Operations;

namespace Obratia.Stanza.LongRunningOperations;

public interface ILongRunningOperationLocalQueue
{
    void EnqueueOperationLocally(Operation operation);

    IEnumerable<Operation> GetWaitingOperations();

    /// <summary>
    /// The controller's waiting route flattens these queues and keeps only the operations whose
    /// ProjectId matches the route id.
    /// </summary>
    Task<IEnumerable<ConcurrentQueue<Operation>>> GetQueuesAsync(CancellationToken cancellationToken);

    void CancelWaitingOperation(Guid operationId);

    void TryGetNextOperations();

    bool HasOperation(Guid operationId);
}
