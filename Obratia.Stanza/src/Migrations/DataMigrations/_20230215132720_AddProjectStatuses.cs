/*
 * Seeds seven fixed project statuses, step numbers 0 through 6, in one transaction. On SQLite, it
 * first drops and recreates ProjectStatuses so that StepNumber carries a UNIQUE constraint; other
 * providers get only the inserts. A failure at any step is logged, rolled back and rethrown.
 */
using System.Data;
using System.Data.Common;
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.Migrations.DataMigrations;

internal static class _20230215132720_AddProjectStatuses
{
    /// <summary>
    /// StepNumber gives each status's position in the workflow; Id is read from each object at
    /// insert time.
    /// </summary>
    private static readonly IEnumerable<ProjectStatus> _builtInProjectStatuses = new List<ProjectStatus>()
    {
        new ProjectStatus(0, "New"),      
        new ProjectStatus(1, "Captioning In Progress"),
        new ProjectStatus(2, "Ready For Review"),      
        new ProjectStatus(3, "Review In Progress"),        
        new ProjectStatus(4, "Ready To Export"),        
        new ProjectStatus(5, "Complete"),        
        new ProjectStatus(6, "Archived")
    };

    /// <summary>
    /// provider is compared against Provider.Sqlite.Name to decide whether the table is rebuilt;
    /// the connection is opened if needed and left open.
    /// </summary>
    public static void Migrate(ILogger logger, DbConnection dbConnection, string provider)
    {
        logger.LogInformation("Adding built-in project statuses");

        try
        {
            dbConnection.Open();
        }
        catch (InvalidOperationException)
        {
            // Already open
        }

        using var transaction = dbConnection.BeginTransaction();

        try
        {
            // SQLite's ALTER TABLE cannot add a constraint to an existing column, so the table is
            // dropped and recreated instead. Any rows already in it are discarded, though the drop
            // is part of the transaction and a later failure restores it.
            if (provider == Provider.Sqlite.Name)
            {
                logger.LogInformation("Altering ProjectStatuses table (adding UNIQUE constraint to StepNumber)");

                using (var createTableCmd = dbConnection.CreateCommand())
                {
                    logger.LogInformation("Dropping old ProjectStatuses table");

                    createTableCmd.CommandText = $"DROP TABLE \"ProjectStatuses\";";
                    createTableCmd.ExecuteNonQuery();

                    logger.LogInformation("ProjectStatuses table dropped");

                    logger.LogInformation("Creating new ProjectStatuses table (with StepNumber UNIQUE constraint)");

                    // In the new schema, Id is a TEXT primary key and StepNumber is UNIQUE, so a
                    // duplicate step number makes an insert fail and the whole migration roll
                    // back.
                    createTableCmd.CommandText = 
@"
CREATE TABLE ""ProjectStatuses"" (
    ""Id"" TEXT NOT NULL CONSTRAINT ""PK_ProjectStatuses"" PRIMARY KEY,
    ""StepNumber"" INTEGER NOT NULL UNIQUE,
    ""Name"" TEXT NULL
);
";
                    createTableCmd.ExecuteNonQuery();

                    logger.LogInformation("ProjectStatuses table created");
                }
            }

            // Same pattern as the role seeding: parameters are created once, and the values are
            // swapped for each of the seven statuses.
            using (var cmd = dbConnection.CreateCommand())
            {
                cmd.CommandText = "INSERT INTO \"ProjectStatuses\" (\"Id\", \"StepNumber\", \"Name\") VALUES (@Id, @StepNumber, @Name);";

                DbParameter idParam = cmd.CreateParameter();
                idParam.DbType = DbType.Guid;
                idParam.ParameterName = "@Id";

                cmd.Parameters.Add(idParam);

                DbParameter stepNumberParam = cmd.CreateParameter();
                stepNumberParam.DbType = DbType.Int32;
                stepNumberParam.ParameterName = "@StepNumber";

                cmd.Parameters.Add(stepNumberParam);

                DbParameter nameParam = cmd.CreateParameter();
                nameParam.DbType = DbType.String;
                nameParam.ParameterName = "@Name";

                cmd.Parameters.Add(nameParam);

                foreach (var status in _builtInProjectStatuses)
                {
                    cmd.Parameters["@Id"].Value = status.Id;
                    cmd.Parameters["@StepNumber"].Value = status.StepNumber;
                    cmd.Parameters["@Name"].Value = status.Name;

                    cmd.ExecuteNonQuery();

                    logger.LogInformation("Added built-in status: '{StatusName}'", status.Name);
                }
            }

            // On SQLite, the drop, the create and all inserts become permanent together here.
            transaction.Commit();
        }
        catch (Exception ex)
        {
            // Logged, rolled back and rethrown, so a failed migration is reported to the caller.
            logger.LogError(
                ex,
                "An exception occurred while adding project statuses, " +
                "rolling transaction back");

            // Rollback also restores the dropped SQLite table, and throw passes the original
            // exception on to the caller.
            transaction.Rollback();
            throw;
        }
    }
}
