/*
 * Serves the HTTP API under api/projects: it lists, creates, updates and deletes caption projects
 * and their programs, imports subtitle files, and starts long-running speech, translation,
 * extraction and export jobs. Most write endpoints first check a permission through
 * _userAuthenticator. They then either change the database through _dbContext and push the change
 * to SignalR groups through _hubContext, or hand the work to a mediator command or to
 * _longRunningOperationsGateway and return its Result. Three group names recur: "projects" for
 * changes to the project list, "file-updates-{projectId}" for a project's settings and programs,
 * and "program-updates-{projectId}-{programId}" for batches of caption validation errors. The
 * demoMode flag is fixed per controller instance from the license check and passed into many of
 * the job and project-creation calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Mediator;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Obratia.Glimpse.Core;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Converters;
using Obratia.Stanza.Converters.Workflow;
using Obratia.Stanza.Domain.Commands;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.PlainTextImport;
using Obratia.Stanza.Profanity;
using Obratia.Stanza.SignalR;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.SignalR.Dto.ProjectEvents;
using Obratia.Stanza.Licensing;
using Obratia.Stanza.Settings;
using Obratia.Stanza.TimedTextSpeech;
using Obratia.Stanza.Ttml;
using Obratia.Stanza.TtmlWrapperProvisioning;
using Obratia.Stanza.UndoRedo;
using Obratia.Stanza.Validation;

namespace Obratia.Stanza.Controllers
{
    [Route("api/projects")]
    public class ProjectController : Controller
    {
        /// <summary>
        /// Speech models offered for local transcription. LocalSpeechToText binds one from the
        /// query string and passes its member name, such as "LargeV3", to the gateway as text, so
        /// renaming a member changes the value sent.
        /// </summary>
        public enum SpeechModel
        {
            Base,
            Tiny,
            Small,
            Medium,
            LargeV2,
            LargeV3,
        }

        private readonly StanzaDbContext _dbContext;
        private readonly IHubContext<ProjectHub, IUpdatesClient> _hubContext;
        private readonly TtmlImporter _ttmlImporter;
        /// <summary>
        /// Creates long-running jobs and reports which host processed each one. The controller only
        /// starts jobs here and later fetches their result files through this gateway.
        /// </summary>
        private readonly ILongRunningOperationsGateway _longRunningOperationsGateway;
        private readonly IPhysicalPathResolver _physicalPathResolver;
        private readonly IUndoRedoProvider _undoRedoProvider;
        private readonly ITtmlWrapperProvider _ttmlWrapperProvider;
        private readonly ITimedTextSpeechOperations _timedTextSpeechOperations;
        private readonly IUserAuthenticator _userAuthenticator;
        private readonly DibProperties _dibProperties;
        private readonly IMediator _mediator;
        /// <summary>
        /// True when the license provider reports no valid license. It is read once in the
        /// constructor, and the value is forwarded so that project creation, conversion and most
        /// jobs can behave in demo mode.
        /// </summary>
        private readonly bool demoMode;

        /// <summary>
        /// The license provider is used only to derive demoMode and is not kept. All other
        /// dependencies are stored for the endpoints below.
        /// </summary>
        public ProjectController(
            StanzaDbContext dbContext,
            IHubContext<ProjectHub, IUpdatesClient> hubContext,
            TtmlImporter ttmlImporter,
            ILongRunningOperationsGateway longRunningOperationsGateway,
            ILicenseProvider licenseProvider,
            IPhysicalPathResolver physicalPathResolver,
            IUndoRedoProvider undoRedoProvider,
            ITtmlWrapperProvider ttmlWrapperProvider,
            ITimedTextSpeechOperations timedTextSpeechOperations,
            IUserAuthenticator userAuthenticator,
            DibProperties dibProperties,
            IMediator mediator)
        {
            _dbContext = dbContext;
            _hubContext = hubContext;
            _ttmlImporter = ttmlImporter;
            _longRunningOperationsGateway = longRunningOperationsGateway;

            demoMode = !licenseProvider.HasValidLicense;
            _physicalPathResolver = physicalPathResolver;
            _undoRedoProvider = undoRedoProvider;
            _ttmlWrapperProvider = ttmlWrapperProvider;
            _timedTextSpeechOperations = timedTextSpeechOperations;
            _userAuthenticator = userAuthenticator;
            _dibProperties = dibProperties;
            _mediator = mediator;
        } 

        [HttpGet("")]
        public async Task<IEnumerable<ProjectInfoDto>> GetAllProjects()
        {
            // Read-only listing. AsNoTracking skips change tracking because nothing is saved, and
            // AsSplitQuery loads related Programs in a separate SQL query instead of one joined
            // query that repeats project columns for each program.
            var projects = await _dbContext.Projects.AsNoTracking()
                .Include(p => p.Programs)
                .AsSplitQuery()
                .Select(ProjectInfoDto.FromProjectExpr).ToListAsync();

            return projects;
        }

        /// <summary>
        /// Builds the filters from the query string and reuses ProjectHub.GetFilteredProjectsQuery,
        /// so changing that method also changes this endpoint. A date range is built only when both
        /// of its ends are given. For example, createdStartDate without createdEndDate leaves
        /// CreatedDateRange null, and no created-date filter is requested.
        /// </summary>
        [HttpGet("projects-filtered")]
        public async Task<IEnumerable<ProjectInfoDto>> GetFilteredProjects(
            [FromQuery] string name,
            [FromQuery] bool onlyUpcomingDeadline,
            [FromQuery] bool onlyWithDeadline,
            [FromQuery] bool lastTenMinutes,
            [FromQuery] DateTime? createdStartDate,
            [FromQuery] DateTime? createdEndDate,
            [FromQuery] DateTime? updatedStartDate,
            [FromQuery] DateTime? updatedEndDate,
            [FromQuery] DateTime? deadlineStartDate,
            [FromQuery] DateTime? deadlineEndDate,
            [FromQuery] string[] statusesFilter)
        {
            // Build the ProjectFiltersDto object from query parameters
            var filters = new ProjectFiltersDto
            {
                Name = name,
                OnlyUpcomingDeadline = onlyUpcomingDeadline,
                OnlyWithDeadline = onlyWithDeadline,
                LastTenMinutes = lastTenMinutes,
                CreatedDateRange = createdStartDate != null && createdEndDate != null
                    ? new DateRangeDto { StartDate = createdStartDate.Value, EndDate = createdEndDate.Value }
                    : null,
                UpdatedDateRange = updatedStartDate != null && updatedEndDate != null
                    ? new DateRangeDto { StartDate = updatedStartDate.Value, EndDate = updatedEndDate.Value }
                    : null,
                DeadlineDateRange = deadlineStartDate != null && deadlineEndDate != null
                    ? new DateRangeDto { StartDate = deadlineStartDate.Value, EndDate = deadlineEndDate.Value }
                    : null,
                StatusesFilter = statusesFilter
            };

            // Use the static method to get the filtered projects query
            var projectsQuery = ProjectHub.GetFilteredProjectsQuery(_dbContext.Projects, filters);

            // Execute the query and return the result as ProjectInfoDto
            var projects = await projectsQuery.AsNoTracking()
                .Include(p => p.Programs)
                .AsSplitQuery()
                .Select(ProjectInfoDto.FromProjectExpr).ToListAsync();

            return projects;
        }


        [HttpGet("{projectId}")]
        public ProjectInfoDto GetProject(Guid projectId)
        {
            // Runs synchronously. FirstOrDefault is applied after the projection, so an unknown
            // projectId yields null, which ASP.NET Core by default sends as 204 No Content rather
            // than 404.
            var project = _dbContext.Projects.AsNoTracking()
                .Include(p => p.Programs)
                .AsSplitQuery()
                .Select(ProjectInfoDto.FromProjectExpr).FirstOrDefault(p => p.Id == projectId);

            return project;
        }

        [HttpDelete("{projectId}")]
        public async Task<ActionResult<ProjectFullDto>> RemoveProject(Guid projectId)
        {
            // Deletion happens in the mediator handler. The command carries the caller's
            // connection id and remote address text; the address is null when the connection has
            // no remote IP.
            var command = new RemoveProject
            {
                ProjectId = projectId,
                ConnectionId = HttpContext.Connection.Id,
                IpRemoteAddress = HttpContext?.Connection?.RemoteIpAddress?.ToString(),
            };
            var projectResult = await _mediator.Send(command);
            // Maps the Result to HTTP: InvalidCommand and Failure both give 400 with the result
            // object as body, NotAuthorized gives 403, and success gives 200 with the whole
            // SuccessWithPayload wrapper. Any other Result subtype throws and surfaces as a server
            // error, so a new result kind in the handler needs a case here.
            switch (projectResult)
            {
                case InvalidCommand i:
                    return BadRequest(i);
                case Failure f:
                    return BadRequest(f);
                case NotAuthorized n:
                    return StatusCode(403, n);
                case SuccessWithPayload<ProjectFullDto> s:
                    return Ok(s);

                default:
                    throw new ArgumentOutOfRangeException(nameof(projectResult));
            }
        }
        
        /// <summary>
        /// Hidden from API description by IgnoreApi. It needs the DeleteProjects permission,
        /// deletes every project with one SaveChanges, and only then notifies the "projects" group
        /// once per removed project. Clients therefore hear only of removals that were committed,
        /// and with no projects nothing is sent.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [HttpPost("clear")]
        public async Task<IActionResult> Clear()
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.DeleteProjects))
            {
                return StatusCode(403);
            }
            var projects = await _dbContext.Projects.ToListAsync();
            _dbContext.Projects.RemoveRange(projects);
            await _dbContext.SaveChangesRetryAsync();

            foreach (var project in projects)
            {
                // The DTO is built from the entity still held in memory, because the row no longer
                // exists once the save above has run.
                var projectDto = ProjectFullDto.FromProject(project);
                await _hubContext.Clients.Group("projects")
                    .NotifyProjectRemoved(projectDto);
            }
            
            return new OkResult();
        }

        /// <summary>
        /// Returns the program's stored TTML text as a UTF-8 download with the application/ttml+xml
        /// content type. A missing project or program gives 204 rather than 404. The download name
        /// joins the project and program names with an underscore and sets the extension; for
        /// example, project "Pilot" and program "Main" give "Pilot_Main.ttml".
        /// </summary>
        [HttpGet("{projectId}/{programId}/ttml")]
        public async Task<IActionResult> Ttml(Guid projectId, Guid programId)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
            {
                return StatusCode(403);
            }
            
            var project = await _dbContext.Projects.FindAsync(projectId);
            var program = await _dbContext.Programs.Include(p => p.Document.Paragraphs).FirstOrDefaultAsync(p => p.Id == programId);

            if (project == null || program == null)
            {
                return new NoContentResult();
            }
                
            var fileContent = Encoding.UTF8.GetBytes(program.Ttml);
            var fileName = Path.ChangeExtension(project.Name + "_" + program.Name, "ttml");
            return File(fileContent, "application/ttml+xml", fileName);
        }

        /// <summary>
        /// Builds a speaker-profile JSON document from the voices in the project's media. The
        /// checks run from cheap to costly: permission, request body, base profile format, database
        /// lookup and media presence. Each failing check returns before any media file is fetched.
        /// </summary>
        [HttpPost("{projectId}/{programId}/speakers/export")]
        public async Task<IActionResult> ExportSpeakerProfiles(Guid projectId, Guid programId, [FromBody] SpeakerExportRequest request,
            [FromServices] SpeechToTextSettings sttSettings, [FromServices] ILogger<SpeakerProfileExporter> logger)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.RunSttAtsOperations))
            {
                return StatusCode(403);
            }

            // Rejects a missing body or an empty speaker list before the database is touched.
            // BaseProfiles is optional, but when it is sent its Format must be exactly
            // "speaker-profiles".
            if (request?.Speakers == null || request.Speakers.Count == 0)
            {
                return BadRequest("Choose at least one speaker to export.");
            }

            if (request.BaseProfiles != null && request.BaseProfiles.Format != "speaker-profiles")
            {
                return BadRequest("That is not a speaker profiles file.");
            }

            var project = await _dbContext.Projects.FindAsync(projectId);
            var program = await _dbContext.Programs.Include(p => p.Document.Paragraphs).FirstOrDefaultAsync(p => p.Id == programId);

            if (project == null || program == null)
            {
                return NotFound();
            }

            // Voices are taken from the project's media, so a project without a VideoFile cannot
            // be exported and gets 400.
            if (String.IsNullOrEmpty(project.VideoFile))
            {
                return BadRequest("This project has no media to take the speakers' voices from.");
            }

            // These are declared outside the try block so that finally can delete a temporary
            // media copy. GetMediaPath returns the path to use together with a flag telling
            // whether that path is a temporary file.
            var videoPath = "";
            var isTempFile = false;

            try
            {
                (videoPath, isTempFile) = await ExternalStorageProvider.GetMediaPath(_physicalPathResolver.ResolvePath(project.VideoFile));

                var exporter = new SpeakerProfileExporter(logger, _dibProperties);
                // sttSettings may be null, and UseGpu then defaults to true. RequestAborted lets a
                // disconnected client cancel the export, which the first catch turns into status
                // 499.
                var result = await exporter.Export(ProjectFullDto.FromProject(project), program.Id, program.Name, new TtmlWrapper(program.Ttml),
                    videoPath, request, sttSettings?.UseGpu ?? true, HttpContext.RequestAborted);
                return Content(result, "application/json");
            }
            catch (OperationCanceledException)
            {
                return new StatusCodeResult(499);
            }
            catch (ArgumentException e)
            {
                // Exporter argument errors are returned as 400 with their message. The catch
                // blocks are matched in order, so cancellation and ArgumentException never reach
                // the general handler below.
                return BadRequest(e.Message);
            }
            catch (Exception e)
            {
                // Any other failure is logged with the program id and returned as 500 with the
                // exception message as body.
                logger.LogError(e, "speaker export failed for program {programId}", programId);
                return StatusCode(500, e.Message);
            }
            finally
            {
                // Only a temporary copy is deleted; the media file the project references is left
                // in place. The Exists check also covers a GetMediaPath failure, when videoPath is
                // still empty.
                if (isTempFile && System.IO.File.Exists(videoPath))
                {
                    System.IO.File.Delete(videoPath);
                }
            }
        }

        /// <summary>
        /// Resolves the client path to a physical path, fetches a local copy if one is needed, and
        /// returns the container format text from _dibProperties.GetFormat. There is no catch, so
        /// errors reach the framework, while finally still removes a temporary copy.
        /// </summary>
        [HttpPost("container-format")]
        public async Task<string> GetContainerFormat(string path)
        {
            var filePath = "";
            var isTempFile = false;

            try
            {
                (filePath, isTempFile) = await ExternalStorageProvider.GetMediaPath(_physicalPathResolver.ResolvePath(path));

                var format = await _dibProperties.GetFormat(filePath);

                return format;
            }
            finally
            {
                if (isTempFile && System.IO.File.Exists(filePath))
                {
                    System.IO.File.Delete(filePath);
                }
            }
        }

        /// <summary>
        /// The request size limit is 1073741824 bytes, which is 1 GiB. The whole upload is copied
        /// into memory and handed over as one byte array, so memory use grows with the file size,
        /// and the format comes back as a number.
        /// </summary>
        [HttpPost("subtitle-format")]
        [RequestSizeLimit(1073741824)]
        public async Task<uint> GetFormat([FromForm(Name = "file")] IFormFile formFile)
        {
            using var memoryStream = new MemoryStream();
            await formFile.CopyToAsync(memoryStream);

            var format = await _dibProperties.GetSubtitleFormat(memoryStream.ToArray());

            return format;
        }

        /// <summary>
        /// Imports an uploaded file into an existing program, with the same 1 GiB upload limit. The
        /// caption formats are converted to TTML by FormatConverter and merged by TtmlImporter.
        /// PLAINTEXT is parsed straight into the program's document. Any other ImportType reaches
        /// the default case, which returns null.
        /// </summary>
        [HttpPost("{projectId}/{programId}/import-from-local")]
        [RequestSizeLimit(1073741824)]
        public async Task<ActionResult<ProjectInfoDto>> ImportFromLocalStorage(Guid projectId, Guid programId, [FromForm(Name = "type")] ImportType importType, [FromForm(Name = "file")] IFormFile formFile, [FromForm(Name = "config")] PlainTextImportConfig config, [FromForm(Name = "options")] string options, [FromForm(Name = "language")] string language)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
            {
                return StatusCode(403);
            }

            using var memoryStream = new MemoryStream();

            try
            {
                await formFile.CopyToAsync(memoryStream);

                bool? dropFrame = null;
                switch (importType)
                {
                    // The four converter-based types share one path. Any exception during
                    // conversion or import becomes 400 with the exception message, so these errors
                    // never reach the outer finally as exceptions.
                    case ImportType.CAPTIONS:
                    case ImportType.PAC:
                    case ImportType.SCC:
                    case ImportType.MCC:
                        try
                        {
                            var content = memoryStream.ToArray();
                            // For SCC only, options is read as loose JSON. When options has no
                            // framerate, or when no options were sent, drop-frame mode is detected
                            // from the file bytes. For example, options {"framerate":29.97} skips
                            // detection and leaves dropFrame null, while missing options run
                            // DetectSccDropFrame.
                            if (importType == ImportType.SCC)
                            {
                                dynamic configuration = JsonConvert.DeserializeObject(options ?? String.Empty);
                                if (configuration?.framerate == null)
                                {
                                    dropFrame = FormatConverter.DetectSccDropFrame(content);
                                }
                            }
                            // The raw options text, the language and demoMode all go to the
                            // converter. The resulting TTML is then imported into the target
                            // program by id.
                            var ttml = await FormatConverter.Convert(_dibProperties, content, options, language, demoMode);
                            var p = await _ttmlImporter.Import(projectId, programId, ttml);
                            // dropFrame is returned next to the project so the client learns the
                            // detected value. It stays null for CAPTIONS, PAC and MCC, and for SCC
                            // when a framerate was given.
                            return Json(new { project = ProjectInfoDto.FromProject(p), dropFrame });
                        }
                        catch (Exception e)
                        {
                            return BadRequest(e.Message);
                        }
                    case ImportType.PLAINTEXT:
                        // PLAINTEXT works on tracked project and program entities, so the changes
                        // PlainTextImporter makes are written by the save below. A missing project
                        // or program gives 404.
                        var project = await _dbContext.Projects.FindAsync(projectId);
                        if (project == null)
                        {
                            return NotFound();
                        }

                        var program = await _dbContext.Programs.Include(p => p.Document.Paragraphs).FirstOrDefaultAsync(p => p.Id == programId);
                        if (program == null)
                        {
                            return NotFound();
                        }

                        // The importer reads from a fresh stream of the upload rather than from
                        // memoryStream. It also receives the undo/redo and TTML wrapper providers.
                        PlainTextImporter.Import(project, program, formFile.OpenReadStream(), config, _undoRedoProvider, _ttmlWrapperProvider);
                        await _dbContext.SaveChangesRetryAsync();

                        // Clients of the project are told about the changed program before
                        // validation runs, and validation results follow in separate messages.
                        await _hubContext.Clients.Group($"file-updates-{program.ProjectId}").NotifyProgramUpdated(ProgramDto.FromProgram(program));

                        /* simulate added captions event validation */
                        var ttmlWrapper = new TtmlWrapper(program.Document);
                        // Every caption is validated against the project's configuration, and the
                        // errors go to the program's group in batches of at most 500. For example,
                        // 1,234 errors are sent as 500, 500 and 234, and no errors send nothing.
                        var errors = TtmlValidation.ValidateAll(ttmlWrapper, project.Configuration, false);
                        foreach (var c in errors.Chunk(500))
                        {
                            await _hubContext.Clients.Group($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionBatchValidated(c);
                        }

                        return Json(ProjectInfoDto.FromProject(project));

                    default:
                        return null;
                }
            }
            finally
            {
                if (memoryStream != null)
                {
                    await memoryStream.DisposeAsync();
                }
            }
        }

            /// <summary>
            /// Creates a project from an uploaded file with no conversion: the text, read as UTF-8,
            /// becomes the Ttml of a single program with the default program name. The project is
            /// named after the file and starts in the status with the lowest StepNumber. That
            /// status is null when no statuses exist, and the 1 GiB limit applies here too.
            /// </summary>
            [HttpPost]
        [RequestSizeLimit(1073741824)]
        public async Task<ProjectFullDto> PostFile(IFormFile formFile)
        {
            using var stream = formFile.OpenReadStream();
            using var reader = new StreamReader(stream, Encoding.UTF8);
            var ttmlContent = await reader.ReadToEndAsync();
            
            var wfs = await _dbContext.ProjectStatuses.OrderBy(ps => ps.StepNumber).FirstOrDefaultAsync();
            var project = new Persistence.Project(formFile.FileName, wfs );
            project.Programs.Add(new Persistence.Program { Name = Defaults.ProgramName(), Ttml = ttmlContent });
            await _dbContext.Projects.AddAsync(project);
            await _dbContext.SaveChangesRetryAsync();
            return ProjectFullDto.FromProject(project);
        }

        /// <summary>
        /// Streams the output file of a long-running operation after checking the
        /// DownloadExportResults permission. When the host that processed the operation has a
        /// loopback address, the file comes straight from the gateway, or 404 when it has none.
        /// Otherwise the request is forwarded to that host's result endpoint.
        /// </summary>
        [HttpGet("{operationId}/result")]
        public async Task<IActionResult> GetFileResultFromOperation(Guid operationId, CancellationToken cancellationToken)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.DownloadExportResults))
            {
                return StatusCode(403);
            }

            var operationHost = _longRunningOperationsGateway.GetOperationProcessingHost(operationId);
            var hostUri = new Uri(operationHost);
            if (hostUri.IsLoopback)
            {
                var fileStreamResult = _longRunningOperationsGateway.GetResultStreamForOperation(operationId);
                if (fileStreamResult != null)
                {
                    return File(fileStreamResult.FileStream, fileStreamResult.ContentType, fileStreamResult.FileDownloadName);
                }
                return NotFound();
            }

            var uri = $"{operationHost.TrimEnd('/')}/api/LongRunningOperations/result/{operationId}";

            try
            {
                using var request = new HttpRequestMessage(HttpMethod.Get, uri);
                // ResponseHeadersRead returns as soon as the headers arrive, so the body is not
                // buffered in memory. Registering the response for disposal keeps its content
                // stream open while File streams it to the client, and closes it when the outgoing
                // response ends.
                var response = await HttpAnyCertificate.Client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
                HttpContext.Response.RegisterForDispose(response);

                if (!response.IsSuccessStatusCode)
                {
                    // A failing status code from the remote host is passed through to the caller
                    // unchanged.
                    return StatusCode((int)response.StatusCode);
                }

                var contentType = response.Content.Headers.ContentType.ToString();
                // The encoded filename* value is preferred, and the plain filename is used only
                // when it is absent.
                var downloadName = response.Content.Headers.ContentDisposition.FileNameStar ?? response.Content.Headers.ContentDisposition.FileName;
                var content = await response.Content.ReadAsStreamAsync(cancellationToken);

                return File(content, contentType, downloadName);
            }
            catch (Exception)
            {
                // Any exception while contacting the remote host, including cancellation through
                // cancellationToken, is reported as 404.
                return NotFound();
            }
        }

        /// <summary>
        /// Builds the AddProject command from the request, with IsDemoMode taken from the server's
        /// license state rather than from the client. On success the new project is announced to
        /// the "projects" group and returned as JSON. Failures map to HTTP as in RemoveProject.
        /// </summary>
        [HttpPost("add-project")]
        public async Task<ActionResult<ProjectFullDto>> AddProject([FromBody] AddProjectRequest addProjectRequest)
        {
            var command = new AddProject
            {
                Configuration = addProjectRequest.Configuration,
                DueDateTime = addProjectRequest.DueDateTime,
                IsDemoMode = demoMode,
                Language = addProjectRequest.Language,
                ProjectName = addProjectRequest.ProjectName,
                SubtitleFile = addProjectRequest.SubtitleFile,
                VideoFile = addProjectRequest.VideoFile,
                VideoFileOpen = addProjectRequest.VideoFileOpen,
                SelectedTimecodeTrack = addProjectRequest.SelectedTimecodeTrack,
                UserDefinedTimecode = addProjectRequest.UserDefinedTimecode,
            };
            var projectResult = await _mediator.Send(command);
            switch (projectResult)
            {
                case InvalidCommand i:
                    return BadRequest(i);
                case Failure f:
                    return BadRequest(f);
                case NotAuthorized n:
                    return StatusCode(403, n);
                case SuccessWithPayload<Persistence.Project> s:
                    await _hubContext.Clients.Group("projects").NotifyProjectAdded(ProjectFullDto.FromProject(s.Entity));
                    return Json(ProjectFullDto.FromProject(s.Entity));

                default:
                    throw new ArgumentOutOfRangeException(nameof(projectResult));
            }
        }

        /// <summary>
        /// Applies a partial update. Each field uses ??, so a null in the request keeps the stored
        /// value, and no field can be cleared this way. For example, a Configuration with only
        /// MaxLineCount 3 changes MaxLineCount alone. When Configuration itself is null, every
        /// configuration setting stays as it was.
        /// </summary>
        [HttpPost("{projectId}/update-project")]
        [ProducesResponseType(typeof(SuccessWithPayload<ProjectFullDto>), 200)]
        public async Task<Result> UpdateProject(Guid projectId, [FromBody] ProjectUpdateDto update)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.ModifyProjectSettings))
            {
                return new NotAuthorized();
            }
            
            // FirstAsync throws when no project has this id, so an unknown id ends as a server
            // error rather than 404. Status and Assignee are included so the comparisons below see
            // the current values.
            var projectToUpdate = await _dbContext.Projects
                .Include(a => a.Status)
                .Include(a => a.Assignee)
                .AsSplitQuery()
                .FirstAsync(sf => sf.Id == projectId);
            projectToUpdate.Name = update.Name ?? projectToUpdate.Name;
            projectToUpdate.DueDateTime = update.DueDateTime ?? projectToUpdate.DueDateTime;
            projectToUpdate.Configuration.Mode = update.Configuration?.Mode ?? projectToUpdate.Configuration.Mode;
            projectToUpdate.Configuration.MaxLineCount = update.Configuration?.MaxLineCount ?? projectToUpdate.Configuration.MaxLineCount;
            projectToUpdate.Configuration.MaxLineLength = update.Configuration?.MaxLineLength ?? projectToUpdate.Configuration.MaxLineLength;
            projectToUpdate.Configuration.MinDuration = update.Configuration?.MinDuration ?? projectToUpdate.Configuration.MinDuration;
            projectToUpdate.Configuration.MaxDuration = update.Configuration?.MaxDuration ?? projectToUpdate.Configuration.MaxDuration;
            projectToUpdate.Configuration.MaxCPS = update.Configuration?.MaxCPS ?? projectToUpdate.Configuration.MaxCPS;
            projectToUpdate.VideoFile = update.VideoFile ?? projectToUpdate.VideoFile;
            projectToUpdate.VideoFileOpen = update.VideoFileOpen ?? projectToUpdate.VideoFileOpen;
            projectToUpdate.SelectedTimecodeTrack = update.SelectedTimecodeTrack ?? projectToUpdate.SelectedTimecodeTrack;
            projectToUpdate.UserDefinedTimecode = update.UserDefinedTimecode ?? projectToUpdate.UserDefinedTimecode;
            projectToUpdate.AvidMobId = update.AvidMobId ?? projectToUpdate.AvidMobId;
            if (update.StatusId != null && update.StatusId != projectToUpdate.Status?.Id)
            {
                // A status change is delegated to the SetProjectStatus command, and only when a
                // new id is given that differs from the current one.
                await _mediator.Send(new SetProjectStatus() { ProjectId = projectId, NewStatusId = update.StatusId.Value});
            }
            // This comparison also runs when the request omits Assignee. If the project has an
            // assignee, a missing Assignee sends SetProjectAssignee with NewAssigneeId null. For
            // example, current assignee X and no Assignee in the body send null.
            if (update.Assignee?.Id != projectToUpdate.Assignee?.Id)
            {
                await _mediator.Send(new SetProjectAssignee() { ProjectId = projectId, NewAssigneeId = update.Assignee?.Id });
            }

            // Updated uses local server time. The save runs after both mediator commands, and the
            // full project DTO is then pushed to the project's file-updates group and returned.
            projectToUpdate.Updated = DateTime.Now;
            await _dbContext.SaveChangesRetryAsync();
            var result = ProjectFullDto.FromProject(projectToUpdate);
            await _hubContext.Clients.Group($"file-updates-{projectId}").NotifyProjectUpdated(result);
            return new SuccessWithPayload<ProjectFullDto>(result);
        }

        /// <summary>
        /// Creates a program in the given project after checking the ManagePrograms permission.
        /// Without Ttml the program starts from the built-in empty TTML template below, which
        /// defines the Top, Center and Bottom regions and a set of styles. With Ttml, the input is
        /// parsed by TtmlWrapper.Create and stored as its re-serialized text.
        /// </summary>
        [HttpPost("{projectId}/add-program")]
        [ProducesResponseType(typeof(SuccessWithPayload<ProgramDto>), 200)]
        public async Task<Result> AddProgram(Guid projectId, [FromBody] AddProgramRequest addProgram)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.ManagePrograms))
            {
                return new NotAuthorized();
            }
            var newProgram = new Persistence.Program(addProgram.Name, projectId);
            newProgram.Ttml = string.IsNullOrEmpty(addProgram.Ttml) ? """
            <?xml version="1.0" encoding="UTF-8"?>
            <tt xmlns="http://www.w3.org/ns/ttml"
                xmlns:tts="http://www.w3.org/ns/ttml#styling"
                xmlns:ttp="http://www.w3.org/ns/ttml#parameter"
                xmlns:ttm="http://www.w3.org/ns/ttml#metadata"
                xmlns:tele="http://www.obratia.net"
                xmlns:ebutts="urn:ebu:tt:style"
                xml:lang="en"
                ttp:timeBase="media">
                <head>
                    <styling>
                        <style xml:id="defaultStyle" tts:fontFamily="proportionalSansSerif" tts:fontSize="100%" tts:textAlign="center"/>

                        <style xml:id="bold" tts:fontWeight="bold"/>
                        <style xml:id="italic" tts:fontStyle="italic"/>
                        <style xml:id="underline" tts:textDecoration="underline"/>

                        <style xml:id="alignStart" tts:textAlign="start"/>
                        <style xml:id="alignLeft" tts:textAlign="left"/>
                        <style xml:id="alignCenter" tts:textAlign="center"/>
                        <style xml:id="alignEnd" tts:textAlign="end"/>
                        <style xml:id="alignRight" tts:textAlign="right"/>
                    </styling>
                    <layout>
                        <region xml:id="Top" tts:origin="10% 10%" tts:extent="80% 80%"
                            tts:displayAlign="before"/>
                        <region xml:id="Center" tts:origin="10% 10%" tts:extent="80% 80%"
                            tts:displayAlign="center"/>
                        <region xml:id="Bottom" tts:origin="10% 10%" tts:extent="80% 80%"
                            tts:displayAlign="after"/>
                    </layout>
                </head>
                <body style="defaultStyle">
                    <div>
                    </div>
                </body>
            </tt>

            """ : TtmlWrapper.Create(addProgram.Ttml).ToString();

            // Set language if specified
            if (!string.IsNullOrEmpty(addProgram.Language))
            {
                // The language is applied after the template or the supplied text has been chosen.
                // The TTML is parsed again, Language is set, and the text is written back, so this
                // works for either source.
                var wrapper = TtmlWrapper.Create(newProgram.Ttml);
                wrapper.Language = addProgram.Language;
                newProgram.Ttml = wrapper.ToString();
            }
            // The new program is saved before the project's file-updates group is notified, so the
            // notification carries a program that already exists in the database.
            await _dbContext.Programs.AddAsync(newProgram);
            await _dbContext.SaveChangesRetryAsync();
            var result = ProgramDto.FromProgram(newProgram);
            await _hubContext.Clients.Group($"file-updates-{projectId}").NotifyProgramAdded(result);
            return new SuccessWithPayload<ProgramDto>(result);
        }

        /// <summary>
        /// Body of AddProgram; only Name is marked Required.
        /// </summary>
        public record AddProgramRequest(
            [Required] string Name, 
            [Optional] string Ttml,
            [Optional] string Language);

        /// <summary>
        /// Renames a program, sets its language, and merges regions and root tt attributes from a
        /// supplied TTML document. It then saves, notifies clients and revalidates every caption.
        /// An empty or null request field leaves that part unchanged.
        /// </summary>
        [HttpPost("{projectId}/{programId}/update-program")]
        [ProducesResponseType(typeof(SuccessWithPayload<ProgramDto>), 200)]
        public async Task<Result> UpdateProgram(Guid projectId, Guid programId, [FromBody] UpdateProgramRequest updateProgram)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
            {
                return new NotAuthorized();
            }
            // The program is loaded with its document and paragraphs tracked, because they feed
            // the TtmlWrapper below. The project is loaded untracked because only its
            // Configuration is read, for validation.
            var program = await _dbContext.Programs.Include(program => program.Document).ThenInclude(document => document.Paragraphs)
                .AsSplitQuery().FirstOrDefaultAsync(p => p.Id == programId);
            var project = await _dbContext.Projects.AsNoTracking().FirstAsync(sf => sf.Id == projectId);
            if (!string.IsNullOrEmpty(updateProgram.Name))
            {
                program.Name = updateProgram.Name;
            }

            // outerTtml keeps the TTML as it was before any change in this request. It is the
            // "before" state recorded for undo.
            var outerTtml = program.Ttml;
            var ttml = program.Ttml;

            if (!string.IsNullOrEmpty(updateProgram.Language))
            {
                var wrapper = TtmlWrapper.Create(ttml);
                wrapper.Language = updateProgram.Language;
                ttml = wrapper.ToString();
                program.Ttml = ttml;
            }

            // The wrapper combines the stored paragraphs with the possibly re-languaged ttml. It
            // is used both for the merge and for the validation further down.
            var ttmlWrapper = new TtmlWrapper(program.Document, ttml);
            if (!string.IsNullOrEmpty(updateProgram.Ttml))
            {
                // Only the regions and the tt element's attributes are taken from the supplied
                // TTML; its captions are not imported here. ttml is then reread from program.Ttml
                // and recorded with outerTtml as an UpdateProgram undo step.
                var ttmlWrapperImported = TtmlWrapper.Create(updateProgram.Ttml);
                ttmlWrapper.AddOrReplaceRegionsRange(ttmlWrapperImported.Regions);
                ttmlWrapper.UpdateTtAttributes(ttmlWrapperImported.Tt);

                ttml = program.Ttml;

                await _undoRedoProvider.Update(UndoRedoOperationKind.UpdateProgram, program, outerTtml, ttml);
            }

            // The DTO is built from ttml. After a merge this is program.Ttml; otherwise it is the
            // language-updated or the original text.
            var result = ProgramDto.FromProgramAndTtml(program, ttml);
            await _dbContext.SaveChangesRetryAsync();
            await _hubContext.Clients.Group($"file-updates-{projectId}").NotifyProgramUpdated(result);

            /* simulate added captions event validation */
            var errors = TtmlValidation.ValidateAll(ttmlWrapper, project.Configuration, false);
            // Same batching as the plain-text import: errors go to the program-updates group in
            // chunks of at most 500.
            foreach (var c in errors.Chunk(500))
            {
                await _hubContext.Clients.Group($"program-updates-{projectId}-{programId}").NotifyCaptionBatchValidated(c);
            }


            return new SuccessWithPayload<ProgramDto>(result);
        }

        public record UpdateProgramRequest(
            [Optional] string Name, 
            [Optional] string Ttml,
            [Optional] string Language);

        /// <summary>
        /// Starts a server speech-to-text job and returns the gateway's Result unchanged. The null
        /// and empty-string arguments are fixed values and are not taken from the request.
        /// </summary>
        [HttpPost("{projectId}/{programId}/speech-to-text")]
        [ProducesResponseType(typeof(SuccessWithPayload<OperationDto>), 200)]
        public async Task<Result> SpeechToText(Guid projectId, Guid programId, [FromQuery] IEnumerable<int> selectedChannels, [FromQuery] int trackNumber, [FromQuery] bool isOffsetted, [FromQuery] string selectedSttProjectId)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.RunSttAtsOperations))
            {
                return new NotAuthorized();
            }
            return await _longRunningOperationsGateway.CreateSpeechToTextOperation(projectId, programId, selectedChannels, trackNumber, null, selectedSttProjectId, isOffsetted, "");
        }

        /// <summary>
        /// Missing inputs get defaults before the call: no channels becomes an empty array, no
        /// track becomes -1, and no language becomes "en". For example, a request with only
        /// language=fr sends channels [], track -1 and language fr.
        /// </summary>
        [HttpPost("{projectId}/{programId}/auto-time-stamp")]
        [ProducesResponseType(typeof(SuccessWithPayload<OperationDto>), 200)]
        public async Task<Result> AutoTimeStamp(Guid projectId, Guid programId, [FromQuery] IEnumerable<int> selectedChannels, [FromQuery] int? trackNumber, string language, bool isOffsetted)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.RunSttAtsOperations))
            {
                return new NotAuthorized();
            }

            return await _longRunningOperationsGateway.CreateAutoTimeStampOperation(projectId, programId, selectedChannels ?? new int[0], trackNumber ?? -1, null, language ?? "en", isOffsetted, "");
        }

        /// <summary>
        /// Starts local transcription. The model is sent as its enum name, and diarize,
        /// applySpeakerColorsToText and speakerChangeMarker are bundled into one
        /// DiarizationOptions. The profanity list comes from the body, which may be empty so that
        /// the list binds as null. Channels and track default as in AutoTimeStamp, but language is
        /// passed as given, null included.
        /// </summary>
        [HttpPost("{projectId}/{programId}/local-speech-to-text")]
        [ProducesResponseType(typeof(SuccessWithPayload<OperationDto>), 200)]
        public async Task<Result> LocalSpeechToText(Guid projectId, Guid programId,
            [FromQuery] IEnumerable<int> selectedChannels, [FromQuery] int? trackNumber, string language,
            SpeechModel model, bool translate, string prompt, bool refineTiming, bool isOffsetted,
            double? markInTime, double? markOutTime, string normalizeMusic, NormalizeNonVerbal? normalizeNonVerbal, 
            bool diarize = false, bool applySpeakerColorsToText = false, string speakerChangeMarker = null, 
            [FromBody(EmptyBodyBehavior = EmptyBodyBehavior.Allow)] ProfanityWordList profanityFilter = null)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.RunSttAtsOperations))
            {
                return new NotAuthorized();
            }

            return await _longRunningOperationsGateway.CreateLocalSpeechToTextOperation(projectId, programId, demoMode, selectedChannels ?? new int[0],
                trackNumber ?? -1, null, language, model.ToString(), translate,
                prompt, refineTiming, isOffsetted, markInTime, markOutTime,
                normalizeMusic, normalizeNonVerbal, 
                new DiarizationOptions { Enabled = diarize, ApplySpeakerColorsToText = applySpeakerColorsToText, SpeakerChangeMarker = speakerChangeMarker },
                profanityFilter,
                "");
        }

        /// <summary>
        /// Translates captions from sourceProgramId into targetProgramId, optionally limited to
        /// selectedCaptionIds. The model defaults to trg3_med and is cast to Obratia.Llm.LlmModels
        /// by its underlying number, so both enums must keep matching values. validate and think
        /// are fixed here, and the HTTP connection id is passed along.
        /// </summary>
        [ProducesResponseType(typeof(SuccessWithPayload<OperationDto>), 200)]
        [HttpPost("{projectId}/{targetProgramId}/translate")]
        public async Task<Result> Translate(
            [Required] Guid projectId,
            [Required] Guid targetProgramId,
            [Required] Guid sourceProgramId,
            [Optional] string sourceLanguage,
            [Optional] string targetLanguage,
            [Optional] IEnumerable<ParagraphId> selectedCaptionIds,
            TranslationModels? model = TranslationModels.trg3_med,
            string prompt = "",
            [FromBody(EmptyBodyBehavior = EmptyBodyBehavior.Allow)] ProfanityWordList profanityFilter = null)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.RunSttAtsOperations))
            {
                return new NotAuthorized();
            }

            var operation = await _longRunningOperationsGateway.CreateLocalTranslatorOperation(
                projectId, targetProgramId, demoMode,
                selectedCaptionIds,
                sourceProgramId, sourceLanguage, targetLanguage,
                model: (Obratia.Llm.LlmModels?)model,
                validate: true,
                think: false,
                prompt,
                profanityFilter,
                HttpContext.Connection.Id);
            return operation;
        }

        /// <summary>
        /// The export endpoints share one shape. Each checks RunExportOperations, then hands its
        /// parameters, demoMode and fixed empty strings to the matching gateway method and returns
        /// that Result. Endpoints that take a video path resolve it through IPhysicalPathResolver
        /// first.
        /// </summary>
        [ProducesResponseType(typeof(SuccessWithPayload<IEnumerable<OperationDto>>), 200)]
        [HttpPost("{projectId}/export-caption-file")]
        public async Task<Result> ExportCaptionFile(Guid projectId, [Required] Guid[] programIds, [Required] string format, double framerate, bool dropFrame, string fileName, string exportLocationId, string options)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.RunExportOperations))
            {
                return new NotAuthorized();
            }
            return await _longRunningOperationsGateway.CreateExportCaptionFileOperation(projectId, programIds, format, framerate, dropFrame, fileName, exportLocationId, options, "", demoMode, "");
        }

        [ProducesResponseType(typeof(SuccessWithPayload<IEnumerable<OperationDto>>), 200)]
        [HttpPost("{projectId}/export-subtitle-file")]
        public async Task<Result> ExportSubtitleFile(Guid projectId, [Required] Guid[] programIds, [Required] string format, string fileName, string exportLocationId)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.RunExportOperations))
            {
                return new NotAuthorized();
            }
            return await _longRunningOperationsGateway.CreateExportSubtitleFileOperation(projectId, programIds, format, fileName, exportLocationId, "", demoMode, "");
        }

        [ProducesResponseType(typeof(SuccessWithPayload<OperationDto>), 200)]
        [HttpPost("{projectId}/export-avid")]
        public async Task<Result> ExportAvidAAF(Guid projectId, [Required] Guid[] programIds, double framerate, bool dropFrame, double offset, string fileName, string xdsSettings, string channelSettings, string exportLocationId)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.RunExportOperations))
            {
                return new NotAuthorized();
            }
            return await _longRunningOperationsGateway.CreateExportAvidOperation(projectId, programIds, framerate, dropFrame, offset, fileName, exportLocationId, xdsSettings, channelSettings, "", demoMode, "");
        }

        [ProducesResponseType(typeof(SuccessWithPayload<OperationDto>), 200)]
        [HttpPost("{projectId}/export-mcc")]
        public async Task<Result> ExportMCC(Guid projectId, [Required] Guid[] programIds, double framerate, bool dropFrame, double offset, string fileName, string xdsSettings, string channelSettings, string exportLocationId)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.RunExportOperations))
            {
                return new NotAuthorized();
            }
            return await _longRunningOperationsGateway.CreateExportMccOperation(projectId, programIds, framerate, dropFrame, offset, fileName, exportLocationId, xdsSettings, channelSettings, "", demoMode, "");
        }

        [ProducesResponseType(typeof(SuccessWithPayload<IEnumerable<OperationDto>>), 200)]
        [HttpPost("{projectId}/export-ttml")]
        public async Task<Result> ExportTtml(Guid projectId, [Required] [FromQuery] Guid[] programIds, [FromQuery] int profile, [FromQuery] int timeFormat, [FromQuery] bool setFramerate, [FromQuery] double framerate, [FromQuery] bool setAspectRatio, [FromQuery] int arNumerator, [FromQuery] int arDenominator, [FromQuery] string[] language, [FromQuery] bool allowOverlaps, [FromQuery] string fileName, [FromQuery] string extension, [FromQuery] string exportLocationId)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.RunExportOperations))
            {
                return new NotAuthorized();
            }
            return await _longRunningOperationsGateway.CreateExportTtmlOperation(projectId, programIds, profile, timeFormat, setFramerate, framerate, setAspectRatio, arNumerator, arDenominator, language, fileName, extension, exportLocationId, "", allowOverlaps, demoMode, "");
        }

        [ProducesResponseType(typeof(SuccessWithPayload<IEnumerable<OperationDto>>), 200)]
        [HttpPost("{projectId}/export-subtitle-overlay")]
        public async Task<Result> ExportSubtitleOverlay(Guid projectId, [Required] Guid[] programIds, double framerate, [Required] int width, [Required] int height, double offset, string fileName, string exportLocationId)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.RunExportOperations))
            {
                return new NotAuthorized();
            }
            return await _longRunningOperationsGateway.CreateExportSubtitleOverlayOperation(projectId, programIds, framerate, width, height, offset, fileName, exportLocationId, "", demoMode, "");
        }

        [ProducesResponseType(typeof(SuccessWithPayload<OperationDto>), 200)]
        [HttpPost("{projectId}/export-embed-cc")]
        public async Task<Result> ExportEmbedCC(Guid projectId, [Required] [FromQuery] Guid[] programIds, [FromQuery] string video, [FromQuery] string format, [FromQuery] string type, [FromQuery] double offset, [FromQuery] bool dropFrame, [FromQuery] string settings, [FromQuery] string xdsSettings, [FromQuery] string fileName, [FromQuery] string exportLocationId)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.RunExportOperations))
            {
                return new NotAuthorized();
            }
            return await _longRunningOperationsGateway.CreateExportEmbedCCOperation(projectId, programIds, _physicalPathResolver.ResolvePath(video), format, type, offset, dropFrame, settings, xdsSettings, fileName, exportLocationId, "", demoMode, "");
        }

        [ProducesResponseType(typeof(SuccessWithPayload<OperationDto>), 200)]
        [HttpPost("{projectId}/export-teletext")]
        public async Task<Result> ExportTeletext(Guid projectId, [Required] Guid[] programIds, string video, double offset, bool dropFrame, string settings, string fileName, string exportLocationId)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.RunExportOperations))
            {
                return new NotAuthorized();
            }
            return await _longRunningOperationsGateway.CreateExportTeletextOperation(projectId, programIds, _physicalPathResolver.ResolvePath(video), offset, dropFrame, settings, fileName, exportLocationId, "", demoMode, "");
        }

        [ProducesResponseType(typeof(SuccessWithPayload<OperationDto>), 200)]
        [HttpPost("{projectId}/export-dvb-teletext")]
        public async Task<Result> ExportDvbTeletext(Guid projectId, [Required] Guid[] programIds, string video, double offset, bool dropFrame, string settings, string fileName, string exportLocationId)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.RunExportOperations))
            {
                return new NotAuthorized();
            }
            return await _longRunningOperationsGateway.CreateExportDvbTeletextOperation(projectId, programIds, _physicalPathResolver.ResolvePath(video), offset, dropFrame, settings, fileName, exportLocationId, "", demoMode, "");
        }

        [ProducesResponseType(typeof(SuccessWithPayload<OperationDto>), 200)]
        [HttpPost("{projectId}/{programId}/extract-embedded-captions")]
        public async Task<Result> ExtractEmbeddedCaptions(Guid projectId, Guid programId, int channel = 0, bool skipVideoData = false)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.ExtractCaptions))
            {
                return new NotAuthorized();
            }
            return await _longRunningOperationsGateway.CreateExtractEmbeddedCaptionsOperation(projectId, programId, channel, skipVideoData, demoMode, "");
        }

        [ProducesResponseType(typeof(SuccessWithPayload<IEnumerable<OperationDto>>), 200)]
        [HttpPost("{projectId}/export-subtitle-burn-in")]
        public async Task<Result> ExportSubtitleBurnIn(Guid projectId, [Required] Guid[] programIds, string video, int width, int height, string format, int bitrate, double offset, string fileName, string exportLocationId)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.RunExportOperations))
            {
                return new NotAuthorized();
            }
            return await _longRunningOperationsGateway.CreateExportSubtitleBurnInOperation(projectId, programIds, _physicalPathResolver.ResolvePath(video), width, height, format, bitrate, offset, fileName, exportLocationId, "", demoMode, "");
        }

        /// <summary>
        /// Reports, for each id in order, whether that program has at least one paragraph. Ids are
        /// looked up one query at a time, and an unknown id stays false. For example, ids [A,
        /// unknown, B], where A has captions and B is empty, give [true, false, false].
        /// </summary>
        [HttpPost("nonempty")]
        public async Task<IEnumerable<Boolean>> BeNonEmpty(Guid[] programIds)
        {
            var result = new Boolean[programIds.Length];
            for (var i = 0; i < programIds.Length; ++i)
            {
                var program = await _dbContext.Programs.Include(p => p.Document.Paragraphs).FirstOrDefaultAsync(p => p.Id == programIds[i]);
                if (program != null)
                {
                    var ttmlWrapper = new TtmlWrapper(program.Document);
                    result[i] = ttmlWrapper.ParagraphWrappers.Any();
                }
            }
            return result.ToList();
        }

        [HttpGet("get-tts-projects")]
        public async Task<IEnumerable<TtsProject>> GetTtsProjects([FromQuery] string username, [FromQuery] string password, [FromQuery] string hostname)
        {
            var ttsProjects = await _timedTextSpeechOperations.GetTtsProjects("", "", "");
            return ttsProjects;
        }

        [HttpGet("{projectId}/events")]
        public async Task<ActionResult<ProjectEventDto[]>> GetProjectEvents(Guid projectId)
        {
            // The project's event log is read untracked. An unknown project gives 404, and a
            // project without events gives an empty array.
            var project = await _dbContext.Projects.AsNoTracking()
                                         .Include(p => p.Events).AsSplitQuery()
                                         .FirstOrDefaultAsync(p => p.Id == projectId);
            if (project == null)
            {
                return NotFound();
            }

            return Json(project.Events.Select(ProjectEventDto.FromProjectEvent).ToArray());
        }

        [HttpPost("{projectId}/set-assignee")]
        public async Task<IActionResult> SetAssignee([FromRoute] Guid projectId, [FromBody] SetProjectAssignee command)
        {
            // The route id overwrites any ProjectId in the body, so the URL decides which project
            // changes. Results map to 400 or 404 with their reason, 403 or 200, and any other
            // result throws.
            command.ProjectId = projectId;
            var result = await _mediator.Send(command);
            return result switch
            {
                InvalidCommand invalid => BadRequest(invalid.Reason),
                NotFound<Persistence.Project> notFound => NotFound(notFound.Reason),
                NotAuthorized => StatusCode(403),
                Success => Ok(),
                _ => throw new ArgumentOutOfRangeException(nameof(result), result, null)
            };
        }

        [HttpPost("{projectId}/set-status")]
        public async Task<IActionResult> SetStatus([FromRoute] Guid projectId, [FromBody] SetProjectStatus payload)
        {
            // Same flow and result mapping as SetAssignee, applied to the SetProjectStatus
            // command.
            payload.ProjectId = projectId;
            var result = await _mediator.Send(payload);
            return result switch
            {
                InvalidCommand invalid => BadRequest(invalid.Reason),
                NotFound<Persistence.Project> notFound => NotFound(notFound.Reason),
                NotAuthorized => StatusCode(403),
                Success => Ok(),
                _ => throw new ArgumentOutOfRangeException(nameof(result), result, null)
            };
        }

        /// <summary>
        /// Makes two calls in one request. It creates a project with the AddProject command and
        /// announces it, then runs ExtractAndExportTtml on the new project's first program and
        /// returns the exported file in the response. The server's demoMode overwrites whatever
        /// demo flags the client sent in both commands.
        /// </summary>
        [HttpPost("add-project-extract-and-export-ttml")]
        public async Task<IActionResult> AddProjectExtractAndExportTtml(
            [FromBody] AddProjectExtractAndExportTtmlModel command, CancellationToken cancellationToken)
        {
            command.AddProject.IsDemoMode = demoMode;
            var projectResult = await _mediator.Send(command.AddProject, cancellationToken);
            switch (projectResult)
            {
                case SuccessWithPayload<Persistence.Project> s:
                    {
                        var result = ProjectFullDto.FromProject(s.Entity);
                        await _hubContext.Clients.Group("projects")
                            .NotifyProjectAdded(result);
                        // The second command is aimed at the project just created, and any ids the
                        // client put in it are replaced.
                        command.ExtractAndExportTtml.ProjectId = result.Id;
                        command.ExtractAndExportTtml.ProgramId = result.Programs.First().Id;
                        command.ExtractAndExportTtml.DemoMode = demoMode;
                        var extractAndExportTtmlResult = await _mediator.Send(command.ExtractAndExportTtml, cancellationToken); 
                        switch (extractAndExportTtmlResult)
                        {
                            case InvalidCommand i:
                                return BadRequest(i.Reason);
                            case NotFound<Persistence.Project> nf:
                                return NotFound(nf.Reason);
                            case NotAuthorized:
                                return StatusCode(403);
                            case SuccessWithPayload<OperationDto> op:
                                // The file is fetched through GetFileResultFromOperation, so its
                                // DownloadExportResults check and its 404 cases apply here too.
                                // They apply after the project has already been created and
                                // announced.
                                var response = await GetFileResultFromOperation(op.Entity.Id, cancellationToken);
                                return response;
                            case Failure f:
                                // Only the first failure reason becomes the problem detail text.
                                return Problem(f.Reason.FirstOrDefault());
                            default:
                                throw new ArgumentOutOfRangeException(nameof(result), result, null);
                        }
                    }
                case InvalidCommand i:
                    return BadRequest(i.Reason);
                case NotFound<Persistence.Project> nf:
                    return NotFound(nf.Reason);
                case NotAuthorized:
                    return StatusCode(403);
                case Failure f:
                    return Problem(f.Reason.FirstOrDefault());

                default:
                    throw new ArgumentOutOfRangeException(nameof(projectResult), projectResult, null);
            }
        }

        /// <summary>
        /// Same flow as AddProjectExtractAndExportTtml, with ExtractAndExportCaptions as the second
        /// command and the same result mapping.
        /// </summary>
        [HttpPost("add-project-extract-and-export-captions")]
        public async Task<IActionResult> AddProjectExtractAndExportCaptions(
            [FromBody] AddProjectExtractAndExportModel command, CancellationToken cancellationToken)
        {
            command.AddProject.IsDemoMode = demoMode;
            var projectResult = await _mediator.Send(command.AddProject, cancellationToken);
            switch (projectResult)
            {
                case SuccessWithPayload<Persistence.Project> s:
                {
                    var result = ProjectFullDto.FromProject(s.Entity);
                    await _hubContext.Clients.Group("projects")
                        .NotifyProjectAdded(result);
                    command.ExtractAndExportCaptions.ProjectId = result.Id;
                    command.ExtractAndExportCaptions.ProgramId = result.Programs.First().Id;
                    command.ExtractAndExportCaptions.DemoMode = demoMode;
                    var extractAndExportTtmlResult = await _mediator.Send(command.ExtractAndExportCaptions, cancellationToken);
                    switch (extractAndExportTtmlResult)
                    {
                        case InvalidCommand i:
                            return BadRequest(i.Reason);
                        case NotFound<Persistence.Project> nf:
                            return NotFound(nf.Reason);
                        case NotAuthorized:
                            return StatusCode(403);
                        case SuccessWithPayload<OperationDto> op:
                            var response = await GetFileResultFromOperation(op.Entity.Id, cancellationToken);
                            return response;
                        case Failure f:
                            return Problem(f.Reason.FirstOrDefault());
                        default:
                            throw new ArgumentOutOfRangeException(nameof(result), result, null);
                    }
                }
                case InvalidCommand i:
                    return BadRequest(i.Reason);
                case NotFound<Persistence.Project> nf:
                    return NotFound(nf.Reason);
                case NotAuthorized:
                    return StatusCode(403);
                case Failure f:
                    return Problem(f.Reason.FirstOrDefault());

                default:
                    throw new ArgumentOutOfRangeException(nameof(projectResult), projectResult, null);
            }
        }

        /// <summary>
        /// Request body for the combined TTML endpoint. Both commands arrive together, and the
        /// controller fills in the ids and demo flags of the second one.
        /// </summary>
        public class AddProjectExtractAndExportTtmlModel
        {
            public Domain.Commands.AddProject AddProject { get; set; }
            public Domain.Commands.ExtractAndExportTtml ExtractAndExportTtml { get; set; }
        }

        /// <summary>
        /// Request body for the combined captions endpoint, filled in by the controller the same
        /// way as the TTML model.
        /// </summary>
        public class AddProjectExtractAndExportModel
        {
            public AddProject AddProject { get; set; }
            public ExtractAndExportCaptions ExtractAndExportCaptions { get; set; }
        }
    }
}
