using Microsoft.Extensions.Logging;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using Obratia.Stanza.Ttml;

namespace Obratia.Stanza.TtmlWrapperProvisioning;

public class ReleaseTimeoutException(string message) : Exception(message);

public sealed class TtmlWrapperAccessor : IDisposable
{
  /// <summary>
  /// The semaphore admits one holder at a time; Acquire takes it and Release or Dispose gives it
  /// back.
  /// </summary>
  private readonly System.Threading.SemaphoreSlim _sem = new(1, 1);
  private System.Threading.CancellationTokenSource? _cts = null;
  private DateTime _lastAccessed;
  private static readonly TimeSpan WaitTimeout = TimeSpan.FromSeconds(60);
  private static readonly TimeSpan ReleaseTimeout = TimeSpan.FromSeconds(10);

  public TtmlWrapperAccessor(TtmlWrapper wrapper)
  {
    Wrapper = wrapper;
    _lastAccessed = DateTime.Now;
  }

  public TtmlWrapper Wrapper { get; }

  /// <summary>Aquire TtmlWrapper for usage and block usage from other threads.</summary>
  public void Acquire()
  {
    if (!_sem.Wait(WaitTimeout))
    {
      throw new Exception("TtmlWrapperAccessor request timeout");
    }
    CheckIfReleased();
  }

  /// <summary>Aquire TtmlWrapper for usage and block usage from other threads.</summary>
  public async Task AcquireAsync()
  {
    if (!await _sem.WaitAsync(WaitTimeout))
    {
      throw new Exception("TtmlWrapperAccessor request timeout");
    }
    CheckIfReleased();
  }

  private void CheckIfReleased()
  {
    _lastAccessed = DateTime.Now;

    // Start release watchdog
    _cts = new();
    // If the holder has not released within ReleaseTimeout, the watchdog logs and releases on its
    // behalf. Cancelling the token on a normal release also skips the continuation.
    Task.Delay(ReleaseTimeout, _cts.Token).ContinueWith(CheckIfReleased, _cts.Token);
  }

  private void CheckIfReleased(Task _)
  {
    // A release that raced the delay has already cancelled the token, so the watchdog must not
    // release a second time.
    if (_cts!.Token.IsCancellationRequested) return;
    Serilog.Log.Fatal("!!! A release timeout of TtmlWrapperAccessor exceeded. !!!\n" +
        "Are you performing a very long TtmlWrapper update of just forgot to release TtmlWrapperAccessor?\n" +
        "In first case before increasing ReleaseTimeout consider optimizing TtmlWrapper.");
    Release();
  }


  /// <summary>Release ownership of TtmlWrapper and unblock its usage from other threads.</summary>
  private void Release()
  {
    _cts!.Cancel();
    _sem.Release();
    _lastAccessed = DateTime.Now;
  }

  /// <summary>
  /// While the wrapper is held it reports now, so a held accessor never looks expired. While free
  /// it reports the time it was last acquired or released.
  /// </summary>
  public DateTime LastAccessedTime => _sem.CurrentCount == 0 ? DateTime.Now : _lastAccessed;

  /// <summary>Release ownership of TtmlWrapper and unblock its usage from other threads.</summary>
  public void Dispose()
  {
    // A cancelled token here means the watchdog already released the semaphore, so releasing again
    // would over-count it; the caller is told instead.
    if (_cts!.Token.IsCancellationRequested)
    {
      throw new ReleaseTimeoutException(
          $"!!! Usage of {nameof(TtmlWrapperAccessor)} exceeded release timeout ({ReleaseTimeout}). !!!\n" +
          "Are you performing a very long TtmlWrapper update?\n" +
          "In first case before increasing ReleaseTimeout consider optimizing TtmlWrapper.");
    }

    Release();
  }
}

public class TtmlWrapperProvider(ILogger<ITtmlWrapperProvider> logger) : ITtmlWrapperProvider
{
  private readonly ConcurrentDictionary<Guid, TtmlWrapperAccessor> _ttmlWrappers = new();
  static readonly TimeSpan WrapperExpirationTime = TimeSpan.FromHours(1);

  private void CheckGuid(Guid programId)
  {
    if (programId == Guid.Empty) throw new Exception("invalid program id");
  }

  public TtmlWrapperAccessor RentTtmlWrapper(Guid programId, string ttml)
  {
    CheckGuid(programId);

    // Concurrent callers for the same program share one accessor. The factory may still run more
    // than once under contention, but only one result is stored.
    var accessor = _ttmlWrappers.GetOrAdd(programId, (_, t) => new(new TtmlWrapper(t)), ttml);
    accessor.Acquire();
    // Runs after acquiring, so the accessor just rented reports the current time and is not
    // removed by this sweep.
    RemoveOldWrappers();
    return accessor;
  }

  public async Task<TtmlWrapperAccessor> RentTtmlWrapperAsync(Guid programId, string ttml)
  {
    CheckGuid(programId);

    var accessor = _ttmlWrappers.GetOrAdd(programId, (_, t) => new(new TtmlWrapper(t)), ttml);
    await accessor.AcquireAsync();
    RemoveOldWrappers();
    return accessor;
  }

  public void UpdateTtmlWrapper(Guid programId, string ttml)
  {
    CheckGuid(programId);
    // Intentionally no lock of accessing threads for example preview
    _ttmlWrappers.AddOrUpdate(programId,
        (_, t) => new(new TtmlWrapper(t)),
        (_, _, t) => new(new TtmlWrapper(t)),
        ttml);
    RemoveOldWrappers();
  }

  private void RemoveOldWrappers()
  {
    // There is no bigger purpose for this other than being tidy.
    var old = _ttmlWrappers.Where(w => DateTime.Now - w.Value.LastAccessedTime > WrapperExpirationTime);
    // Removal runs while the dictionary is enumerated, which ConcurrentDictionary allows. Removing
    // an accessor does not release or dispose it.
    foreach (var item in old)
    {
      if (_ttmlWrappers.Remove(item.Key, out var _))
        logger.LogDebug("Expired TtmlWrapper age={age} id={key}", DateTime.Now - item.Value.LastAccessedTime, item.Key);
    }

  }
}
