/*
 * Copies projects, together with their programs and document paragraphs, between the live database
 * and standalone SQLite files. Export builds a freshly migrated temp file, fills it with the
 * selected projects and can then delete them from the live store. Restore takes two calls on the
 * same instance. SetBackupFileAndGetAllProjects records the file path and lists the projects in
 * the file. RestoreProjects then imports from that stored path and clears the path after a
 * successful save. Every file is opened through a short-lived context that uses an unpooled SQLite
 * connection, so disposing the context closes the file.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

using Obratia.Stanza.Migrations;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.Backups;

public class BackupProjects(IServiceProvider serviceProvider, ILogger<BackupProjects> logger)
    : IBackupProjects
{
    private readonly IServiceProvider _serviceProvider = serviceProvider;
    private readonly ILogger<BackupProjects> _logger = logger;
    /// <summary>
    /// Empty or null until SetBackupFileAndGetAllProjects sets it. RestoreProjects refuses to run
    /// while it is empty and resets it to empty after a successful import.
    /// </summary>
    private string FilePath { get; set; } = null!;

    /// <summary>
    /// Returns the path of the filled temp file, or an empty string when the ID set is null. Throws
    /// InvalidOperationException when none of the IDs match a project.
    /// </summary>
    public async Task<string> ExportProjectsToTempFile(HashSet<Guid>? projectsToBackup, bool purgeAfterBackup = false)
    {
        if (projectsToBackup == null)
        {
            return string.Empty;
        }

        // GetTempFileName creates an empty file, and MigrateAsync below builds the schema inside
        // it before any rows are added.
        string tempFileName = Path.GetTempFileName();

        _logger.LogDebug("Exporting projects to temp file: {TempFile}", tempFileName);

        var sqliteConnectionStringBuilder = new SqliteConnectionStringBuilder
        {
            DataSource = tempFileName,
            Pooling = false,
        };

        var b = new DbContextOptionsBuilder<StanzaDbContext>();
        b.UseSqlite(sqliteConnectionStringBuilder.ConnectionString);
        var backupDbContext = new StanzaDbContext(b.Options);

        try
        {
            await backupDbContext.Database.MigrateAsync();

            _logger.LogDebug("Export database file '{TempFile}' migrated", tempFileName);

            using var scope = _serviceProvider.CreateScope();
            using var dbContext = scope.ServiceProvider.GetRequiredService<StanzaDbContext>();

            // The query is enumerated twice, once by AnyAsync and again by the await foreach. It
            // therefore runs twice against the live database.
            var projects =
                dbContext.Projects
                    .AsNoTracking()
                    .Include(project => project.Programs)
                    .ThenInclude(program => program.Document.Paragraphs)
                    .AsSplitQuery()
                    .AsQueryable()
                    .Where(p => projectsToBackup.Contains(p.Id))
                    .AsAsyncEnumerable();


            var anyProject = await projects.AnyAsync();

            if (!anyProject)
            {
                _logger.LogWarning("No projects found to backup for specified project IDs: {ProjectIds}", string.Join(", ", projectsToBackup ?? []));
                throw new InvalidOperationException("No projects found to backup for specified project IDs");
            }

            int projectCount = 0;

            await foreach (var project in projects)
            {
                // Entities loaded with AsNoTracking are untracked, so AddAsync marks the whole
                // graph as Added in the backup context and keeps the original IDs.
                await backupDbContext.Projects.AddAsync(project);
                projectCount++;
            }

            await backupDbContext.SaveChangesRetryAsync(_logger, nameof(ExportProjectsToTempFile));

            _logger.LogInformation("Exported {ProjectCount} projects to '{TempFile}'", projectCount, tempFileName);

            if (purgeAfterBackup)
            {
                _logger.LogDebug("Purging {ProjectCount} projects from database after backup", projectCount);

                // The purge runs only after the backup context has saved. ExecuteDeleteAsync
                // issues the delete directly against the database without going through change
                // tracking.
                await dbContext.Projects
                    .Where(p => projectsToBackup.Contains(p.Id))
                    .ExecuteDeleteAsync();

                _logger.LogInformation("Purged {ProjectCount} projects from database after backup", projectCount);
            }

            return tempFileName;
        }
        finally
        {
            // Runs even when migration, the empty check or the save throws, so the backup context
            // is always disposed.
            await backupDbContext.DisposeAsync();
        }
    }

    public async Task<IEnumerable<ProjectInfoDto>> SetBackupFileAndGetAllProjects(string filePath)
    {
        FilePath = filePath;
        var projects = await GetAllProjectsFromDbFileAsync(filePath, _logger);

        return projects
            .Select(p => ProjectInfoDto.FromProject(p));
    }

    /// <summary>
    /// When overrideProjects is true, every existing project is deleted and the backup copies are
    /// inserted with their original IDs. When it is false, the projects are merged and conflicting
    /// IDs are replaced.
    /// </summary>
    public async Task<Result> RestoreProjects(bool overrideProjects, HashSet<Guid>? projectsToRestore)
    {
        if (string.IsNullOrEmpty(FilePath))
        {
            return new Failure("Backup file should be loaded first");
        }

        if (projectsToRestore == null)
        {
            return new Failure("Projects to restore should not be null");
        }

        _logger.LogDebug("Importing projects from database file '{FilePath}'", FilePath);
        _logger.LogTrace("Projects to restore: {ProjectsToRestore}", string.Join(", ", projectsToRestore));
        _logger.LogTrace("Override database: {OverrideDatabase}", overrideProjects);

        using var scope = _serviceProvider.CreateScope();
        using var dbContext = scope.ServiceProvider.GetRequiredService<StanzaDbContext>();

        var projects = await GetProjectsFromDbFileAsync(FilePath, projectsToRestore, _logger);

        if (!projects.Any())
        {
            _logger.LogWarning("No projects found to restore for specified project IDs: {ProjectIds}", string.Join(", ", projectsToRestore));

            return new Failure("No projects found to restore for specified project IDs");
        }

        if (overrideProjects)
        {
            // ExecuteDeleteAsync runs at once, so the delete is committed separately from the
            // later SaveChangesRetryAsync.
            await dbContext.Projects.ExecuteDeleteAsync();
            await dbContext.AddRangeAsync(projects);
        }
        else
        {
            // Example: if backup project "News" has an ID already in the database, it gets a new
            // Guid and an updated timestamp, becomes "News (imported)", and all of its programs
            // get new IDs.
            var existingProjectIds = dbContext.Projects.Select(p => p.Id).ToHashSet();

            // Change project ID if it already exists
            foreach (var project in projects.Where(p => existingProjectIds.Contains(p.Id)))
            {
                project.Id = Guid.NewGuid();
                project.Updated = DateTime.Now;
                project.Name += " (imported)";

                // Set new program IDs
                foreach (var program in project.Programs)
                {
                    program.Id = Guid.NewGuid();
                }
            }

            // Check paragraphs and programs
            foreach (var project in projects)
            {
                foreach (var program in project.Programs)
                {
                    // Checked per program so that programs whose own IDs clash are renumbered even
                    // when their project's ID did not clash.
                    if (dbContext.Programs.Any(p => p.Id == program.Id))
                    {
                        program.Id = Guid.NewGuid();
                    }

                    foreach (var paragraph in program.Document.Paragraphs)
                    {
                        // Zero is the default for an integer key, which EF Core treats as unset,
                        // so new paragraph keys are generated on insert.
                        paragraph.Id = 0;
                    }
                }
            }

            await dbContext.AddRangeAsync(projects);
        }

        await dbContext.SaveChangesRetryAsync(_logger, nameof(RestoreProjects));

        _logger.LogInformation("Imported {ProjectCount} projects from database file '{FilePath}'", projects.Count, FilePath);

        FilePath = string.Empty;
        return new Success();
    }

    private static Task<List<Project>> GetAllProjectsFromDbFileAsync(string filepath, ILogger logger) => GetProjectsFromDbFileAsync(filepath, null, logger);

    private static async Task<List<Project>> GetProjectsFromDbFileAsync(string filepath, HashSet<Guid>? projectIds, ILogger logger)
    {
        var sqliteConnectionStringBuilder = new SqliteConnectionStringBuilder
        {
            DataSource = filepath,
            Pooling = false,
        };

        var b = new DbContextOptionsBuilder<StanzaDbContext>();
        b.UseSqlite(sqliteConnectionStringBuilder.ConnectionString);
        var dbContext = new StanzaDbContext(b.Options);

        try
        {
            MigrationService.MigrateBackup(logger, dbContext);

            var projects =
                dbContext.Projects
                    .AsNoTracking()
                    .Include(project => project.Programs)
                    .ThenInclude(program => program.Document.Paragraphs)
                    .AsSplitQuery()
                    .AsQueryable();

            // A null or empty set skips the filter. For example, RestoreProjects(false, new
            // HashSet<Guid>()) passes its null check and imports every project in the file.
            if (projectIds?.Any() == true)
            {
                projects = projects.Where(p => projectIds.Contains(p.Id));
            }

            return await projects.ToListAsync();
        }
        finally
        {
            await dbContext.DisposeAsync();
        }
    }
}
