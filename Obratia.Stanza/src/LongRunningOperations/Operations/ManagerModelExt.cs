/*
 * Keeps a manager model from going idle while work runs. A background task resets its idle timer
 * every five seconds until the caller's token is cancelled or the returned handle is disposed.
 */
using System;
using System.Reactive.Disposables;
using System.Threading;
using System.Threading.Tasks;
using Obratia.Glimpse.Core;

namespace Obratia.Stanza.LongRunningOperations.Operations;

public static class ManagerModelExt
{
    public static IDisposable ManagerModelResetIdleTimerLoop(IManagerModel managerModel, CancellationToken cancellationToken)
    {
        var cts = new CancellationTokenSource();
        cancellationToken.Register(cts.Cancel);
        // The task is not awaited; cancellation makes Task.Delay throw, which the catch below
        // absorbs.
        Task.Run(async () =>
        {
            try
            {
                while (!cts.IsCancellationRequested)
                {
                    managerModel.ResetIdleTimer();
                    await Task.Delay(TimeSpan.FromSeconds(5), cts.Token);
                }
            }
            catch (OperationCanceledException)
            {
                // Do nothing, the operation was canceled
            }
        });
        return Disposable.Create(() => cts.Cancel());
    }
}
