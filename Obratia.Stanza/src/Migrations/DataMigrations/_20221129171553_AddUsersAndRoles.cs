/*
 * Seeds the built-in user roles and the Administrator user inside one transaction on the caller's
 * connection. Three UserRole rows are inserted first, then a single Users row that points at the
 * administrator role, with a password hashed by Hasher. Each table gets one parameterised command
 * that is reused by changing parameter values per row. If any step throws, both inserts are rolled
 * back together, so neither table keeps partial rows, and the exception is rethrown.
 */
using System.Data;
using System.Data.Common;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.Migrations.DataMigrations;

internal static class _20221129171553_AddUsersAndRoles
{
    /// <summary>
    /// Role ids are fixed UserManager constants rather than generated values, so the Users insert
    /// below can reference AdministratorRoleId. Administrator receives every flag through
    /// ActionTypeExt.All, while the other two roles store the numeric flag values exactly as
    /// written.
    /// </summary>
    private static readonly IEnumerable<UserRole> _builtInUserRoles = new List<UserRole>()
    {
        new UserRole("Administrator", (int)ActionTypeExt.All)
        {
            Id = UserManager.AdministratorRoleId
        },

        new UserRole("Captioner", 488)
        { 
            Id = UserManager.CaptionerRoleId
        },

        new UserRole("Reviewer", 128)
        {
            Id = UserManager.ReviewerRoleId
        }
    };

    /// <summary>
    /// The connection belongs to the caller; it may already be open, and it is left open
    /// afterwards.
    /// </summary>
    public static void Migrate(ILogger logger, DbConnection dbConnection)
    {
        logger.LogInformation("Adding built-in user roles and users");

        // An already open connection makes Open throw InvalidOperationException, which is
        // swallowed. Any other failure propagates before a transaction exists.
        try
        {
            dbConnection.Open();
        }
        catch (InvalidOperationException)
        {
            // Already open
        }

        // Disposing the transaction at the end of the method comes after either Commit or Rollback
        // has run.
        using var transaction = dbConnection.BeginTransaction();

        try
        {
            // Add user roles
            IEnumerable<UserRole> userRoles = _builtInUserRoles;

            // The three parameters are created once; the loop only swaps their values and executes
            // again, once per built-in role.
            using (var cmd = dbConnection.CreateCommand())
            {
                cmd.CommandText = "INSERT INTO \"UserRoles\" (\"Id\", \"Name\", \"PermissionFlags\") VALUES (@Id, @Name, @PermissionFlags);";

                DbParameter idParam = cmd.CreateParameter();
                idParam.DbType = DbType.Guid;
                idParam.ParameterName = "@Id";

                cmd.Parameters.Add(idParam);

                DbParameter nameParam = cmd.CreateParameter();
                nameParam.DbType = DbType.String;
                nameParam.ParameterName = "@Name";

                cmd.Parameters.Add(nameParam);

                DbParameter permissionFlagsParam = cmd.CreateParameter();
                permissionFlagsParam.DbType = DbType.Int32;
                permissionFlagsParam.ParameterName = "@PermissionFlags";

                cmd.Parameters.Add(permissionFlagsParam);

                foreach (var userRole in userRoles)
                {
                    cmd.Parameters["@Id"].Value = userRole.Id;
                    cmd.Parameters["@Name"].Value = userRole.Name;
                    cmd.Parameters["@PermissionFlags"].Value = userRole.PermissionFlags;

                    cmd.ExecuteNonQuery();

                    logger.LogInformation("Added built-in user role: '{UserRoleName}'", userRole.Name);
                }
            }

            // Add users
            var (salt, passwordHash, iterationCount) = Hasher.HashPassword("admin");

            // The salt, hash and iteration count come from one HashPassword call, so the three
            // stored values belong together.
            using (var cmd = dbConnection.CreateCommand())
            {
                cmd.CommandText = "INSERT INTO \"Users\" (\"Id\", \"Name\", \"PasswordHash\", \"Salt\", \"IterationCount\", \"UserRoleId\") VALUES (@Id, @Name, @PasswordHash, @Salt, @IterationCount, @UserRoleId);";

                DbParameter idParam = cmd.CreateParameter();
                idParam.DbType = DbType.Guid;
                idParam.ParameterName = "@Id";

                cmd.Parameters.Add(idParam);

                DbParameter nameParam = cmd.CreateParameter();
                nameParam.DbType = DbType.String;
                nameParam.ParameterName = "@Name";

                cmd.Parameters.Add(nameParam);

                DbParameter passwordHashParam = cmd.CreateParameter();
                passwordHashParam.DbType = DbType.String;
                passwordHashParam.ParameterName = "@PasswordHash";

                cmd.Parameters.Add(passwordHashParam);

                DbParameter saltParam = cmd.CreateParameter();
                saltParam.DbType = DbType.String;
                saltParam.ParameterName = "@Salt";

                cmd.Parameters.Add(saltParam);

                DbParameter iterationCountParam = cmd.CreateParameter();
                iterationCountParam.DbType = DbType.Int32;
                iterationCountParam.ParameterName = "@IterationCount";

                cmd.Parameters.Add(iterationCountParam);

                DbParameter userRoleIdParam = cmd.CreateParameter();
                userRoleIdParam.DbType = DbType.Guid;
                userRoleIdParam.ParameterName = "@UserRoleId";

                cmd.Parameters.Add(userRoleIdParam);

                // Administrator
                cmd.Parameters["@Id"].Value = UserManager.AdministratorId;
                // Only one user is inserted, linked to the Administrator role; the Captioner and
                // Reviewer roles get no users here.
                cmd.Parameters["@Name"].Value = "Administrator";
                cmd.Parameters["@PasswordHash"].Value = passwordHash;
                cmd.Parameters["@Salt"].Value = salt;
                cmd.Parameters["@IterationCount"].Value = iterationCount;
                cmd.Parameters["@UserRoleId"].Value = UserManager.AdministratorRoleId;

                cmd.ExecuteNonQuery();

                logger.LogInformation("Added built-in administrator user");
            }

            // Commit comes only after both tables succeed, so roles without the administrator user
            // are never persisted.
            transaction.Commit();
        }
        catch (Exception ex)
        {
            // Errors are logged, rolled back and rethrown, so the caller can tell from this
            // method that seeding failed.
            logger.LogError(
                ex,
                "An exception occurred while adding user roles and administrator user, " +
                "rolling transaction back");

            // Rollback undoes the role inserts as well as the user insert, and throw keeps the
            // original stack trace.
            transaction.Rollback();
            throw;
        }
    }
}
