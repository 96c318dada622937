using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Obratia.Stanza.Persistence;
using Xunit;

namespace Obratia.Tests;

public class PersistenceTests
{
    private const string Ttml =
        "<tt xmlns=\"http://www.w3.org/ns/ttml\" xml:lang=\"en\"><head/><body><div>" +
        "<p begin=\"00:00:01.000\" end=\"00:00:02.500\">Hello there.</p>" +
        "<p begin=\"00:00:03.000\" end=\"00:00:04.000\">Second line.</p>" +
        "</div></body></tt>";

    // The schema migrations in the order the server's MigrationService applies them by id.
    private static readonly string[] MigrationIds =
    {
        "20220119180127_InitialCreate", "20220217164144_Validation",
        "20220721121525_ChangeCaptionIdsFromGuidToBase64EncodedUint32", "20221129171553_AddUsersAndRoles",
        "20230215132720_AddProjectStatuses", "20230222154336_FixOnDeleteActionWhenUserRoleDeleted",
        "20230222180836_TimecodeTrack", "20240314212144_UndoRedo", "20240505192508_TtmlDocument",
        "20260213221554_OptimizeDatabase", "20260910234640_ApiTokens",
    };

    private static DbContextOptions<StanzaDbContext> Options(SqliteConnection connection) =>
        new DbContextOptionsBuilder<StanzaDbContext>().UseSqlite(connection).Options;

    // L3: an empty database migrated by id reaches the model; a project's program with its TTML is
    // saved and read back in a new context.
    [Fact]
    public void ProgramWithTtmlRoundTripsThroughMigratedSqlite()
    {
        // An in-memory SQLite database lives only while this connection is open, so both contexts
        // share it to see the same data.
        using var connection = new SqliteConnection("Data Source=:memory:");
        connection.Open();
        Guid programId;
        using (var db = new StanzaDbContext(Options(connection)))
        {
            var migrator = db.GetService<IMigrator>();
            // Each call applies the migrations up to that id, so they run one step at a time in
            // the listed order.
            foreach (var id in MigrationIds)
                migrator.Migrate(id);
            Assert.Equal(MigrationIds, db.Database.GetAppliedMigrations());
            // The migrated schema matches the current model with nothing left to add.
            Assert.False(db.Database.HasPendingModelChanges());

            var project = new Project("news", new ProjectStatus(1, "New"));
            var program = new Program("evening", project.Id) { Ttml = Ttml };
            project.Programs.Add(program);
            db.Projects.Add(project);
            db.SaveChanges();
            programId = program.Id;
        }
        // A fresh context, so the program is read from the database rather than from entities
        // already tracked.
        using (var db = new StanzaDbContext(Options(connection)))
        {
            var program = db.Programs.Include(p => p.Document).ThenInclude(d => d.Paragraphs).Single(p => p.Id == programId);
            var ttml = program.Ttml!;
            Assert.Contains("Hello there.", ttml);
            Assert.True(ttml.IndexOf("Hello there.") < ttml.IndexOf("Second line."));
            // The project reads back with its configuration in CEA_608 mode.
            Assert.Equal(CaptioningMode.CEA_608, db.Projects.Single().Configuration!.Mode);
        }
    }

    // Paragraphs inserted one after another before the same stored paragraph keep their order, also
    // once their midpoints run out of room.
    [Fact]
    public void ManyInsertedParagraphsKeepTheirOrder()
    {
        var document = new TtmlDocument(Ttml);
        var texts = Enumerable.Range(1, 30).Select(i => $"Inserted {i}.").ToList();
        // Thirty untimed paragraphs go in one after another before the second stored paragraph,
        // always between the same two neighbours.
        document.FromTtml(Ttml.Replace("<p begin=\"00:00:03", string.Concat(texts.Select(t => $"<p>{t}</p>")) + "<p begin=\"00:00:03"));

        var ttml = document.ToTtml();
        // Expected order: first stored line, the 30 inserted ones, then the second stored line. A
        // -1 would mean a paragraph was lost.
        var positions = texts.Prepend("Hello there.").Append("Second line.").Select(t => ttml.IndexOf(t)).ToList();
        Assert.DoesNotContain(-1, positions);
        Assert.Equal(positions.Order(), positions);
    }

    // A program stored before the TtmlDocument migration keeps its TTML: the migration carries it into
    // the program's document row, where the server's data migration picks it up.
    [Fact]
    public void TtmlDocumentMigrationCarriesOldProgramTtml()
    {
        using var connection = new SqliteConnection("Data Source=:memory:");
        connection.Open();
        using var db = new StanzaDbContext(Options(connection));
        var migrator = db.GetService<IMigrator>();
        // UndoRedo is the migration just before TtmlDocument, so Programs still has its Ttml
        // column here. The row is written in SQL because the current model no longer maps that
        // column.
        migrator.Migrate("20240314212144_UndoRedo");
        using (var insert = connection.CreateCommand())
        {
            insert.CommandText = "INSERT INTO Projects (Id, Name, Created, Updated, DueDateTime, VideoFileOpen) VALUES ($p, 'old', '2023-01-01', '2023-01-01', '0001-01-01', 0);" +
                                 "INSERT INTO Programs (Id, ProjectId, Name, Ttml) VALUES ($id, $p, 'old', $ttml);";
            // EF Core's SQLite provider stores Guids as uppercase text, so ids are written the
            // same way.
            insert.Parameters.AddWithValue("$p", Guid.NewGuid().ToString().ToUpperInvariant());
            insert.Parameters.AddWithValue("$id", Guid.NewGuid().ToString().ToUpperInvariant());
            insert.Parameters.AddWithValue("$ttml", Ttml);
            insert.ExecuteNonQuery();
        }

        // With no target, every remaining migration is applied, TtmlDocument included.
        migrator.Migrate();

        var program = db.Programs.Include(p => p.Document).Single();
        Assert.Equal(Ttml, program.Document.Tt);
    }
}
