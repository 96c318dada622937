/*
 * Turns client requests into long-running background operations (exports of several caption and
 * subtitle formats, speech-to-text, auto timestamping, local transcription and translation, and
 * embedded caption extraction) and forwards status, result, cancel and priority requests to the
 * scheduler or the local worker. Each Create method first loads the project and the requested
 * programs through GetProjectAndPrograms in a short-lived database scope. Export methods also pick
 * an export location from the live options and build an output filename with
 * ExportFilenameResolver. The method then builds one operation, or one per program for per-file
 * exports, and passes it to the scheduler without waiting for the work to finish. It returns the
 * operation's DTO, and any exception raised along the way goes to the project's SignalR group and
 * comes back as a Failure instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mediator;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Obratia.Glimpse.Core;
using Obratia.Stanza.Avid;
using Obratia.Stanza.Converters;
using Obratia.Stanza.LongRunningOperations.Operations;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.Settings;
using Obratia.Stanza.SignalR;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.Ttml;
using Obratia.Llm;
using Obratia.Stanza.Profanity;

namespace Obratia.Stanza.LongRunningOperations;

/// <summary>
/// Holds no per-request state of its own: every field is set once in the constructor, and each call
/// reads the database or the options afresh, so one instance can serve many concurrent requests.
/// </summary>
public class LongRunningOperationsGateway : ILongRunningOperationsGateway
{
    /// <summary>
    /// Used only in the catch blocks, to push an error message to the "file-updates-{projectId}"
    /// group of the project that failed.
    /// </summary>
    private readonly IHubContext<ProjectHub, IUpdatesClient> _hubContext;
    /// <summary>
    /// The loggers are typed to the converter that each matching operation feeds, and each is
    /// handed to that operation's constructor rather than used here (except the burn-in logger,
    /// which also logs caption-file options).
    /// </summary>
    private readonly ILogger<SpeechToTextConverter> _speechLogger;
    private readonly ILogger<OverlayExporter> _overlayLogger;
    private readonly ILogger<BurnInConverter> _burninLogger;
    private readonly ILogger<TextMuxer> _muxerLogger;
    private readonly ILogger<TeletextMuxer> _teletextLogger;
    private readonly ILogger<DvbTeletextMuxer> _dvbTeletextLogger;
    /// <summary>
    /// Serves two purposes: GetProjectAndPrograms creates a scope from it to get a database
    /// context, and many operations receive it directly so they can resolve their own services when
    /// they run later.
    /// </summary>
    private readonly IServiceProvider _serviceProvider;
    /// <summary>
    /// Read through CurrentValue on every GetExportLocation call, so configuration reloads affect
    /// the next request without a restart.
    /// </summary>
    private readonly IOptionsMonitor<List<ExportLocation>> _exportSettings;
    /// <summary>
    /// Its CurrentValue is captured when a speech-to-text operation is built, so a later settings
    /// change does not alter an operation that is already queued.
    /// </summary>
    private readonly IOptionsMonitor<TtsSettings> _ttsSettings;
    /// <summary>
    /// Both the Url and the Token must be non-empty before CreateSpeechToTextOperation attaches a
    /// SpeechmaticsJob; the whole settings object is passed on even when they are missing.
    /// </summary>
    private readonly IOptionsMonitor<SpeechmaticsSettings> _speechmaticsSettings;
    private readonly ILongRunningOperationsScheduler _longRunningOperationsScheduler;
    private readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;
    /// <summary>
    /// The in-process worker, addressed directly for local cancellation, running-state checks and
    /// immediate processing once a resource is granted; everything else goes through the scheduler.
    /// </summary>
    private readonly LongRunningOperationsWorker _worker;
    /// <summary>
    /// Supplies the requesting user's name for filename templates; outside an HTTP request
    /// HttpContext is null and the name passed becomes null.
    /// </summary>
    private readonly IHttpContextAccessor _httpContextAccessor;
    private readonly IPhysicalPathResolver _physicalPathResolver;

    /// <summary>
    /// Only stores the injected services; no work or validation happens at construction.
    /// </summary>
    public LongRunningOperationsGateway
    (
        IHubContext<ProjectHub, IUpdatesClient> hubContext,
        ILogger<SpeechToTextConverter> speechLogger,
        ILogger<OverlayExporter> overlayLogger,
        ILogger<BurnInConverter> burninLogger,
        ILogger<TextMuxer> muxerLogger,
        ILogger<TeletextMuxer> teletextLogger,
        ILogger<DvbTeletextMuxer> dvbTeletextLogger,
        IServiceProvider serviceProvider,
        IOptionsMonitor<List<ExportLocation>> exportSettings,
        IOptionsMonitor<TtsSettings> ttsSettings,
        IOptionsMonitor<SpeechmaticsSettings> speechmaticsSettings,
        ILongRunningOperationsScheduler longRunningOperationsScheduler,
        ILongRunningOperationsNotificator longRunningOperationsNotificator,
        LongRunningOperationsWorker worker,
        IHttpContextAccessor httpContextAccessor, IPhysicalPathResolver physicalPathResolver
    )
    {
        _serviceProvider = serviceProvider;
        _hubContext = hubContext;
        _speechLogger = speechLogger;
        _overlayLogger = overlayLogger;
        _burninLogger = burninLogger;
        _muxerLogger = muxerLogger;
        _teletextLogger = teletextLogger;
        _dvbTeletextLogger = dvbTeletextLogger;
        _exportSettings = exportSettings;
        _ttsSettings = ttsSettings;
        _speechmaticsSettings = speechmaticsSettings;
        _longRunningOperationsScheduler = longRunningOperationsScheduler;
        _longRunningOperationsNotificator = longRunningOperationsNotificator;
        _worker = worker;
        _httpContextAccessor = httpContextAccessor;
        _physicalPathResolver = physicalPathResolver;
    }

    /// <summary>
    /// Builds a single operation that embeds closed captions from all the given programs into the
    /// source video, so the operation gets the parallel arrays of names and TTML in program-id
    /// order.
    /// </summary>
    public async Task<Result> CreateExportEmbedCCOperation(
        Guid projectId,
        Guid[] programIds,
        GlimPath sourceVideo,
        string format,
        string type,
        double offset,
        bool dropFrame,
        string settings,
        string xdsSettings,
        string fileName,
        string exportLocationId,
        string workflowSettings,
        bool demoMode = true,
        string callerId = ""
    )
    {
        try
        {
            // Throws ArgumentNullException if the project or any program id is missing; the catch
            // below turns that into a Failure and a hub notification.
            var (project, programs) = await GetProjectAndPrograms(projectId, programIds);

            // The two arrays stay aligned by index because both come from the same ordered list;
            // programs[i] yields ttmls[i] and names[i].
            var ttmls = programs.Select(p => p.Ttml).ToArray();
            var names = programs.Select(p => p.Name).ToArray();

            // Never null: an unknown or empty id falls back to the "Default" location or to a new
            // empty ExportLocation, so DefaultFilename may still be null.
            var exportLocation = GetExportLocation(exportLocationId);

            // The filename is the caller's fileName when it is non-blank, otherwise the location's
            // default. The program part joins names with underscores, lowercasing every name but
            // the first, because Aggregate without a seed starts from the first element unchanged:
            // ["Main", "French", "SPA"] gives "Main_french_spa". An empty programIds makes
            // Aggregate throw InvalidOperationException, which ends in a Failure.
            ExportEmbedCC exportEmbedCc = new
            (
                null,
                _muxerLogger,
                _serviceProvider,
                projectId,
                names,
                project.Name,
                ttmls,
                sourceVideo,
                format,
                type,
                offset,
                dropFrame,
                settings,
                xdsSettings,
                demoMode,
                exportLocation,
                workflowSettings,
                _longRunningOperationsNotificator,
                callerId,
                ExportFilenameResolver.Resolve(
                    !string.IsNullOrWhiteSpace(fileName)
                        ? fileName
                        : exportLocation?.DefaultFilename, 
                    project,
                    names.Aggregate((total, part) => total + "_" + part.ToLower()),
                    sourceVideo.ToString(),
                    _httpContextAccessor.HttpContext?.User.Identity?.Name,
                    OperationType.ExportEmbedCC
                    )
            );
            // Whatever EnqueueOperation returns is discarded; if it is a task, this method neither
            // awaits it nor sees its failures in the catch below, so success here means only that
            // the operation was queued.
            _ = _longRunningOperationsScheduler.EnqueueOperation(exportEmbedCc);

            // The DTO is taken right after queuing, so it reflects the operation's initial state;
            // clients follow progress through later queries or notifications.
            return new SuccessWithPayload<OperationDto>(OperationDto.ToDto(exportEmbedCc));
        }
        catch (Exception e)
        {
            // Uses e.Message only, so the group sees no stack trace; if this hub call itself
            // throws, that exception leaves the method instead of the Failure.
            await _hubContext.Clients.Group($"file-updates-{projectId}").NotifyProjectException(e.Message);
            return new Failure("An error occurred while invoking CreateExportEmbedCCOperation. Error: " + e.Message);
        }
    }

    /// <summary>
    /// Same flow as the embed-CC export, producing one combined teletext operation from all
    /// programs; the source video goes to the filename resolver as its Path.
    /// </summary>
    public async Task<Result> CreateExportTeletextOperation(
        Guid projectId,
        Guid[] programIds,
        GlimPath sourceVideo,
        double offset,
        bool dropFrame,
        string settings,
        string fileName,
        string exportLocationId,
        string workflowSettings,
        bool demoMode = true,
        string callerId = ""
    )
    {
        try
        {
            var (project, programs) = await GetProjectAndPrograms(projectId, programIds);

            var ttmls = programs.Select(p => p.Ttml).ToArray();
            var names = programs.Select(p => p.Name).ToArray();

            var exportLocation = GetExportLocation(exportLocationId);

            // The notificator comes after callerId here, the reverse of ExportEmbedCC's order;
            // both are positional, so keep each constructor's own order when editing.
            ExportTeletext operation = new
            (
                null,
                _teletextLogger,
                _serviceProvider,
                projectId,
                names,
                project.Name,
                ttmls,
                sourceVideo,
                offset,
                dropFrame,
                settings,
                demoMode,
                exportLocation,
                workflowSettings,
                callerId,
                _longRunningOperationsNotificator,
                ExportFilenameResolver.Resolve(
                    !string.IsNullOrWhiteSpace(fileName) ? fileName : exportLocation?.DefaultFilename,
                    project,
                    names.Aggregate((total,part) => total + "_" + part.ToLower()),
                    sourceVideo.Path,
                    _httpContextAccessor.HttpContext?.User.Identity?.Name,
                    OperationType.ExportTeletext)
            );
            _ = _longRunningOperationsScheduler.EnqueueOperation(operation);

            return new SuccessWithPayload<OperationDto>(OperationDto.ToDto(operation));
        }
        catch (Exception e)
        {
            await _hubContext.Clients.Group($"file-updates-{projectId}").NotifyProjectException(e.Message);
            return new Failure("An error occurred while invoking CreateExportTeletextOperation. Error: " + e.Message);
        }
    }

    /// <summary>
    /// Mirrors the teletext export step for step, differing only in the operation type, its logger
    /// and the OperationType used for the filename.
    /// </summary>
    public async Task<Result> CreateExportDvbTeletextOperation(
        Guid projectId,
        Guid[] programIds,
        GlimPath sourceVideo,
        double offset,
        bool dropFrame,
        string settings,
        string fileName,
        string exportLocationId,
        string workflowSettings,
        bool demoMode = true,
        string callerId = ""
    )
    {
        try
        {
            var (project, programs) = await GetProjectAndPrograms(projectId, programIds);

            var ttmls = programs.Select(p => p.Ttml).ToArray();
            var names = programs.Select(p => p.Name).ToArray();

            var exportLocation = GetExportLocation(exportLocationId);
            ExportDvbTeletext operation = new
            (
                null,
                _dvbTeletextLogger,
                _serviceProvider,
                projectId,
                names,
                project.Name,
                ttmls,
                sourceVideo,
                offset,
                dropFrame,
                settings,
                demoMode,
                exportLocation,
                workflowSettings,
                callerId,
                _longRunningOperationsNotificator,                
                ExportFilenameResolver.Resolve(
                    !string.IsNullOrWhiteSpace(fileName) ? fileName : exportLocation?.DefaultFilename,
                    project,
                    names.Aggregate((total,part) => total + "_" + part.ToLower()),
                    sourceVideo.Path,
                    _httpContextAccessor.HttpContext?.User.Identity?.Name,
                    OperationType.ExportDvbTeletext)
            );
            _ = _longRunningOperationsScheduler.EnqueueOperation(operation);

            return new SuccessWithPayload<OperationDto>(OperationDto.ToDto(operation));
        }
        catch (Exception e)
        {
            await _hubContext.Clients.Group($"file-updates-{projectId}").NotifyProjectException(e.Message);
            return new Failure("An error occurred while invoking CreateExportDvbTeletextOperation. Error: " + e.Message);
        }
    }

    /// <summary>
    /// Burns subtitles into the video once per program, so N program ids yield N independent
    /// operations, all sharing one export location and filename template.
    /// </summary>
    public async Task<Result> CreateExportSubtitleBurnInOperation(
        Guid projectId,
        Guid[] programIds,
        GlimPath sourceVideo,
        int width,
        int height,
        string format,
        int bitrate,
        double offset,
        string fileName,
        string exportLocationId,
        string workflowSettings,
        bool demoMode = true,
        string callerId = ""
    )
    {
        try
        {
            var (project, programs) = await GetProjectAndPrograms(projectId, programIds);

            // Sized by the requested id count; since GetProjectAndPrograms throws on any missing
            // id, the final count equals programIds.Length.
            List<ExportSubtitleBurnIn> operations = new(programIds.Length);
            
            var exportLocation = GetExportLocation(exportLocationId);

            // Each iteration queues its operation before building the next, so if a later
            // constructor throws, earlier operations stay queued even though the call returns a
            // Failure.
            foreach (var program in programs)
            {
                // The final argument is true whenever more than one program id was sent, telling
                // every operation in the batch that it is one of several.
                ExportSubtitleBurnIn operation = new
                (
                    null,
                    _burninLogger,
                    _serviceProvider,
                    projectId,
                    project.Name,
                    program.Name,
                    program.Ttml,
                    sourceVideo,
                    width,
                    height,
                    format,
                    bitrate,
                    offset,
                    demoMode,
                    exportLocation,
                    workflowSettings,
                    _longRunningOperationsNotificator,
                    callerId,
                    ExportFilenameResolver.Resolve(
                        !string.IsNullOrWhiteSpace(fileName) ? fileName : exportLocation?.DefaultFilename,
                        project,
                        program.Name,
                        sourceVideo.ToString(),
                        _httpContextAccessor.HttpContext?.User.Identity?.Name,
                        OperationType.ExportSubtitleBurnIn),
                    programIds.Length > 1
                );
                // Queued one at a time in program order; this loop imposes no ordering between
                // their executions.
                _ = _longRunningOperationsScheduler.EnqueueOperation(operation);

                operations.Add(operation);
            }

            // The query runs lazily over the completed list, so the payload enumerates one DTO per
            // queued operation.
            return new SuccessWithPayload<IEnumerable<OperationDto>>
                ((from o in operations select OperationDto.ToDto(o)));
        }
        catch (Exception e)
        {
            await _hubContext.Clients.Group($"file-updates-{projectId}").NotifyProjectException(e.Message);
            return new Failure("An error occurred while invoking CreateExportSubtitleBurnInOperation. Error: " + e.Message);
        }
    }

    /// <summary>
    /// Produces one overlay export per program; it needs no source video or service provider, and
    /// the filename template is resolved against the project's VideoFile.
    /// </summary>
    public async Task<Result> CreateExportSubtitleOverlayOperation(
        Guid projectId,
        Guid[] programIds,
        double framerate,
        int width,
        int height,
        double offset,
        string fileName,
        string exportLocationId,
        string workflowSettings,
        bool demoMode = true,
        string callerId = ""
    )
    {
        try
        {
            var (project, programs) = await GetProjectAndPrograms(projectId, programIds);

            List<ExportSubtitleOverlay> operations = new(programIds.Length);
            
            var exportLocation = GetExportLocation(exportLocationId);

            foreach (var program in programs)
            {
                // The framerate, width and height from the request apply unchanged to every
                // program in the batch.
                ExportSubtitleOverlay operation = new
                (
                    null,
                    _overlayLogger,
                    projectId,
                    project.Name,
                    program.Name,
                    program.Ttml,
                    framerate,
                    width,
                    height,
                    offset,
                    demoMode,
                    exportLocation,
                    workflowSettings,
                    _longRunningOperationsNotificator,
                    callerId,
                    ExportFilenameResolver.Resolve(
                        !string.IsNullOrWhiteSpace(fileName) ? fileName : exportLocation?.DefaultFilename,
                        project,
                        program.Name,
                        project.VideoFile,
                        _httpContextAccessor.HttpContext?.User.Identity?.Name,
                        OperationType.ExportSubtitleOverlay),
                    programIds.Length > 1
                );
                _ = _longRunningOperationsScheduler.EnqueueOperation(operation);

                operations.Add(operation);
            }
            
            return new SuccessWithPayload<IEnumerable<OperationDto>>
                ((from o in operations select OperationDto.ToDto(o)));
        }
        catch (Exception e)
        {
            await _hubContext.Clients.Group($"file-updates-{projectId}").NotifyProjectException(e.Message);
            return new Failure("An error occurred while invoking CreateExportSubtitleOverlayOperation. Error: " + e.Message);
        }
    }

    /// <summary>
    /// Exports one caption file per program with a shared format, framerate and drop-frame setting;
    /// options is a raw string passed through untouched.
    /// </summary>
    public async Task<Result> CreateExportCaptionFileOperation(
        Guid projectId,
        Guid[] programIds,
        string format,
        double framerate,
        bool dropFrame,
        string fileName,
        string exportLocationId,
        string options,
        string workflowSettings,
        bool demoMode = true,
        string callerId = ""
    )
    {
        // Logs the options before the try, so it runs even for requests that later fail, and it
        // uses the burn-in logger rather than a caption-specific one.
        _burninLogger.LogInformation("export options: {options}", options);
        try
        {
            var (project, programs) = await GetProjectAndPrograms(projectId, programIds);

            List<ExportCaptionFile> operations = new(programIds.Length);
            
            var exportLocation = GetExportLocation(exportLocationId);

            foreach (var program in programs)
            {
                ExportCaptionFile operation = new
                (
                    null,
                    projectId,
                    project.Name,
                    program.Name,
                    program.Ttml,
                    format,
                    framerate,
                    dropFrame,
                    demoMode,
                    options,
                    callerId,
                    ExportFilenameResolver.Resolve(
                        !string.IsNullOrWhiteSpace(fileName) ? fileName : exportLocation?.DefaultFilename,
                        project,
                        program.Name,
                        project.VideoFile,
                        _httpContextAccessor.HttpContext?.User.Identity?.Name,
                        OperationType.ExportCaption),
                    exportLocation,
                    workflowSettings,
                    programIds.Length > 1
                );
                _ = _longRunningOperationsScheduler.EnqueueOperation(operation);

                operations.Add(operation);
            }

            return new SuccessWithPayload<IEnumerable<OperationDto>>
                ((from o in operations select OperationDto.ToDto(o)));
        }
        catch (Exception e)
        {
            await _hubContext.Clients.Group($"file-updates-{projectId}").NotifyProjectException(e.Message);
            return new Failure("An error occurred while invoking CreateExportCaptionFileOperation. Error: " + e.Message);
        }
    }
    
    /// <summary>
    /// Builds one combined operation for all programs, even though the payload is a collection;
    /// wrapping it in a list keeps the response shape the same as the per-program exports.
    /// </summary>
    public async Task<Result> CreateExportAvidOperation(
        Guid projectId,
        Guid[] programIds,
        double framerate,
        bool dropFrame,
        double offset,
        string fileName,
        string exportLocationId,
        string xdsSettings,
        string channelSettings,
        string workflowSettings,
        bool demoMode = true,
        string callerId = ""
    )
    {
        try
        {
            var (project, programs) = await GetProjectAndPrograms(projectId, programIds);

            // This list only ever holds the single combined operation added below.
            List<ExportAvid> operations = new(programIds.Length);
            
            var exportLocation = GetExportLocation(exportLocationId);

            // The filename uses only the first program's name; with no program ids, First throws
            // InvalidOperationException and the request ends as a Failure.
            ExportAvid exportAvid = new
            (
                null,
                projectId,
                project.Name,
                programs.Select(p => p.Name).ToArray(),
                programs.Select(p => p.Ttml).ToArray(),
                framerate,
                dropFrame,
                offset,
                demoMode,
                ExportFilenameResolver.Resolve(
                    !string.IsNullOrWhiteSpace(fileName) ? fileName : exportLocation?.DefaultFilename, 
                    project,
                    programs.First().Name,
                    project.VideoFile,
                    _httpContextAccessor.HttpContext?.User.Identity?.Name,
                    OperationType.ExportAvid),
                exportLocation,
                xdsSettings,
                channelSettings,
                workflowSettings,
                _longRunningOperationsNotificator,
                callerId,
                programIds.Length > 1
            );
            _ = _longRunningOperationsScheduler.EnqueueOperation(exportAvid);

            // Added after queuing purely so the return statement can map a collection.
            operations.Add(exportAvid);
            
            return new SuccessWithPayload<IEnumerable<OperationDto>>
                ((from o in operations select OperationDto.ToDto(o)));
        }
        catch (Exception e)
        {
            await _hubContext.Clients.Group($"file-updates-{projectId}").NotifyProjectException(e.Message);
            return new Failure("An error occurred while invoking CreateExportAvidOperation. Error: " + e.Message);
        }
    }
    
    /// <summary>
    /// Same structure as the Avid export, producing one combined operation for all programs; the
    /// OperationType passed to the resolver differs.
    /// </summary>
    public async Task<Result> CreateExportMccOperation(
        Guid projectId,
        Guid[] programIds,
        double framerate,
        bool dropFrame,
        double offset,
        string fileName,
        string exportLocationId,
        string xdsSettings,
        string channelSettings,
        string workflowSettings,
        bool demoMode = true,
        string callerId = ""
    )
    {
        try
        {
            var (project, programs) = await GetProjectAndPrograms(projectId, programIds);

            List<ExportMcc> operations = new(programIds.Length);
            
            var exportLocation = GetExportLocation(exportLocationId);

            // As with Avid, the filename comes from the first program only, and an empty id list
            // fails at First.
            ExportMcc exportMcc = new
            (
                null,
                projectId,
                project.Name,
                programs.Select(p => p.Name).ToArray(),
                programs.Select(p => p.Ttml).ToArray(),
                framerate,
                dropFrame,
                offset,
                demoMode,
                ExportFilenameResolver.Resolve(
                    !string.IsNullOrWhiteSpace(fileName) ? fileName : exportLocation?.DefaultFilename, 
                    project,
                    programs.First().Name,
                    project.VideoFile,
                    _httpContextAccessor.HttpContext?.User.Identity?.Name,
                    OperationType.ExportMcc),
                exportLocation,
                xdsSettings,
                channelSettings,
                workflowSettings,
                _longRunningOperationsNotificator,
                callerId,
                programIds.Length > 1
            );
            _ = _longRunningOperationsScheduler.EnqueueOperation(exportMcc);

            operations.Add(exportMcc);
            
            return new SuccessWithPayload<IEnumerable<OperationDto>>
                ((from o in operations select OperationDto.ToDto(o)));
        }
        catch (Exception e)
        {
            await _hubContext.Clients.Group($"file-updates-{projectId}").NotifyProjectException(e.Message);
            return new Failure("An error occurred while invoking CreateExportMccOperation. Error: " + e.Message);
        }
    }
    
    /// <summary>
    /// Writes one subtitle file per program in the given format; it needs no timing, video or
    /// logger arguments.
    /// </summary>
    public async Task<Result> CreateExportSubtitleFileOperation(
        Guid projectId,
        Guid[] programIds,
        string format,
        string fileName,
        string exportLocationId,
        string workflowSettings,
        bool demoMode = true,
        string callerId = ""
    )
    {
        try
        {
            var (project, programs) = await GetProjectAndPrograms(projectId, programIds);

            List<ExportSubtitleFile> operations = new(programIds.Length);
            
            var exportLocation = GetExportLocation(exportLocationId);

            foreach (var program in programs)
            {
                ExportSubtitleFile operation = new
                (
                    null,
                    projectId,
                    project.Name,
                    program.Name,
                    program.Ttml,
                    format,
                    demoMode,
                    exportLocation,
                    workflowSettings,
                    callerId,
                    ExportFilenameResolver.Resolve(
                        !string.IsNullOrWhiteSpace(fileName) ? fileName : exportLocation?.DefaultFilename,
                        project,
                        program.Name,
                        project.VideoFile,
                        _httpContextAccessor.HttpContext?.User.Identity?.Name,
                        OperationType.ExportSubtitle),
                    programIds.Length > 1
                );
                _ = _longRunningOperationsScheduler.EnqueueOperation(operation);

                operations.Add(operation);
            }

            return new SuccessWithPayload<IEnumerable<OperationDto>>
                ((from o in operations select OperationDto.ToDto(o)));
        }
        catch (Exception e)
        {
            await _hubContext.Clients.Group($"file-updates-{projectId}").NotifyProjectException(e.Message);
            return new Failure("An error occurred while invoking CreateExportSubtitleFileOperation. Error: " + e.Message);
        }
    }

    /// <summary>
    /// Creates one TTML export per program, with profile, time format, optional framerate and
    /// aspect-ratio settings and language all shared except the language, which is matched to each
    /// program by position.
    /// </summary>
    public async Task<Result> CreateExportTtmlOperation(
        Guid projectId,
        Guid[] programIds,
        int profile,
        int timeFormat,
        bool setFramerate,
        double framerate,
        bool setAspectRatio,
        int arNumerator,
        int arDenominator,
        string[] language,
        string fileName,
        string extension,
        string exportLocationId,
        string workflowSettings,
        bool allowOverlaps,
        bool demoMode,
        string callerId = ""
    )
    {
        try
        {
            var (project, programs) = await GetProjectAndPrograms(projectId, programIds);

            List<ExportTtml> operations = new(programIds.Length);

            // Index into language, kept in step with the program loop so the i-th program gets the
            // i-th language.
            var langCount = 0;
            
            var exportLocation = GetExportLocation(exportLocationId);

            foreach (var program in programs)
            {
                // The language argument falls back to null when the array is null or too short:
                // with language ["en", "fr"] and three programs, the third export gets null; a
                // null array makes the comparison false, so every program gets null.
                ExportTtml exportTtml = new
                (
                    null,
                    projectId,
                    project.Name,
                    program.Name,
                    program.Ttml,
                    profile,
                    timeFormat,
                    setFramerate,
                    framerate,
                    setAspectRatio,
                    arNumerator,
                    arDenominator,
                    language?.Length > langCount ? language[langCount] : null,
                    allowOverlaps,
                    demoMode,
                    exportLocation,
                    workflowSettings,
                    callerId,
                    ExportFilenameResolver.Resolve(
                        !string.IsNullOrWhiteSpace(fileName) ? fileName : exportLocation?.DefaultFilename,
                        project,
                        program.Name,
                        project.VideoFile,
                        _httpContextAccessor.HttpContext?.User.Identity?.Name,
                        OperationType.ExportTtml),
                    extension,
                    programIds.Length > 1
                );
                _ = _longRunningOperationsScheduler.EnqueueOperation(exportTtml);

                operations.Add(exportTtml);
                // Incremented after queuing so the next program reads the next language slot.
                ++langCount;
            }

            return new SuccessWithPayload<IEnumerable<OperationDto>>
                ((from o in operations select OperationDto.ToDto(o)));
        }
        catch (Exception e)
        {
            await _hubContext.Clients.Group($"file-updates-{projectId}").NotifyProjectException(e.Message);
            return new Failure("An error occurred while invoking CreateExportTtmlOperation. Error: " + e.Message);
        }
    }

    /// <summary>
    /// Reduces the TTML document's language tag to its first two characters, for example "en-US" to
    /// "en". A null tag or one shorter than two characters yields null rather than a partial value.
    /// </summary>
    private string GetLanguageISO2(Program program)
    {
        var document = new TtmlWrapper(program.Ttml);
        var fullLanguage = document.Language;
        // The null-conditional Length makes a null language compare false, so shortLanguage is
        // null instead of Substring throwing.
        var shortLanguage = fullLanguage?.Length >= 2 ? fullLanguage.Substring(0, 2) : null;
        if (string.IsNullOrEmpty(shortLanguage) || shortLanguage.Length < 2)
        {
            return null;
        }

        return shortLanguage;
    }
    
    /// <summary>
    /// Queues a speech-to-text operation for a single program, attaching a speech service job only
    /// when the Speechmatics settings are complete, and passing DTO snapshots of the project and
    /// program rather than the loaded entities.
    /// </summary>
    public async Task<Result> CreateSpeechToTextOperation(
        Guid projectId,
        Guid programId,
        IEnumerable<int> selectedChannels,
        int trackNumber,
        AvidCredentials avidCredentials = null,
        string selectedSttProjectId = "",
        bool isOffsetted = false,
        string callerId = ""
    )
    {
        try
        {
            // Even with one id the loader returns a collection, and First picks its only entry.
            var (project, programs ) = await GetProjectAndPrograms(projectId, new[]{programId});
            var program = programs.First(); 
            SpeechmaticsJob speechmaticsJob = null;

            // Both checks must pass; an empty Url or an empty Token leaves speechmaticsJob null,
            // and the operation is still queued with it.
            if (!string.IsNullOrEmpty(_speechmaticsSettings?.CurrentValue?.Url))
            {
                if (!string.IsNullOrEmpty(_speechmaticsSettings?.CurrentValue?.Token))
                {
                    // May be null when the TTML has no usable language tag, in which case the job
                    // carries a null Language.
                    var language = GetLanguageISO2(program);
                    
                    // Fixed job options: "enhanced" operating point, no extra vocabulary, and
                    // speaker diarization with ">> " marking each speaker change.
                    speechmaticsJob = new SpeechmaticsJob
                    {
                        Language = language,
                        OperatingPoint = "enhanced",
                        AdditionalVocab = Array.Empty<string>(),
                        SpeakerDiarization = true,
                        SpeakerChangeIndicator = ">> ",
                    };
                }
            }
            
            // The project and program are converted to DTOs here, while the database scope's
            // entities are still in hand, so the queued operation does not depend on the disposed
            // context.
            SpeechToText operation = new
            (
                null,
                projectId,
                programId,
                program.Name,
                _serviceProvider,
                _speechLogger,
                _longRunningOperationsNotificator,
                _ttsSettings.CurrentValue,
                avidCredentials,
                selectedChannels,
                selectedSttProjectId,
                isOffsetted,
                callerId,
                trackNumber,
                ProjectFullDto.FromProject(project),
                ProgramDto.FromProgram(program),
                _speechmaticsSettings?.CurrentValue,
                speechmaticsJob
            );
            _ = _longRunningOperationsScheduler.EnqueueOperation(operation);

            return new SuccessWithPayload<OperationDto>(OperationDto.ToDto(operation));
        }
        catch (Exception e)
        {
            await _hubContext.Clients.Group($"file-updates-{projectId}").NotifyProjectException(e.Message);
            return new Failure("An error occurred while invoking CreateSpeechToTextOperation. Error: " + e.Message);
        }
    }
    
    /// <summary>
    /// Queues an auto-timestamp operation for selected captions of one program, using the project's
    /// video file and the chosen audio channels.
    /// </summary>
    public async Task<Result> CreateAutoTimeStampOperation(
        Guid projectId,
        Guid programId,
        IEnumerable<int> selectedChannels,
        int trackNumber,
        IEnumerable<ParagraphId> selectedCaptionIds,
        string language,
        bool isOffsetted = false,
        string callerId = ""
    )
    {
        try
        {
            var (project, programs ) = await GetProjectAndPrograms(projectId, new[]{programId});
            // Selects by id rather than by position, which gives the same result here since only
            // one id was loaded.
            var program = programs.First(p => p.Id == programId);           

            Operations.AutoTimeStamp operation = new
            (
                null,
                projectId,
                programId,
                program.Name,
                _serviceProvider,
                project.VideoFile,
                _longRunningOperationsNotificator,
                selectedChannels.ToList(),
                selectedCaptionIds,
                language,
                isOffsetted,
                callerId,
                trackNumber,
                ProjectFullDto.FromProject(project),
                ProgramDto.FromProgram(program)
            );
            _ = _longRunningOperationsScheduler.EnqueueOperation(operation);

            return new SuccessWithPayload<OperationDto>(OperationDto.ToDto(operation));
        }
        catch (Exception e)
        {
            await _hubContext.Clients.Group($"file-updates-{projectId}").NotifyProjectException(e.Message);
            return new Failure("An error occurred while invoking CreateAutoTimeStampOperation. Error: " + e.Message);
        }
    }    

    /// <summary>
    /// Queues a local transcription for one program with model, prompt, translation, timing
    /// refinement, an optional mark-in and mark-out range, normalisation and diarization options;
    /// the profanity filter is set after construction through an initializer.
    /// </summary>
    public async Task<Result> CreateLocalSpeechToTextOperation(
        Guid projectId,
        Guid programId,
        bool demoMode,
        IEnumerable<int> selectedChannels,
        int trackNumber,
        IEnumerable<ParagraphId> selectedCaptionIds,
        string language,
        string model,
        bool translate,
        string prompt,
        bool refineTiming,
        bool isOffsetted = false,
        double? markInTime = null,
        double? markOutTime = null,
        string normalizeMusic = null,
        NormalizeNonVerbal? normalizeNonVerbal = null,
        DiarizationOptions diarization = null,
        ProfanityWordList profanityFilter = null,
        string callerId = ""
        )
    {
        try
        {
            var (project, programs ) = await GetProjectAndPrograms(projectId, new[]{programId});
            var program = programs.First(p => p.Id == programId);           

            // selectedChannels is copied to a list before the operation is built, so a lazy
            // sequence from the caller is enumerated once, at request time.
            LocalSpeechToText operation = new
            (
                null,
                projectId,
                programId,
                demoMode,
                program.Name,
                _serviceProvider,
                project.VideoFile,
                _longRunningOperationsNotificator,
                selectedChannels.ToList(),
                selectedCaptionIds,
                language,
                isOffsetted,
                model,
                translate,
                prompt,
                refineTiming,
                markInTime,
                markOutTime,
                normalizeMusic,
                normalizeNonVerbal,
                diarization,
                callerId,
                trackNumber,
                ProjectFullDto.FromProject(project),
                ProgramDto.FromProgram(program)
            )
            {
                ProfanityFilter = profanityFilter
            };
            _ = _longRunningOperationsScheduler.EnqueueOperation(operation);

            return new SuccessWithPayload<OperationDto>(OperationDto.ToDto(operation));
        }
        catch (Exception e)
        {
            await _hubContext.Clients.Group($"file-updates-{projectId}").NotifyProjectException(e.Message);
            return new Failure("An error occurred while invoking CreateLocalSpeechToTextOperation. Error: " + e.Message);
        }
    }

    /// <summary>
    /// Translates captions from a source program into a target program of the same project, loading
    /// both in one database pass.
    /// </summary>
    public async Task<Result> CreateLocalTranslatorOperation(
        Guid projectId,
        Guid programId,
        bool demoMode,
        IEnumerable<ParagraphId> selectedCaptionIds,
        Guid sourceProgramId,
        string srcLanguage,
        string trgLanguage,
        LlmModels? model,
        bool validate,
        bool think,
        string prompt,
        ProfanityWordList profanityFilter = null,
        string callerId = ""
        )
    {
        try
        {
            // Both ids go through the loader, so a missing source or target program fails the
            // request before any operation exists.
            var (project, programs ) = await GetProjectAndPrograms(projectId, new[]{programId, sourceProgramId});
            var program = programs.First(p => p.Id == programId); 
            // When sourceProgramId equals programId the loader returns the same program twice, and
            // both lookups resolve to the first entry.
            var sourceProgram = programs.First(p => p.Id == sourceProgramId);
            
            LocalTranslator operation = new
            (
                null,
                projectId,
                programId,
                demoMode,
                program.Name,
                _serviceProvider,
                _longRunningOperationsNotificator,
                selectedCaptionIds,
                ProgramDto.FromProgram(sourceProgram),
                srcLanguage,
                trgLanguage,
                model,
                validate,
                think,
                prompt,
                callerId, 
                ProjectFullDto.FromProject(project),
                ProgramDto.FromProgram(program))
            {
                ProfanityFilter = profanityFilter
            };
            _ = _longRunningOperationsScheduler.EnqueueOperation(operation);

            return new SuccessWithPayload<OperationDto>(OperationDto.ToDto(operation));
        }
        catch (Exception e)
        {
            await _hubContext.Clients.Group($"file-updates-{projectId}").NotifyProjectException(e.Message);
            return new Failure("An error occurred while invoking CreateLocalTranslatorOperation. Error: " + e.Message);
        }
    }

    /// <summary>
    /// Queues extraction of embedded captions from one caption channel of the program's media, with
    /// an option to skip video data.
    /// </summary>
    public async Task<Result> CreateExtractEmbeddedCaptionsOperation(
        Guid projectId,
        Guid programId,
        int channel,
        bool skipVideoData,
        bool demoMode = true,
        string callerId = ""
    )
    {
        try
        {
            var (project, programs ) = await GetProjectAndPrograms(projectId, new[]{programId});

            // The operation gets DTO copies of the project and of the only program loaded.
            var operation = new ExtractEmbededCaptions
            (
                null,
                projectId,
                programId,
                channel,
                skipVideoData,
                demoMode,
                _serviceProvider,
                _longRunningOperationsNotificator,
                callerId,
                ProjectFullDto.FromProject(project),
                ProgramDto.FromProgram(programs.First())
            );
            _ = _longRunningOperationsScheduler.EnqueueOperation(operation);

            return new SuccessWithPayload<OperationDto>(OperationDto.ToDto(operation));
        }
        catch (Exception e)
        {
            await _hubContext.Clients.Group($"file-updates-{projectId}").NotifyProjectException(e.Message);
            return new Failure("An error occurred while invoking CreateExtractEmbeddedCaptionsOperation. Error: " + e.Message);
        }
    }

    /// <summary>
    /// Reads ProcessingHost from the scheduler's full operation record; no lookup or existence
    /// check is done here.
    /// </summary>
    public string GetOperationProcessingHost(Guid operationId)
    {
        return _longRunningOperationsScheduler.GetFullOperation(operationId).ProcessingHost;
    }
    
    /// <summary>
    /// Streams the stored result of a finished operation straight from the scheduler, wrapped as an
    /// MVC FileStreamResult.
    /// </summary>
    public FileStreamResult GetResultStreamForOperation(Guid operationId)
    {
        return _longRunningOperationsScheduler.GetResultStreamForOperation(operationId);
    }
    
    /// <summary>
    /// The operation queries return the scheduler's DTO views unchanged, either for all projects or
    /// for one project.
    /// </summary>
    public IEnumerable<OperationDto> GetAllOperations()
    {
        return _longRunningOperationsScheduler.GetAllOperations();
    }

    public IEnumerable<OperationDto> GetOperationsForProject(Guid projectId)
    {
        return _longRunningOperationsScheduler.GetOperationsForProject(projectId);
    }

    public Operation GetFullOperation(Guid operationId)
    {
        return _longRunningOperationsScheduler.GetFullOperation(operationId);
    }

    /// <summary>
    /// Passes projectId as well, so the scheduler can match the result to its project.
    /// </summary>
    public Task<Result> DeleteOperationResult(Guid operationId, Guid projectId)
    {
        return _longRunningOperationsScheduler.DeleteOperationResult(operationId, projectId);
    }

    /// <summary>
    /// Cancels through the in-process worker only; CancelOperation below goes through the scheduler
    /// instead.
    /// </summary>
    public Result CancelLocalOperation(Guid operationId)
    {
        return _worker.CancelOperation(operationId);
    }

    /// <summary>
    /// Awaits the scheduler's cancellation and returns its Result unchanged.
    /// </summary>
    public async Task<Result> CancelOperation(Guid operationId)
    {
        var result = await _longRunningOperationsScheduler.CancelOperation(operationId);
        return result;
    }

    /// <summary>
    /// Resolves an export location from the live settings list, and never returns null.
    /// </summary>
    private ExportLocation GetExportLocation(string exportLocationId)
    {
        ExportLocation exportLocation;
        // An empty or null id means the caller wants the location whose Name is exactly "Default",
        // compared case-sensitively.
        if (!string.IsNullOrEmpty(exportLocationId))
        {
            // The id is parsed inside the predicate, so a malformed id throws FormatException only
            // when the list has at least one entry; on an empty list the predicate never runs and
            // the fallback below applies.
            exportLocation = _exportSettings.CurrentValue.FirstOrDefault
                (exportLocation => exportLocation.Id == Guid.Parse(exportLocationId));
        }
        else
        {
            exportLocation = _exportSettings.CurrentValue.FirstOrDefault
                (exportLocation => exportLocation.Name == "Default");
        }

        // Covers both an unknown id and a missing "Default" entry, so callers receive a blank
        // location whose DefaultFilename is probably unset.
        if (exportLocation == null)
        {
            exportLocation = new ExportLocation();
        }

        return exportLocation;
    }

    /// <summary>
    /// Loads the project and each requested program, in the order of programIds, from a database
    /// context scoped to this call. Programs come back with their Document and its Paragraphs
    /// already loaded, because the context is disposed when the method returns. Any missing id
    /// aborts the whole load with an exception.
    /// </summary>
    private async Task<(Project, ICollection<Program>)> GetProjectAndPrograms(
        Guid projectId,
        IEnumerable<Guid> programIds
    )
    {
        // A fresh scope gives this call its own database context, independent of whatever scope
        // the gateway instance itself belongs to.
        using var scope = _serviceProvider.CreateScope();
        
        // The context is disposed explicitly as well as through its scope; either way it is gone
        // once the tuple is returned.
        using var dbContext = scope.ServiceProvider.GetRequiredService<StanzaDbContext>();
        
        // FindAsync looks up by primary key and can return an entity the context is already
        // tracking without a query.
        var project = await dbContext.Projects.FindAsync(projectId);
        
        if (project == null)
        {
            // Signals a missing record through ArgumentNullException; callers catch it and report
            // its message.
            throw new ArgumentNullException(nameof(project), $"Cannot find project with id {projectId}");
        }

        var programs = new List<Program>();

        // One query per id, so duplicate ids produce duplicate entries, and ordering follows the
        // input rather than the database.
        foreach (var programId in programIds)
        {
            // The explicit generic arguments on ThenInclude fix the include chain as Program to
            // TtmlDocument to its ordered paragraph set, so the paragraphs load in this same
            // query.
            var program = await dbContext.Programs.Include(p => p.Document)
            .ThenInclude<Program, TtmlDocument, OrderedReferenceSet<Paragraph>>(d => d.Paragraphs)
              .FirstOrDefaultAsync(p => p.Id == programId);

            if (program == null)
            {
                throw new ArgumentNullException(nameof(program), $"Cannot find program with id {programId}");
            }

            // The returned list may hold fewer distinct programs than entries when ids repeat.
            programs.Add(program);
        }

        return (project, programs);
    }

    /// <summary>
    /// Answers only for operations held by this process's worker.
    /// </summary>
    public bool IsRunningOperation(Guid operationId)
    {
        return _worker.IsRunningOperation(operationId);
    }

    /// <summary>
    /// Called once the operation's resource is available, so the worker starts it now instead of
    /// waiting its turn.
    /// </summary>
    public void ResourceGranted(Operation operation)
    {
        _worker.ProcessOperationNow(operation);
    }

    /// <summary>
    /// Moves the operation up in the scheduler's queue and returns the scheduler's Result as is.
    /// </summary>
    public async Task<Result> PrioritizeOperation(Guid operationId)
    {
        var result = await _longRunningOperationsScheduler.PrioritizeOperation(operationId);
        return result;
    }
}
