using System.Threading;
using System.Threading.Tasks;
using Obratia.Glimpse.Core;

namespace Obratia.Glimpse.Caching;

public class NullDiskCache : IDiskCache
{
   public Task WriteChunk(string path, long position, byte[] buffer, CancellationToken cancellationToken = default)
   {
      // Null object pattern - do nothing
      return Task.CompletedTask;
   }

   /// <summary>
   /// The buffer is left untouched; callers must not read it after a false result.
   /// </summary>
   public Task<bool> TryLoadChunk(string path, long position, byte[] buffer, CancellationToken cancellationToken = default)
   {
      // Null object pattern - return false
      return Task.FromResult(false);
   }

   public Task<bool> ContainsChunk(string path, long position, CancellationToken cancellationToken = default)
   {
      // Null object pattern - return false
      return Task.FromResult(false);
   }

   public Task UnloadFile(string path)
   {
      // Null object pattern - do nothing
      return Task.CompletedTask;
   }
}
