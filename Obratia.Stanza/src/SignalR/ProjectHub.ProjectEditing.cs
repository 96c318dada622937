/*
 * Implements the project-level hub calls: creating, updating and deleting projects, joining and
 * leaving notification groups, tracking editing sessions, setting per-project media fields,
 * detecting and importing caption files, reading project events and adding speakers. Most mutating
 * calls first check the caller's permission through _userAuthenticator and return NotAuthorized
 * before touching the database. Changes are made on entities tracked by _dbContext and persisted
 * with SaveChangesRetryAsync before the matching notification goes to ProjectsGroup or a
 * per-project group, so subscribers only hear about saved state. Editing sessions are keyed by
 * remote IP, connection id and project id, and the same three values are used when a session is
 * added and when it is removed.
 */
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Net.Http;
using Obratia.Glimpse.Core;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.Ttml;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.SignalR.Dto.ProjectEvents;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System;
using Obratia.Stanza;
using System.IO;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.PlainTextImport;
using Obratia.Stanza.Converters;
using Obratia.Stanza.UndoRedo;
using Obratia.Stanza.TtmlWrapperProvisioning;
using Obratia.Stanza.Sessions;
using Obratia.Stanza.Validation;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Converters.Workflow;
using Mediator;
using Obratia.Stanza.Domain.Commands;
using Project = Obratia.Stanza.Persistence.Project;

namespace Obratia.Stanza.SignalR;

public partial class ProjectHub : Hub<IUpdatesClient>
{
    /// <summary>
    /// Creates a project holding one program with an empty TTML document, saves it, broadcasts the
    /// full DTO to ProjectsGroup subscribers and returns that same DTO as the payload.
    /// </summary>
    public async Task<Result> AddProject(string projectName, string dueDateTime, CaptionsConfigurationDto configuration, string language)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.CreateProjects))
        {
            return new NotAuthorized();
        }

        // A null or empty name falls back to a fixed default title.
        var name = string.IsNullOrEmpty(projectName) ? "New Caption Project" : projectName;
        // The new project starts in the status with the lowest StepNumber; if no statuses exist,
        // FirstOrDefault yields null and that null is what the project receives.
        var earliestStatus = _dbContext.ProjectStatuses.OrderBy(status => status.StepNumber).FirstOrDefault();
        // An empty due date becomes the Unix epoch, while any other string goes through
        // Convert.ToDateTime, which throws on text it cannot parse, so nothing is saved in that
        // case. Only Mode, MaxLineCount and MaxLineLength are copied into the existing
        // Configuration object, and its other limits keep whatever the Project constructor set.
        var newProject = new Project(name, earliestStatus)
        {
            DueDateTime = string.IsNullOrEmpty(dueDateTime) ? Convert.ToDateTime("1970-01-01T00:00:00.000Z") : Convert.ToDateTime(dueDateTime),
            Configuration =
            {
                Mode = configuration.Mode,
                MaxLineCount = configuration.MaxLineCount,
                MaxLineLength = configuration.MaxLineLength,
            },
            Status = earliestStatus
        };
        // Skeleton TTML with a media time base, a default style, bold, italic, underline and
        // alignment styles, three full-area regions that differ only in vertical display
        // alignment, and an empty body div; xml:lang starts as en.
        var ttmlStr =
        @$"<?xml version=""1.0"" encoding=""UTF-8""?>
<tt xmlns=""http://www.w3.org/ns/ttml""
    xmlns:tts=""http://www.w3.org/ns/ttml#styling""
    xmlns:ttp=""http://www.w3.org/ns/ttml#parameter""
    xmlns:ttm=""http://www.w3.org/ns/ttml#metadata""
    xmlns:tele=""http://www.obratia.net""
    xmlns:ebutts=""urn:ebu:tt:style""
    xml:lang=""en""
    ttp:timeBase=""media"">
    <head>
        <styling>
            <style xml:id=""defaultStyle"" tts:fontFamily=""proportionalSansSerif"" tts:fontSize=""100%"" tts:textAlign=""center""/>

            <style xml:id=""bold"" tts:fontWeight=""bold""/>
            <style xml:id=""italic"" tts:fontStyle=""italic""/>
            <style xml:id=""underline"" tts:textDecoration=""underline""/>

            <style xml:id=""alignStart"" tts:textAlign=""start""/>
            <style xml:id=""alignLeft"" tts:textAlign=""left""/>
            <style xml:id=""alignCenter"" tts:textAlign=""center""/>
            <style xml:id=""alignEnd"" tts:textAlign=""end""/>
            <style xml:id=""alignRight"" tts:textAlign=""right""/>
        </styling>
        <layout>
            <region xml:id=""Top"" tts:origin=""10% 10%"" tts:extent=""80% 80%""
                tts:displayAlign=""before""/>
            <region xml:id=""Center"" tts:origin=""10% 10%"" tts:extent=""80% 80%""
                tts:displayAlign=""center""/>
            <region xml:id=""Bottom"" tts:origin=""10% 10%"" tts:extent=""80% 80%""
                tts:displayAlign=""after""/>
        </layout>
    </head>
    <body style=""defaultStyle"">
        <div>
        </div>
    </body>
