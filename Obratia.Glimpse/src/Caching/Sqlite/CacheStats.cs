/*
 * Holds memory and disk cache statistics, each both as running totals and for the current session.
 */
namespace Obratia.Glimpse.Caching.Sqlite;

public class CacheStats
{
   public CacheStatistics MemoryTotal { get; set; }
   public CacheStatistics MemorySession { get; set; }
   public CacheStatistics DiskTotal { get; set; }
   public CacheStatistics DiskSession { get; set; }   
}
