/*
 * Serves the project-backup endpoints: creating and downloading a backup, uploading a backup
 * database, and restoring projects from it. Each action first checks that the caller may manage
 * project backups. Create and restore return a bare 403 when that check fails, while upload
 * returns a NotAuthorized result. Upload saves the file under a temporary path and hands that path
 * to the backup service. Restore then sends only a clear-database flag and project ids to that
 * same service, with no file of its own.
 */
using Microsoft.AspNetCore.Mvc;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Backups;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.Controllers;

[Route("/api/backup")]
public class BackupController : Controller
{
	private readonly IBackupProjects _backupProjects;
	private readonly IUserAuthenticator _userAuthenticator;

	public BackupController(IBackupProjects backupProjects, IUserAuthenticator userAuthenticator)
	{
		_backupProjects = backupProjects;
		_userAuthenticator = userAuthenticator;
	}

	[HttpPost("create")]
	public async Task<IActionResult> CreateBackup([FromBody] CreateBackupRequest createBackupRequest)
	{
		// The check runs before the request body is used, so callers without the permission get
		// 403 and no export is started.
		if (!_userAuthenticator.CanPerformAction(ActionType.ManageProjectsBackup))
		{
			return new StatusCodeResult(StatusCodes.Status403Forbidden);
		}

		try
		{
			// The set of project ids and the purge flag are passed straight to the service, which
			// writes the backup to a temporary file and returns its path.
			var backupFile = await _backupProjects.ExportProjectsToTempFile(createBackupRequest.ProjectsToBackup
			                                                                  , createBackupRequest
				                                                                  .PurgeAfterBackup);
			// The download name is the requested name with ".db" appended, so "nightly" becomes
			// "nightly.db". The opened stream is handed to the file result, which disposes it
			// after sending.
			return this.File(System.IO.File.OpenRead(backupFile)
			                , "application/octet-stream"
			                , $"{createBackupRequest.BackupFileName}.db");
		}
		catch (InvalidOperationException ex)
		{
			// Only InvalidOperationException becomes a 400 carrying its message; any other
			// exception propagates.
			return this.BadRequest(ex.Message);
		}
	}

	/// <summary>
	///     Uploads a database of project backups so it can be restored from the UI.
	/// </summary>
	[HttpPost("upload")]
	[RequestSizeLimit(4_294_967_296)] // 4 GB
	public async Task<Result> Upload([FromForm(Name = "file")] IFormFile formFile)
	{
		if (!_userAuthenticator.CanPerformAction(ActionType.ManageProjectsBackup))
		{
			return new NotAuthorized();
		}

		// This is null when the form has no part named "file".
		if (formFile == null)
		{
			return new Failure("Specified file is empty");
		}

		// Path.GetTempFileName creates a tmp file with .tmp extension
		var filePath = Path.ChangeExtension(Path.GetTempFileName(), ".db");
		var stream = System.IO.File.Create(filePath);
		await using (stream)
		{
			await formFile.CopyToAsync(stream);
			stream.Close(); // Close before opening in the database

			// The file stream is closed by now, so the service can open the saved path itself; it
			// returns the projects it finds there.
			var projects = await _backupProjects.SetBackupFileAndGetAllProjects(filePath);
			return new SuccessWithPayload<IEnumerable<ProjectInfoDto>>(projects);
		}
	}

	[HttpPost("restore-projects")]
	public async Task<IActionResult> RestoreProjects(
		[FromBody] RestoreProjectsRequest restoreProjectsRequest)
	{
		if (!_userAuthenticator.CanPerformAction(ActionType.ManageProjectsBackup))
		{
			return new StatusCodeResult(StatusCodes.Status403Forbidden);
		}

		Console.WriteLine(restoreProjectsRequest);
		// The arms are tested top to bottom: Failure gives 400 with its reason, Success gives 200,
		// and any other result type throws.
		return await _backupProjects.RestoreProjects(restoreProjectsRequest.ClearDatabase
		                                           , restoreProjectsRequest.ProjectsToRestore) switch
		       {
			       Failure failure  => this.BadRequest(failure.Reason),
			       Success  success => this.Ok(),
			       var result       => throw new ArgumentOutOfRangeException(nameof(result))
		       };
	}

	/// <summary>
	/// When PurgeAfterBackup is left out, it defaults to false.
	/// </summary>
	public record CreateBackupRequest(string BackupFileName
	                                , HashSet<Guid> ProjectsToBackup
	                                , bool PurgeAfterBackup = false);

	/// <summary>
	/// Because the ids are held in a HashSet, duplicate ids in the request collapse into one.
	/// </summary>
	public record RestoreProjectsRequest(bool ClearDatabase, HashSet<Guid> ProjectsToRestore);
}
