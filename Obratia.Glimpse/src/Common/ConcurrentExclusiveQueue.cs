/*
 * Runs asynchronous operations through a pair of dataflow queues that share a
 * ConcurrentExclusiveSchedulerPair, so concurrent operations may overlap while an exclusive
 * operation runs with nothing else from either queue alongside it. Each enqueue call wraps the
 * delegate in an Operation, posts it to one block and hands back that operation's result task. The
 * block's Invoke then runs the operation to completion on its scheduler.
 */
using System;
using System.Reactive;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;

namespace Obratia.Glimpse.Common
{
#nullable enable
	public class ConcurrentExclusiveQueue

	{
		/// <summary>
		/// Lets both blocks hold operations of any result type behind one non-generic entry point.
		/// </summary>
		private interface IOperation
		{
			Task Do();
		}

		private class Operation<TResult> : IOperation
		{
			private readonly Func<CancellationToken, Task<TResult>> _toDo;
			private readonly CancellationToken                      _cancellationToken;

			public Task<TResult> Result => _completionSource.Task;

			private readonly TaskCompletionSource<TResult> _completionSource = new TaskCompletionSource<TResult>();

			public Operation(Func<CancellationToken, Task<TResult>> toDo, CancellationToken cancellationToken)
			{
				_toDo = toDo;
				_cancellationToken = cancellationToken;
			}

			/// <summary>
			/// Never throws. A token cancelled before the start gives a cancelled result, and any
			/// exception from the delegate becomes a fault on the result task. That includes an
			/// OperationCanceledException, which faults the task rather than cancelling it.
			/// </summary>
			public async Task Do()
			{
				try
				{
					if (_cancellationToken.IsCancellationRequested)
					{
						_completionSource.SetCanceled(_cancellationToken);
						return;
					}

					_completionSource.SetResult(await _toDo(_cancellationToken));
				}
				catch (Exception e)
				{
					_completionSource.TrySetException(e);
				}
			}
		}

		private readonly ConcurrentExclusiveSchedulerPair _schedulerPair;
		private readonly ActionBlock<IOperation>          _concurrentOperations;
		private readonly ActionBlock<IOperation>          _exclusiveOperations;

		public ConcurrentExclusiveQueue(TaskScheduler? taskScheduler = null,
		                                int?           maxConcurrent = null,
		                                bool           ensureConcurrentOrder = false) // Order would destroy concurrency
		{
			_schedulerPair = new ConcurrentExclusiveSchedulerPair(taskScheduler ?? TaskScheduler.Default);
			// A null maxConcurrent means DataflowBlockOptions.Unbounded, so concurrent operations
			// are limited only by the scheduler pair.
			_concurrentOperations = new ActionBlock<IOperation>(Invoke, new ExecutionDataflowBlockOptions
					{
							TaskScheduler        = _schedulerPair.ConcurrentScheduler,
							MaxDegreeOfParallelism = maxConcurrent ?? DataflowBlockOptions.Unbounded,
							EnsureOrdered              = ensureConcurrentOrder
					});
			// With default options this block runs one operation at a time, in posting order.
			_exclusiveOperations = new ActionBlock<IOperation>(Invoke, new ExecutionDataflowBlockOptions
					{
							TaskScheduler = _schedulerPair.ExclusiveScheduler,
					});
		}

		private static void Invoke(IOperation operation)
		{
			// Hold the scheduler slot for the whole operation, including its awaits
			Task.Run(() => operation.Do()).GetAwaiter().GetResult();
		}

		public Task<TResult> EnqueueExclusive<TResult>(Func<CancellationToken, Task<TResult>> todo, CancellationToken cancellationToken = default)
		{
			var operation = new Operation<TResult>(todo, cancellationToken);
			_exclusiveOperations.Post(operation);
			return operation.Result;
		}

		public Task EnqueueExclusive(Func<CancellationToken, Task> todo, CancellationToken cancellationToken = default)
		{
			// Goes through the generic path, with Unit as the dummy result.
			return EnqueueExclusive(AsGeneric(todo), cancellationToken);
		}

		private static Func<CancellationToken, Task<Unit>> AsGeneric(Func<CancellationToken, Task> todo)
		{
			return async cancellationToken =>
				   {
					   await todo(cancellationToken);
					   return Unit.Default;
				   };
		}

		public Task<TResult> EnqueueConcurrent<TResult>(Func<CancellationToken, Task<TResult>> todo, CancellationToken cancellationToken = default)
		{
			var operation = new Operation<TResult>(todo, cancellationToken);
			_concurrentOperations.Post(operation);
			return operation.Result;
		}
	}
}
