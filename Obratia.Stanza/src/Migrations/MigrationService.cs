/*
 * Hosted service that brings the database up to date inside its constructor, when the host
 * resolves it; StartAsync and StopAsync do nothing. It first reads the applied-migration history.
 * It then deletes a database that has tables but no history table, and applies the named EF
 * migrations one at a time in a fixed order. Migrations already in the history snapshot are
 * skipped, and a few steps run data-migration hooks before or after them. Finally it runs the
 * TtmlDocument data migration if any program still lacks structured TTML. Two static helpers cover
 * reverting to the TtmlDocument schema and upgrading an imported backup; neither consults the
 * snapshot.
 */
using System.Data.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

using Obratia.Stanza.Migrations.DataMigrations;
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.Migrations;

public class MigrationService : IHostedService
{
    /// <summary>
    /// The snapshot is taken once, before the database may be deleted. ApplyMigration checks
    /// against it, so a migration is skipped only if it was already applied when the service
    /// started.
    /// </summary>
    private readonly IReadOnlyList<HistoryRow> appliedMigrations;
    private readonly IConfiguration _configuration;

    public MigrationService(IServiceProvider serviceProvider, IConfiguration configuration)
    {
        _configuration = configuration;
        // The scope and the context are disposed at the end of the constructor, so all migration
        // work has to finish synchronously here.
        using var scope = serviceProvider.CreateScope();
        var logger = scope.ServiceProvider.GetRequiredService<ILogger<MigrationService>>();
        using var dbContext = scope.ServiceProvider.GetRequiredService<StanzaDbContext>();
        var historyRepository = dbContext.Database.GetInfrastructure().GetRequiredService<IHistoryRepository>();

        logger.LogInformation("Starting database migration service");

        appliedMigrations = historyRepository.GetAppliedMigrations();

        EnsureDatabaseCreated(logger, dbContext);

        Migrate(logger, dbContext);
    }

    private static void EnsureDatabaseCreated(ILogger<MigrationService> logger, StanzaDbContext dbContext)
    {
        var databaseCreator = dbContext.Database.GetInfrastructure().GetRequiredService<IRelationalDatabaseCreator>();
        var historyRepository = dbContext.Database.GetInfrastructure().GetRequiredService<IHistoryRepository>();

        logger.LogInformation("Checking if migration is needed");

        bool databaseExists = databaseCreator.Exists();
        logger.LogInformation("Database exists: {DatabaseExists}", databaseExists);
        bool hasTables = databaseCreator.HasTables();
        logger.LogInformation("Database has tables: {HasTables}", hasTables);
        bool hasHistoryTable = historyRepository.Exists();
        logger.LogInformation("Database has history table: {HasHistoryTable}", hasHistoryTable);

        // Ensure that the DB has a history table.
        if (databaseExists && hasTables && !hasHistoryTable)
        {
            logger.LogInformation("Found the database that has tables but no migration table. Deleting the database");
            // Deleting lets the migrations below rebuild the schema from InitialCreate; any data
            // in such a database is lost.
            dbContext.Database.EnsureDeleted();
        }
    }

