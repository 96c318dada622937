/*
 * EF Core context for projects, programs, users, statuses, undo history, TTML documents with their
 * paragraphs, and API tokens; OnModelCreating sets UTC handling for DateTime columns, along with
 * the relationships and delete behaviour between these entities.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace Obratia.Stanza.Persistence;

public class StanzaDbContext : DbContext
{
    public DbSet<Project> Projects { get; set; }
    public DbSet<Program> Programs { get; set; }
    public DbSet<User> Users { get; set; }
    public DbSet<UserRole> UserRoles { get; set; }
    public DbSet<ProjectStatus> ProjectStatuses { get; set; }
    public DbSet<UndoRedo> UndoRedo { get; set; }

    public DbSet<Paragraph> Paragraphs { get; set; }
    public DbSet<TtmlDocument> TtmlDocuments { get; set; }

    public DbSet<ApiToken> ApiTokens { get; set; }

    public StanzaDbContext(DbContextOptions<StanzaDbContext> options) : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Every DateTime and DateTime? property is written as UTC and read back with Kind set to
        // Utc.
        modelBuilder.SetDefaultDateTimeKind(DateTimeKind.Utc);

        // User-UserRole relationship
        modelBuilder.Entity<User>()
            .HasOne(u => u.UserRole)
            .WithMany()
            .IsRequired()
            .OnDelete(DeleteBehavior.NoAction);

        // A token hash can occur in only one row, so a lookup by hash finds at most one token.
        modelBuilder.Entity<ApiToken>()
            .HasIndex(t => t.TokenHash)
            .IsUnique();
        // Deleting a user deletes that user's tokens with it.
        modelBuilder.Entity<ApiToken>()
            .HasOne(t => t.User)
            .WithMany()
            .HasForeignKey(t => t.UserId)
            .IsRequired()
            .OnDelete(DeleteBehavior.Cascade);

        // Project-User relationship
        modelBuilder.Entity<Project>()
            .HasOne(p => p.Assignee)
            .WithMany()
            .OnDelete(DeleteBehavior.SetNull);

        // Project-ProjectStatus relationship
        modelBuilder.Entity<Project>()
            .HasOne(p => p.Status)
            .WithMany()
            .OnDelete(DeleteBehavior.SetNull);

        // ProjectEvent-Project relationship
        modelBuilder.Entity<ProjectEvent>()
            .HasOne(pe => pe.Project)
            .WithMany(p => p.Events)
            .IsRequired()
            .OnDelete(DeleteBehavior.Cascade);

        // TtmlDocument holds the foreign key, named ProgramId; deleting a program deletes its
        // document, and through the next rule the document's paragraphs as well.
        modelBuilder.Entity<Program>()
            .HasOne(p => p.Document)
            .WithOne()
            .HasForeignKey<TtmlDocument>("ProgramId")
            .IsRequired()
            .OnDelete(DeleteBehavior.Cascade);

        // Paragraph has no property for this key, so TtmlDocumentProgramId is kept as a shadow
        // column; each paragraph must belong to a document.
        modelBuilder.Entity<TtmlDocument>()
            .HasMany(d => d.Paragraphs)
            .WithOne()
            .HasForeignKey("TtmlDocumentProgramId")
            .IsRequired()
            .OnDelete(DeleteBehavior.Cascade);

        base.OnModelCreating(modelBuilder);
    }
}