</tt>
";

        TtmlWrapper doc = TtmlWrapper.Create(ttmlStr);
        // An empty or whitespace-only language leaves the template's en in place, and any other
        // value replaces it on the wrapper before serialization.
        if (!String.IsNullOrWhiteSpace(language))
        {
            doc.Language = language;

        }
        // The single program takes the name for index 0 and stores the serialized TTML string.
        newProject.Programs.Add(new Program
        {
            Name = Defaults.ProgramName(0),
            Ttml = doc.ToString()
        });

        // AddAsync only starts tracking the entity, and the retrying save must finish before the
        // notification so subscribers never learn of a project that failed to persist.
        await _dbContext.Projects.AddAsync(newProject);
        await _dbContext.SaveChangesRetryAsync(_logger);
        var dto = ProjectFullDto.FromProject(newProject);

        await Clients.Groups(ProjectsGroup).NotifyProjectAdded(dto);

        return new SuccessWithPayload<ProjectFullDto>(dto);
    }

    /// <summary>
    /// Copies the name, due date and six configuration limits from the incoming DTO onto the
    /// tracked entity, sends status and assignee changes as mediator commands, then saves once and
    /// broadcasts the resulting DTO.
    /// </summary>
    public async Task<Result> UpdateProject(ProjectFullDto project)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.ModifyProjectSettings))
        {
            return new NotAuthorized();
        }

        // Status and Assignee are loaded so the comparisons below see the current values;
        // FirstAsync throws for an unknown id, so a stale id surfaces as an exception rather than
        // a Result.
        var projectToUpdate = await _dbContext.Projects
          .Include(a => a.Status)
          .Include(a => a.Assignee)
          .AsSplitQuery()
          .FirstAsync(sf => sf.Id == project.Id);
        projectToUpdate.Name = project.Name;
        projectToUpdate.Updated = DateTime.Now;
        projectToUpdate.DueDateTime = project.DueDateTime;
        projectToUpdate.Configuration.Mode = project.Configuration.Mode;
        projectToUpdate.Configuration.MaxLineCount = project.Configuration.MaxLineCount;
        projectToUpdate.Configuration.MaxLineLength = project.Configuration.MaxLineLength;
        projectToUpdate.Configuration.MinDuration = project.Configuration.MinDuration;
        projectToUpdate.Configuration.MaxDuration = project.Configuration.MaxDuration;
        projectToUpdate.Configuration.MaxCPS = project.Configuration.MaxCPS;

        // A null StatusId means the status is left alone, and the command is sent only when a
        // different id is requested, so requesting the current status sends nothing.
        if (project.StatusId != null && project.StatusId != projectToUpdate.Status?.Id)
        {
            await _mediator.Send(new SetProjectStatus
            {
                ProjectId = project.Id,
                NewStatusId = project.StatusId.Value
            });
        }

        // Unlike status, a null assignee counts as a value here: clearing the assignee on a
        // project that has one sends the command with a null NewAssigneeId.
        if (project.Assignee?.Id != projectToUpdate.Assignee?.Id)
        {
                await _mediator.Send(new SetProjectAssignee
                {
                    ProjectId = project.Id,
                    NewAssigneeId = project.Assignee?.Id
                });
        }

        // One save covers the property edits above, and the DTO is then built from the tracked
        // entity.
        await _dbContext.SaveChangesRetryAsync(_logger);
        var dto = ProjectFullDto.FromProject(projectToUpdate);
        await Clients.Groups(ProjectsGroup).NotifyProjectUpdated(dto);

        return new SuccessWithPayload<ProjectFullDto>(dto);
    }

    /// <summary>
    /// Deletes the project, broadcasts a DTO of the removed entity, then drops the caller's editing
    /// session for it.
    /// </summary>
    public async Task<Result> RemoveProject(System.Guid projectId)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.DeleteProjects))
        {
            return new NotAuthorized();
        }

        // FirstAsync throws if the id does not exist, before anything is removed.
        var projectToRemove = await _dbContext.Projects.AsQueryable().FirstAsync(sf => sf.Id == projectId);
        _dbContext.Projects.Remove(projectToRemove);
        await _dbContext.SaveChangesRetryAsync(_logger);
        // The DTO is built after the save from the entity object still held in memory, so clients
        // receive the project's last values.
        var dto = ProjectFullDto.FromProject(projectToRemove);

        await Clients.Groups(ProjectsGroup).NotifyProjectRemoved(dto);
        // Only the caller's own session key is removed; sessions held by other connections for
        // this project are not touched here. A missing remote address passes null into the key,
        // matching how the session was created.
        await _sessionManager.RemoveSessionAsync(Session.CalculateSessionKey(Context.GetHttpContext()?.Connection.RemoteIpAddress?.ToString(), Context.ConnectionId, projectId.ToString()));

        return new SuccessWithPayload<ProjectFullDto>(dto);
    }

    /// <summary>
    /// Joins the shared group that receives project added, updated and removed notifications.
    /// </summary>
    public async Task SubscribeToProjects()
    {
        await Groups.AddToGroupAsync(Context.ConnectionId, ProjectsGroup);
    }

    public async Task UnsubscribeFromProjects()
    {
        await Groups.RemoveFromGroupAsync(Context.ConnectionId, ProjectsGroup);
    }

    /// <summary>
    /// Registers an editing session and joins the project's file-updates group only when the
    /// session manager returns Success; the boolean tells the client whether it was admitted.
    /// </summary>
    public async Task<bool> SubscribeToProjectUpdates(Guid projectId)
    {
        // An unknown id throws instead of returning false.
        var project = _dbContext.Projects.FirstOrDefault(project => project.Id == projectId);
        if (project == null)
        {
            throw new ArgumentNullException("project", $"Cannot find project with specified id: {projectId}");
        }

        // The project name is stored with the session alongside the IP, connection id and project
        // id.
        var addedSession = await _sessionManager.AddSessionAsync(new Session(Context.GetHttpContext()?.Connection.RemoteIpAddress?.ToString(), Context.ConnectionId, projectId.ToString(), project.Name));

        if (addedSession is Success)
        {
            await Groups.AddToGroupAsync(Context.ConnectionId, $"file-updates-{projectId}");
        }

        return addedSession is Success;
    }

    /// <summary>
    /// Leaves the group and removes the session under the same key SubscribeToProjectUpdates built;
    /// it runs even if no session was ever added.
    /// </summary>
    public async Task UnsubscribeFromProjectUpdates(Guid projectId)
    {
        await Groups.RemoveFromGroupAsync(Context.ConnectionId, $"file-updates-{projectId}");
        await _sessionManager.RemoveSessionAsync(Session.CalculateSessionKey(Context.GetHttpContext()?.Connection.RemoteIpAddress?.ToString(), Context.ConnectionId, projectId.ToString()));
    }

    /// <summary>
    /// SetVideoFile, SetSelectedTimecodeTrack and SetUserDefinedTimecode each overwrite one field,
    /// stamp Updated in UTC and save; they check no permission and send no notification, and
    /// FirstAsync throws for an unknown id.
    /// </summary>
    public async Task SetVideoFile(Guid projectId, string videoFile)
    {
        var project = await _dbContext.Projects.AsQueryable().FirstAsync(p => p.Id == projectId);
        project.VideoFile = videoFile;
        project.Updated = DateTime.UtcNow;
        await _dbContext.SaveChangesRetryAsync(_logger);
    }

    public async Task SetSelectedTimecodeTrack(Guid projectId, string track)
    {
        var project = await _dbContext.Projects.AsQueryable().FirstAsync(p => p.Id == projectId);
        project.SelectedTimecodeTrack = track;
        project.Updated = DateTime.UtcNow;
        await _dbContext.SaveChangesRetryAsync(_logger);
    }

    public async Task SetUserDefinedTimecode(Guid projectId, string timecode)
    {
        var project = await _dbContext.Projects.AsQueryable().FirstAsync(p => p.Id == projectId);
        project.UserDefinedTimecode = timecode;
        project.Updated = DateTime.UtcNow;
        await _dbContext.SaveChangesRetryAsync(_logger);
    }

    /// <summary>
    /// Resolves the client path to a physical path, gets a local sidecar path that may be a
    /// temporary copy, and asks _dibProperties for the numeric subtitle format.
    /// </summary>
    public async Task<uint> GetFileFormat(string filePath)
    {
        var path = _physicalPathResolver.ResolvePath(filePath);
        // Declared before the try so the finally block can see them; if GetSidecarPath throws they
        // are still empty and false, and nothing is deleted.
        var file = "";
        var isTempFile = false;
        try
        {
            (file, isTempFile) = await ExternalStorageProvider.GetSidecarPath(path);
            uint subtitle = await _dibProperties.GetSubtitleFormat(file);
            return subtitle;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Couldn't get file format of '" + filePath + "'");

            // The original exception is logged with its stack trace, then replaced by a plain
            // Exception that carries only its message to the caller.
            throw new Exception("couldn't get file format: " + ex.Message);
        }
        finally
        {
            // Temporary copies are deleted on both success and failure, while non-temporary files
            // are left in place.
            if (isTempFile && File.Exists(file))
            {
                File.Delete(file);
            }
        }

    }

    /// <summary>
    /// Imports a server-side file into an existing program, either as a caption format converted to
    /// TTML or as plain text, and reports failures inside the import as Failure results rather than
    /// exceptions.
    /// </summary>
    public async Task<Result> ImportFromServer(System.Guid projectId, System.Guid programId, ImportType importType, string filePath, string language = "", string configJson = "")
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
        {
            return new NotAuthorized();
        }

        if (IsLockedByDraftResults(programId))
        {
            return new Locked("This program is read-only until the transcription running on it finishes.");
        }

        var path = _physicalPathResolver.ResolvePath(filePath);
        // This runs before the try, so a failure here propagates as an exception instead of a
        // Failure, and no temporary file needs cleanup yet.
        var (file, isTempFile) = await ExternalStorageProvider.GetSidecarPath(path);
        try
        {
            switch (importType)
            {
                // The four caption formats share one path: conversion to a TTML document, then
                // import into the program.
                case ImportType.CAPTIONS:
                case ImportType.PAC:
                case ImportType.SCC:
                case ImportType.MCC:

                    // Drop-frame detection runs only for SCC files whose configJson has no
                    // framerate; in every other case the payload returned to the client is null.
                    bool? detectedDropFrame = null;
                    if (importType == ImportType.SCC)
                    {
                        // A null configJson is treated as empty, and an empty string deserializes
                        // to null, so jobject?.framerate is null and detection runs.
                        dynamic? jobject = JsonConvert.DeserializeObject(configJson ?? "");
                        if (jobject?.framerate == null)
                        {
                            var fileBytes = await ExternalStorageProvider.ReadAllBytesAsync(file);
                            detectedDropFrame = FormatConverter.DetectSccDropFrame(fileBytes);
                        }
                    }

                    var doc = await FormatConverter.Convert(_dibProperties, file, configJson, language, demoMode);
                    var program = await _ttmlImporter.Import(projectId, programId, doc);

                    // A null program from the importer is reported as a generic failure.
                    if (program == null)
                    {
                        return new Failure("Cannot import Captions from server");
                    }

                    return new SuccessWithPayload<bool?>(detectedDropFrame);
                case ImportType.PLAINTEXT:
                    // The project supplies the configuration used for validation below, and the
                    // program is loaded with Document.Paragraphs for the importer and the TTML
                    // wrapper.
                    var project = await _dbContext.Projects.FindAsync(projectId);
                    if (project == null)
                    {
                        return new Failure("Cannot find specified project");
                    }

                    var plainProgram = await _dbContext.Programs
                        .Include(p => p.Document.Paragraphs)
                        .FirstOrDefaultAsync(p => p.Id == programId);
                    if (plainProgram == null)
                    {
                        return new Failure("Cannot find specified program");
                    }

                    Stream? stream = null;
                    try
                    {
                        // Paths starting with http are streamed through the shared HttpClient, and
                        // anything else is opened from disk.
                        if (file.StartsWith("http"))
                        {
                            stream = await _httpClient.GetStreamAsync(file);
                        }
                        else
                        {
                            stream = File.OpenRead(file);
                        }

                        // Malformed JSON throws here and reaches the outer catch as a Failure.
                        var importConfig = JsonConvert.DeserializeObject<PlainTextImportConfig>(configJson);

                        PlainTextImporter.Import(project, plainProgram, stream, importConfig,
                            undoRedoProvider, _ttmlWrapperProvider);
                    }
                    finally
                    {
                        // The stream is disposed even when the import throws.
                        stream?.Dispose();
                    }

                    // Saved before notifying so clients that reload get the persisted content.
                    await _dbContext.SaveChangesRetryAsync(_logger);

                    await Clients.Groups($"file-updates-{plainProgram.ProjectId}").NotifyProgramUpdated(ProgramDto.FromProgram(plainProgram));

                    // After import every caption is validated against the project configuration,
                    // and the results go to the program-updates group in batches of 500, so 1,203
                    // results are sent as 500, 500 and 203.
                    var ttmlForValidation = new TtmlWrapper(plainProgram.Document);
                    var validation = TtmlValidation.ValidateAll(ttmlForValidation,
                        project.Configuration, false, false);
                    foreach (var chunk in validation.Chunk(500))
                    {
                        await Clients.Groups($"program-updates-{plainProgram.ProjectId}-{plainProgram.Id}")
                            .NotifyCaptionBatchValidated(chunk);
                    }

                    return new Success();

                default:
                    return new Failure("Unknown import type");
            }
        }
        catch (Exception e)
        {
            // Any exception inside the switch, including conversion or download errors, becomes a
            // Failure carrying only the message.
            return new Failure(e.Message);
        } finally {
            // Temporary sidecar copies are removed whichever branch returned.
            if (isTempFile && File.Exists(file))
            {
                File.Delete(file);
            }
        }
    }

    /// <summary>
    /// Returns the project's events newest first; an unknown id throws instead of returning an
    /// empty list.
    /// </summary>
    public async Task<IEnumerable<ProjectEventDto>> GetProjectEvents(Guid projectId)
    {
        var project = await _dbContext.Projects.Include(p => p.Events).FirstOrDefaultAsync(p => p.Id == projectId);
        if(project == null)
        {
            throw new Exception("Project not found");
        }

        return project.Events.OrderByDescending(e=>e.Timestamp).Select(ProjectEventDto.FromProjectEvent).ToArray();
    }

    /// <summary>
    /// AssignTo and SetStatus pass the client's command to the mediator unchanged and return its
    /// result, with no permission check in these methods.
    /// </summary>
    public async Task<Result> AssignTo(SetProjectAssignee command)
    {
        var result = await _mediator.Send(command);
        return result;
    }
    public async Task<Result> SetStatus(SetProjectStatus command)
    {
        var result = await _mediator.Send(command);
        return result;
    }

    /// <summary>
    /// Adds a named speaker to the program's TTML between BeginEdit and CompleteEdit, records it as
    /// an AddSpeaker undo kind, and returns the new speaker's id.
    /// </summary>
    public async Task<Result> AddSpeaker(Guid projectId, Guid programId, string name, string color)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
        {
            return new NotAuthorized();
        }
        if (IsLockedByDraftResults(programId))
        {
            return new Locked("This program is read-only until the transcription running on it finishes.");
        }
        // Blank names are rejected before any document is loaded.
        if (string.IsNullOrWhiteSpace(name))
        {
            return new InvalidCommand("A speaker needs a name.");
        }

        // BeginEdit yields the project and program, a TTML wrapper to edit, and the TTML as it was
        // before, which CompleteEdit later receives together with the undo kind.
        var (project, program, wrapper, originalTtml) = await BeginEdit(projectId, programId);
        var editor = new SpeakerEditor(wrapper, true);
        var id = editor.AddSpeaker(name, color);
        // A null id from the editor is reported with the same name error, and CompleteEdit is
        // skipped.
        if (id == null)
        {
            return new InvalidCommand("A speaker needs a name.");
        }

        await CompleteEdit(UndoRedoOperationKind.AddSpeaker, project, program, originalTtml);
        return new SuccessWithPayload<string>(id);
    }
}
