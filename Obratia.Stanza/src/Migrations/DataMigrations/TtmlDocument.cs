using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.AppSettingsMigrator;

namespace Obratia.Stanza.Migrations.DataMigrations;

/// <summary>
/// Migrates programs that still store their TTML as a single string
/// (Document.Tt) into the structured TtmlDocument
/// (styling/layout strings + Paragraph rows).
/// </summary>
internal static class TtmlDocument
{
    /// <summary>
    /// A program counts as unmigrated when Styling, Layout and Body are all null or empty; FromTtml
    /// always writes Body, so a TTML without styling or layout counts as migrated once it has been through it.
    /// </summary>
    public static bool NeedsMigration(StanzaDbContext dbContext) =>
        dbContext.Programs
                 .Include(p => p.Document)
                 .Any(p => string.IsNullOrEmpty(p.Document.Styling) &&
                           string.IsNullOrEmpty(p.Document.Layout) &&
                           string.IsNullOrEmpty(p.Document.Body));
    public static void MigrateUp(ILogger logger, StanzaDbContext dbContext)
    {
        var backupPath = Path.Combine(StanzaData.Path, "backups", "programs");
        Directory.CreateDirectory(backupPath);

        // Fetches one unmigrated program per pass; the loop ends only when none match, so every
        // failed program must be removed or it would be fetched again forever.
        while (true)
        {
            var program = (from p in dbContext.Programs.Include(p => p.Document)
                           where string.IsNullOrEmpty(p.Document.Styling) && string.IsNullOrEmpty(p.Document.Layout) && string.IsNullOrEmpty(p.Document.Body) // only migrate not yet migrated programs
                           select p).FirstOrDefault();
            if (program == null)
            {
                break;
            }

            string filePath = Path.Combine(backupPath, program.Id + $"_{DateTime.Now:yyyyMMddTHHmmss}.ttml");
            string oldTtml = program.Document.Tt;

            try
            {
                // Setting Ttml fills Body (and Styling and Layout where the TTML has them) from the
                // old string, which is what removes the program from the next query.
                program.Ttml = program.Document.Tt;
                dbContext.SaveChanges();
                logger.LogInformation("Migrated program {id}", program.Id);
            }
            catch (Exception ex)
            {
                // On failure the original TTML is written to disk and the program deleted, so the
                // loop can move on.
                File.WriteAllText(filePath, oldTtml);
                logger.LogError(ex, "Exception {message} migrating program {id}; backup written to {path}", ex.Message, program.Id, filePath);
                dbContext.Programs.Remove(program);
                dbContext.SaveChanges();
            }

            // Clears tracked entities so each pass reads fresh rows and failed changes are not
            // saved again.
            dbContext.ChangeTracker.Clear();
        }
    }

    public static void MigrateDown(ILogger logger, StanzaDbContext dbContext)
    {
        var backupPath = Path.Combine(StanzaData.Path, "backups", "programs");
        Directory.CreateDirectory(backupPath);

        while (true)
        {
            var program = (from p in dbContext.Programs.Include(p => p.Document)
                           where !string.IsNullOrEmpty(p.Document.Styling) && !string.IsNullOrEmpty(p.Document.Layout) // only migrate programs that have been migrated, i.e. have valid TTML in `Program.Document.Styling` and `Program.Document.Layout` columns
                           select p).FirstOrDefault();
            if (program == null)
            {
                break;
            }

            // Paragraphs are loaded explicitly so Clear removes the stored rows.
            dbContext.Entry(program.Document).Collection(d => d.Paragraphs).Load();

            string filePath = Path.Combine(backupPath, program.Id + $"_{DateTime.Now:yyyyMMddTHHmmss}.ttml");
            string oldTtml = program.Ttml;

            try
            {
                program.Document.Paragraphs.Clear();
                program.Document.Styling = string.Empty;
                program.Document.Layout = string.Empty;
                program.Document.Tt = oldTtml;

                dbContext.SaveChanges();
                logger.LogInformation("Migrated program {id}", program.Id);
            }
            catch (Exception ex)
            {
                File.WriteAllText(filePath, oldTtml);
                logger.LogError(ex, "Exception {message} migrating program {id}; backup written to {path}", ex.Message, program.Id, filePath);
                dbContext.Programs.Remove(program);
                dbContext.SaveChanges();
            }

            dbContext.ChangeTracker.Clear();
        }
    }
}
