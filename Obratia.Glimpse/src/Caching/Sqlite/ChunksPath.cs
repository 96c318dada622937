/*
 * Database row for a unique chunk storage path and its chunks.
 */
using System.Collections.Generic;

namespace Obratia.Glimpse.Caching.Sqlite;

public class ChunksPath
{
   public int Id { get; set; }
   public string Path { get; set; }
   public virtual ICollection<Chunk> Chunks { get; set; }
}
