/*
 * Database row for one cached chunk: its position and length in a file archive, its last access
 * time and its chunks path.
 */
using System;

namespace Obratia.Glimpse.Caching.Sqlite;

public class Chunk
{
   public int Id { get; set; }
   public long Position { get; set; }
   public int Length { get; set; }
   public DateTime LastAccessed { get; set; }
   public int FileArchiveId { get; set; }
   public virtual FileArchive FileArchive { get; set; }
   public int ChunksPathId { get; set; }
}
