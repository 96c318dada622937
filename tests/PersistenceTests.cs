using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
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

    // L3: a project's program with its TTML is saved into SQLite and read back in a new context.
    [Fact]
    public void ProgramWithTtmlRoundTripsThroughSqlite()
    {
        using var connection = new SqliteConnection("Data Source=:memory:");
        connection.Open();
        var options = new DbContextOptionsBuilder<StanzaDbContext>().UseSqlite(connection).Options;
        Guid programId;
        using (var db = new StanzaDbContext(options))
        {
            db.Database.EnsureCreated();
            var project = new Project("news", new ProjectStatus(1, "New"));
            var program = new Program("evening", project.Id) { Ttml = Ttml };
            project.Programs.Add(program);
            db.Projects.Add(project);
            db.SaveChanges();
            programId = program.Id;
        }
        using (var db = new StanzaDbContext(options))
        {
            var program = db.Programs.Include(p => p.Document).ThenInclude(d => d.Paragraphs).Single(p => p.Id == programId);
            var ttml = program.Ttml!;
            Assert.Contains("Hello there.", ttml);
            Assert.True(ttml.IndexOf("Hello there.") < ttml.IndexOf("Second line."));
            Assert.Equal(CaptioningMode.CEA_608, db.Projects.Single().Configuration!.Mode);
        }
    }
}
