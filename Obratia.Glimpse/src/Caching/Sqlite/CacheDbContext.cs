/*
 * Entity Framework Core context over a SQLite file at the given path, holding file archives, their
 * chunks and chunk paths. The constructor calls EnsureCreated, so the database and its schema
 * exist as soon as a context is built.
 */
using Microsoft.EntityFrameworkCore;

namespace Obratia.Glimpse.Caching.Sqlite;

public class CacheDbContext : DbContext
{
   private readonly string _path;

   public DbSet<FileArchive> FileArchives { get; set; }
   public DbSet<Chunk> Chunks { get; set; }
   public DbSet<ChunksPath> ChunksPaths { get; set; }

   public CacheDbContext(string path)
   {
      _path = path;
      Database.EnsureCreated();
   }

   protected override void OnConfiguring(DbContextOptionsBuilder options)
   {
      options.UseSqlite($"Data Source={_path}");
   }

   protected override void OnModelCreating(ModelBuilder modelBuilder)
   {
      var fileArchiveEntity = modelBuilder.Entity<FileArchive>();
      fileArchiveEntity
         .HasIndex(fa => fa.Path)
         .IsUnique();

      var chunkEntity = modelBuilder.Entity<Chunk>();
      // Allows at most one chunk row per file archive and position.
      chunkEntity
         .HasIndex(c => new
         {
            c.FileArchiveId,
            c.Position
         })
         .IsUnique();
      // Non-unique index for queries that sort or filter chunks by last access time.
      chunkEntity
         .HasIndex(c => c.LastAccessed);

      var chunksPathEntity = modelBuilder.Entity<ChunksPath>();
      chunksPathEntity
         .HasIndex(cp => cp.Path)
         .IsUnique();
   }
}
