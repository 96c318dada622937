using System;
using System.IO.Pipelines;
using System.Reactive.Disposables;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Extensions.Logging;
using Obratia.Dib;

namespace Obratia.Glimpse.Core.Models;

/// <summary>
/// Passes written bytes into a pipe and blocks each write until the flush completes, so the writer
/// is paced by the pipe's reader.
/// </summary>
public class MediaWriter : IMediaWriter, IDisposable
{
   private readonly Microsoft.Extensions.Logging.ILogger _logger;
   private readonly PipeWriter _pipeWriter;
   private readonly CancellationToken _cancellationToken;
   private readonly RefCountDisposable _refCountDisposable;

   public MediaWriter(Microsoft.Extensions.Logging.ILogger logger, PipeWriter pipeWriter, CancellationToken cancellationToken)
   {
      _logger = logger;
      _pipeWriter = pipeWriter;
      _cancellationToken = cancellationToken;

      // The pipe is completed only once every outstanding write handle is released, and never
      // after cancellation.
      _refCountDisposable = new RefCountDisposable(Disposable.Create(this, e =>
      {
         // check if canceled 
         if (!e._cancellationToken.IsCancellationRequested)
         {
            e._pipeWriter.Complete(null);
         }
      }));
   }

   /// <summary>
   /// Native write callback; always reports success and the full length, even when the data is
   /// dropped after cancellation or disposal.
   /// </summary>
   public unsafe int NativeWrite(IntPtr data, int length, IntPtr bytesWritten)
   {
      // dipose ref
      using var _ = _refCountDisposable.GetDisposable();

      if (_cancellationToken.IsCancellationRequested || _refCountDisposable.IsDisposed)
      {
         // write ok if not written (will be treated as success by swig)
         if (IntPtr.Zero != bytesWritten)
         {
            Marshal.WriteInt32(bytesWritten, length);
         }

         return ResultOK.Type;
      }

      // The caller guarantees data points to at least length readable bytes.
      Write(new ReadOnlySpan<byte>(data.ToPointer(), length));

      if (IntPtr.Zero != bytesWritten)
      {
         Marshal.WriteInt32(bytesWritten, length);
      }

      return ResultOK.Type;
   }

   public void Write(ReadOnlySpan<byte> source)
   {
      // dipose ref
      using var _ = _refCountDisposable.GetDisposable();

      if (_cancellationToken.IsCancellationRequested || _refCountDisposable.IsDisposed)
      {
         // write ok if not written (will be treated as success by swig)
         return;
      }

      var span = _pipeWriter.GetSpan(source.Length);
      // GetSpan may return a larger span, so this copy only fails if the span is shorter than
      // requested.
      if (!source.TryCopyTo(span))
      {
         return;
      }

      // intetionally ignoring FlushResult since this seems to return and idicate completion too early. we're seeing false early HLS playback finish events because of this 

      try
      {
         // Cancellation is checked again after GetSpan so that nothing is advanced into the pipe
         // once cancelled.
         if (_cancellationToken.IsCancellationRequested)
         {
            // write ok if not written (will be treated as success by swig)
            return;
         }

         _pipeWriter.Advance(source.Length);

         var task = _pipeWriter.FlushAsync(_cancellationToken);

         // don't false start the stream, synchronously wait for it to begin
         // this waits the entire time there's data to be written and serves 
         // as an effective throttle, no matter how fast/far ahead of playback 
         // ffmpeg can write its output
         if (!task.IsCompleted)
         {
            // Blocking here is the throttle: the caller stalls until the reader frees room in the
            // pipe.
            task.AsTask().GetAwaiter().GetResult();
         }
      }
      catch (OperationCanceledException)
      {
         // probably would be better to pass the token into the swig calling code, but
         // we dispose it right now anyway
      }
      catch (ObjectDisposedException e)
      {
         _logger.LogError(e, "Exception in MediaWriter.Write. Cancellation requested: {IsCancellationRequested}",
            _cancellationToken.IsCancellationRequested);
         // Technically this can happen since caller's _pipeWriter can go out of scope 
      }
   }

   /// <summary>
   /// Releases only the primary reference; the pipe completes once the last in-flight write handle
   /// is disposed.
   /// </summary>
   public void Dispose()
   {
      _refCountDisposable.Dispose();
   }
}
