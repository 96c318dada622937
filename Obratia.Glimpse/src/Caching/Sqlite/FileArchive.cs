/*
 * Database row for a cached file, keyed by unique path, with its chunks.
 */
using System.Collections.Generic;

namespace Obratia.Glimpse.Caching.Sqlite;

public class FileArchive
{
   public int Id { get; set; }
   public string Path { get; set; }

   public virtual ICollection<Chunk> Chunks { get; set; }
}
