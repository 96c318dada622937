/*
 * Running totals of bytes and elapsed ticks for cache reads and writes, with derived rates and a
 * one-line summary.
 */
using System;
using System.Threading;

namespace Obratia.Glimpse.Caching.Sqlite;

public class CacheStatistics
{
   private long _bytesWritten;
   private long _bytesRead;
   private long _writeDurationInTicks;
   private long _readDurationInTicks;

   public long BytesWritten => _bytesWritten;
   public long BytesRead => _bytesRead;
   public TimeSpan WriteDuration => new TimeSpan(_writeDurationInTicks);
   public TimeSpan ReadDuration => new TimeSpan(_readDurationInTicks);
   /// <summary>
   /// Rate in bytes per second. Example: 10 MB written over 20,000,000 ticks (2 s) gives 5,242,880,
   /// shown as 5.000 MB/s. With zero duration the result is Infinity, or NaN when bytes are also
   /// zero.
   /// </summary>
   public double AvgWrite => _bytesWritten / (new TimeSpan(_writeDurationInTicks)).TotalSeconds;
   public double AvgRead => _bytesRead / (new TimeSpan(_readDurationInTicks)).TotalSeconds;
   public double ReadToWriteRatio => (double)_bytesRead / _bytesWritten;

   /// <summary>
   /// Interlocked.Add keeps concurrent callers from losing updates, though bytes and duration are
   /// added as two separate steps.
   /// </summary>
   public void AddWrite(long bytes, long durationInTicks)
   {
      Interlocked.Add(ref _bytesWritten, bytes);
      Interlocked.Add(ref _writeDurationInTicks, durationInTicks);
   }

   public void AddRead(long bytes, long durationInTicks)
   {
      Interlocked.Add(ref _bytesRead, bytes);
      Interlocked.Add(ref _readDurationInTicks, durationInTicks);
   }
   
   public override string ToString()
   {
      // BytesWritten / 1024 / 1024 is integer division, so 1,572,864 bytes prints as 1.00 MB.
      return $"Bytes written: {BytesWritten / 1024 / 1024:F2} MB, " +
             $"bytes read: {BytesRead / 1024 / 1024:F2} MB, " +
             $"write duration: {WriteDuration}, " +
             $"read duration: {ReadDuration}, " +
             $"average write rate: {AvgWrite / 1024 / 1024:F3} MB/s, " +
             $"average read rate: {AvgRead / 1024 / 1024:F3} MB/s, " +
             $"read to write ratio: {ReadToWriteRatio:F3}";
   }
}