    private void Migrate(ILogger<MigrationService> logger, StanzaDbContext dbContext)
    {
        logger.LogInformation("Migrating database");

        var migrator = dbContext.Database.GetService<IMigrator>();

        // The order matters. IMigrator.Migrate applies every pending migration up to the named
        // target, so each before-hook sees the schema left by the previous step, and each
        // after-hook sees the schema of its own step.
        ApplyMigration(migrator, "20220119180127_InitialCreate");
        ApplyMigration(migrator, "20220217164144_Validation");
        ApplyMigration(migrator, "20220721121525_ChangeCaptionIdsFromGuidToBase64EncodedUint32", before: () =>
        {
            var dbConnection = dbContext.Database.GetDbConnection();
            _20220721121525_ChangeCaptionIdsFromGuidToBase64EncodedUint32.Migrate(logger, dbConnection);
        });
        ApplyMigration(migrator, "20221129171553_AddUsersAndRoles", after: () =>
        {
            var dbConnection = dbContext.Database.GetDbConnection();
            _20221129171553_AddUsersAndRoles.Migrate(logger, dbConnection);
        });
        ApplyMigration(migrator, "20230215132720_AddProjectStatuses", after: () =>
        {
            var dbConnection = dbContext.Database.GetDbConnection();
            _20230215132720_AddProjectStatuses.Migrate(logger, dbConnection, Provider.Sqlite.Name);
        });
        ApplyMigration(migrator, "20230222154336_FixOnDeleteActionWhenUserRoleDeleted");
        ApplyMigration(migrator, "20230222180836_TimecodeTrack");
        ApplyMigration(migrator, "20240314212144_UndoRedo");
        // A file-level copy of the database is taken right before the schema change to structured
        // TTML.
        ApplyMigration(migrator, "20240505192508_TtmlDocument", before: () => Backup(logger));
        ApplyMigration(migrator, "20260213221554_OptimizeDatabase");
        ApplyMigration(migrator, "20260910234640_ApiTokens");

        // This check runs on every start, not only when the TtmlDocument schema migration has just
        // been applied.
        if (DataMigrations.TtmlDocument.NeedsMigration(dbContext))
        {
            logger.LogInformation("Running TtmlDocument data migration to extract unmigrated paragraphs from XML");
            DataMigrations.TtmlDocument.MigrateUp(logger, dbContext);
        }
        else
        {
            logger.LogInformation("Skipping TtmlDocument data migration - no unmigrated programs found");
        }

        logger.LogInformation("Database migrated");
    }

    public static void Backup(ILogger logger)
    {
        // Each call gets its own folder named by local time to the second. Two backups within the
        // same second share a folder, so the second copy fails on the existing file and is only
        // logged.
        string dbBackupPath = Path.Combine(global::Obratia.Stanza.AppSettingsMigrator.StanzaData.Path, "backups", "db", $"{DateTime.Now:yyyyMMddTHHmmss}");
        Directory.CreateDirectory(dbBackupPath);

        logger.LogInformation("Pre-migration database backup to {backupPath}", dbBackupPath);
        // The pattern picks up the database file and any companion files whose names begin with
        // the same prefix.
        var dbFiles = Directory.EnumerateFiles(global::Obratia.Stanza.AppSettingsMigrator.StanzaData.Path, "stanza.db*");
        foreach (var file in dbFiles)
        {
            // A failed copy is logged and skipped, so the backup is best-effort and never stops
            // the migration that follows.
            try
            {
                File.Copy(file, Path.Combine(dbBackupPath, Path.GetFileName(file)));
            }
            catch (Exception e)
            {
                logger.LogError(e, "{message}", e.Message);
            }
        }
    }

    public static void MigrateDown(ILogger logger, StanzaDbContext dbContext)
    {
        logger.LogInformation("Down migrating database");

        var migrator = dbContext.Database.GetService<IMigrator>();

        Backup(logger);
        // Targeting an earlier migration reverts every later one. This leaves TtmlDocument as the
        // newest applied migration.
        migrator.Migrate("20240505192508_TtmlDocument");

        logger.LogInformation("Database down migrated.");
    }

    public static void MigrateBackup(ILogger logger, StanzaDbContext dbContext)
    {
        logger.LogInformation("Migrating imported backup database");
        var migrator = dbContext.Database.GetService<IMigrator>();
        // One call applies every pending migration up to ApiTokens, without the before and after
        // hooks that Migrate runs.
        migrator.Migrate("20260910234640_ApiTokens");

        if (DataMigrations.TtmlDocument.NeedsMigration(dbContext))
        {
            logger.LogInformation("Running TtmlDocument data migration on imported database");
            DataMigrations.TtmlDocument.MigrateUp(logger, dbContext);
        }
        logger.LogInformation("Imported backup database migrated");
    }

    private void ApplyMigration(IMigrator migrator, string migration, Action? before = null, Action? after = null)
    {
        // The check uses the constructor snapshot, not a fresh read of the history table.
        if (appliedMigrations.Any(m => m.MigrationId == migration))
        {
            return;
        }

        // The before-hook runs first, then the migration, then the after-hook. If a hook throws,
        // the migration is not applied.
        before?.Invoke();
        migrator.Migrate(migration);
        after?.Invoke();
    }

    /// <summary>
    /// Everything happens in the constructor, so there is nothing to start or stop.
    /// </summary>
    public Task StartAsync(CancellationToken cancellationToken)
    {
        return Task.CompletedTask;
    }

    public Task StopAsync(CancellationToken cancellationToken)
    {
        return Task.CompletedTask;
    }
}
