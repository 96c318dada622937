using System.Collections.Generic;
using System.Threading.Tasks;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.Backups;

/// <summary>
///     Exports and imports projects to/from the standardized OTIO v1.1 metadata format.
/// </summary>
public interface IBackupProjects
{
    /// <summary>
    ///     Exports projects to a temporary OTIO metadata file.
    /// </summary>
    /// <param name="projectsToBackup">The additional projects to export.</param>
    /// <param name="purgeAfterBackup">If true, deletes exported projects from the database after successful export.</param>
    /// <returns>Path to the temporary metadata file.</returns>
    Task<string> ExportProjectsToTempFile(HashSet<System.Guid> projectsToBackup, bool purgeAfterBackup = false);

    /// <summary>
    ///     Reads an uploaded OTIO metadata file and returns the project info for the client to display.
    /// </summary>
    /// <param name="file">Path to the uploaded OTIO metadata file.</param>
    /// <returns>Project info from the file.</returns>
    Task<IEnumerable<ProjectInfoDto>> SetBackupFileAndGetAllProjects(string file);

    /// <summary>
    ///     Restores projects from the uploaded OTIO metadata file.
    /// </summary>
    /// <param name="overrideProjects">If true, replaces existing projects of the same ID.</param>
    /// <param name="projectsToRestore">The projects to import.</param>
    /// <returns>Success/failure result.</returns>
    Task<Result> RestoreProjects(bool overrideProjects, HashSet<System.Guid> projectsToRestore);
}
