/*
 * SignalR hub methods that apply caption edits to a program's timed-text document and broadcast
 * the validation results. Each editing method runs the same sequence: it checks the EditCaptions
 * permission, refuses the edit while a draft-producing operation is running on the program, and
 * calls BeginEdit to get the project, program, document and a starting state. It then changes the
 * chosen paragraphs and passes that starting state to CompleteEdit along with an undo/redo kind.
 * Finally, it validates and sends the results to the program's
 * "program-updates-{projectId}-{programId}" group. The hub instances share only the injected
 * services and a few static values.
 */
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Mediator;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Obratia.Glimpse.Core;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Converters.Workflow;
using Obratia.Stanza.Licensing;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.Sessions;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.TimedTextSpeech;
using Obratia.Stanza.Ttml;
using Obratia.Stanza.TtmlWrapperProvisioning;
using Obratia.Stanza.UndoRedo;
using Obratia.Stanza.Validation;
using Microsoft.AspNetCore.Http;
using System.Xml;

namespace Obratia.Stanza.SignalR;

public partial class ProjectHub : Hub<IUpdatesClient>
{
    private readonly StanzaDbContext _dbContext;
    private readonly ILongRunningOperationsGateway _longRunningOperationsGateway;
    private readonly IUndoRedoProvider undoRedoProvider;
    private readonly ISessionManager _sessionManager;
    private readonly ITimedTextSpeechOperations _timedTextSpeechOperations;
    private readonly IPhysicalPathResolver _physicalPathResolver;
    private readonly ITtmlWrapperProvider _ttmlWrapperProvider;
    private readonly TtmlImporter _ttmlImporter;
    private readonly SpellCheck _checker;
    /// <summary>
    /// Fixed for the life of the hub instance: true when the license provider reports no valid
    /// license at construction time.
    /// </summary>
    private readonly bool demoMode;

    private readonly IUserAuthenticator _userAuthenticator;
    private readonly IMediator _mediator;
    private readonly DibProperties _dibProperties;
    private readonly Microsoft.Extensions.Logging.ILogger<ProjectHub> _logger;
    /// <summary>
    /// Compared by string with each operation's Status, which OperationDto carries as the status's
    /// name.
    /// </summary>
    private static readonly string RunningOperationStatus = LongRunningOperations.Operations.OperationStatus.Running.ToString();
    /// <summary>
    /// Encoding choices offered with display labels. The labels are not the encodings' own names;
    /// for example, "Unicode" is paired with UTF-8.
    /// </summary>
    private static readonly IEnumerable<EncodingDto> Encodings = [
        new() { Encoding = Encoding.Default, Name = "Default"},
        new() { Encoding = Encoding.UTF8, Name = "Unicode" },
        new() { Encoding = Encoding.Latin1, Name = "Latin1" },
        new() { Encoding = Encoding.GB2312, Name = "GB2312" },
        new() { Encoding = Encoding.BIG5, Name = "BIG5" },
        new() { Encoding = Encoding.EUCCN, Name = "EUCCN" }
    ];

    /// <summary>
    /// Generated once per process when the type is first used, so every hub instance shares the
    /// same value, but it changes on each restart.
    /// </summary>
    private static readonly string STANZA_CLIPBOARD_ID = Guid.NewGuid().ToString();

    public const string ProjectsGroup = "projects";

    private static HttpClient _httpClient;

    public ProjectHub(
        StanzaDbContext dbContext,
        ILongRunningOperationsGateway longRunningOperationsGateway,
        IUndoRedoProvider undoRedoProvider,
        ILicenseProvider licenseProvider,
        ISessionManager sessionManager,
        ITimedTextSpeechOperations timedTextSpeechOperations,
        IPhysicalPathResolver physicalPathResolver,
        ITtmlWrapperProvider ttmlWrapperProvider,
        TtmlImporter ttmlImporter,
        SpellCheck checker,
        IUserAuthenticator userAuthenticator,
        DibProperties dibProperties,
        Microsoft.Extensions.Logging.ILogger<ProjectHub> logger,
        IMediator mediator)
    {
        _dbContext = dbContext;
        _longRunningOperationsGateway = longRunningOperationsGateway;
        this.undoRedoProvider = undoRedoProvider;
        // The inversion means a missing or invalid license turns demo mode on.
        demoMode = !licenseProvider.HasValidLicense;
        _sessionManager = sessionManager;
        _timedTextSpeechOperations = timedTextSpeechOperations;
        _physicalPathResolver = physicalPathResolver;
        _ttmlWrapperProvider = ttmlWrapperProvider;
        _ttmlImporter = ttmlImporter;
        _checker = checker;
        _userAuthenticator = userAuthenticator;
        _mediator = mediator;
        _dibProperties = dibProperties;
        _logger = logger;
    }

    public override Task OnDisconnectedAsync(Exception exception)
    {
        // The null-conditional chain passes a null address when the HTTP context or remote IP is
        // unavailable. Sessions are still matched by connection id.
        _sessionManager.RemoveAllSessionForConnectionAsync(Context.GetHttpContext()?.Connection.RemoteIpAddress?.ToString(), Context.ConnectionId);
        return base.OnDisconnectedAsync(exception);
    }

    /// <summary>
    /// Whether a program is locked because a long-running AI operation's draft results are being applied onto it,
    /// so it shouldn't be edited until that operation finishes (and so we don't lose those results).
    /// </summary>
    private bool IsLockedByDraftResults(Guid programId)
    {
        // The operations list program ids as strings. The id is compared case-insensitively, so
        // upper-case GUID text still matches Guid.ToString's lower-case form.
        var programKey = programId.ToString();
        // All three conditions must hold. An operation with draft results that is no longer
        // Running, or one with a null ProgramIds list, does not lock the program.
        return _longRunningOperationsGateway.GetAllOperations().Any(operation =>
            operation.ResultsAreDraft && operation.Status == RunningOperationStatus &&
            operation.ProgramIds != null && operation.ProgramIds.Contains(programKey, StringComparer.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Sets the same text alignment and region on every selected paragraph. Only the selected
    /// paragraphs are revalidated afterwards, unlike the timing edits, which revalidate the whole
    /// document.
    /// </summary>
    public async Task<Result> Align(Guid projectId, Guid programId, IReadOnlyCollection<ParagraphId> paragraphIds, string justification, string region)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
        {
            return new NotAuthorized();
        }

        // The lock check runs before BeginEdit, so a refused edit loads nothing and records no
        // undo step.
        if (IsLockedByDraftResults(programId))
        {
            return new Locked("This program is read-only until the transcription running on it finishes.");
        }

        // The beginState captured here must be handed back to CompleteEdit so the change is
        // recorded as one undo/redo step of the given kind.
        var (project, program, ttml, beginState) = await BeginEdit(projectId, programId);

        ttml.BatchUpdate(paragraphIds, p =>
        {
            p.TextAlign = justification;
            p.Region = region;
        });

        await CompleteEdit(UndoRedoOperationKind.Align, project, program, beginState);
        var validations = TtmlValidation.Validate(paragraphIds, ttml, project.Configuration);
        // Results are sent at most 500 per client call; for example, 1,200 results go out as three
        // messages of 500, 500 and 200.
        foreach (var chunk in validations.Chunk(500))
        {
            await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionBatchValidated(chunk);
        }
        return new Success();
    }

    /// <summary>
    /// Shifts both ends of each selected caption by the same amount. For example, begin 10 and end
    /// 12 with time -1.5 become 8.5 and 10.5. Nothing here clamps the result at zero.
    /// </summary>
    public async Task<Result> AddTime(Guid projectId, Guid programId, IReadOnlyCollection<ParagraphId> paragraphIds, float time)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
        {
            return new NotAuthorized();
        }

        if (IsLockedByDraftResults(programId))
        {
            return new Locked("This program is read-only until the transcription running on it finishes.");
        }

        var (project, program, ttml, beginState) = await BeginEdit(projectId, programId);

        ttml.BatchUpdate(paragraphIds, p =>
        {
            // A paragraph without a begin or end time keeps it null rather than gaining one.
            if (p.Begin is { } begin)
            {
                p.Begin = begin + time;
            }

            if (p.End is { } end)
            {
                p.End = end + time;
            }
        });

        await CompleteEdit(UndoRedoOperationKind.AddTime, project, program, beginState);
        // Revalidates every paragraph in the document, not just the shifted ones, and broadcasts
        // all results in chunks.
        var validations = TtmlValidation.ValidateAll(ttml, project.Configuration, false, false);
        foreach (var chunk in validations.Chunk(500))
        {
            await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionBatchValidated(chunk);
        }
        return new Success();
    }

    /// <summary>
    /// Removes the begin and end times from each selected paragraph. The change is recorded under
    /// the generic BatchUpdate undo kind, since no dedicated kind is used here.
    /// </summary>
    public async Task<Result> ClearTimes(Guid projectId, Guid programId, IReadOnlyCollection<ParagraphId> paragraphIds)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
        {
            return new NotAuthorized();
        }

        if (IsLockedByDraftResults(programId))
        {
            return new Locked("This program is read-only until the transcription running on it finishes.");
        }

        var (project, program, ttml, beginState) = await BeginEdit(projectId, programId);

        ttml.BatchUpdate(paragraphIds, p =>
        {
            p.Begin = null;
            p.End = null;
        });

        await CompleteEdit(UndoRedoOperationKind.BatchUpdate, project, program, beginState);
        var validations = TtmlValidation.ValidateAll(ttml, project.Configuration, false, false);
        foreach (var chunk in validations.Chunk(500))
        {
            await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionBatchValidated(chunk);
        }
        return new Success();
    }

    /// <summary>
    /// Scales each time's distance from the anchor `time` by `rate`. For example, with time 10 and
    /// rate 2, begin 12 becomes (12-10)*2+10 = 14 and end 15 becomes 20. A time equal to the anchor
    /// stays put, a rate below 1 pulls times toward the anchor, and rate 0 collapses them all onto
    /// it.
    /// </summary>
    public async Task<Result> StretchTime(Guid projectId, Guid programId, IReadOnlyCollection<ParagraphId> paragraphIds, float time, float rate)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
        {
            return new NotAuthorized();
        }

        if (IsLockedByDraftResults(programId))
        {
            return new Locked("This program is read-only until the transcription running on it finishes.");
        }

        var (project, program, ttml, beginState) = await BeginEdit(projectId, programId);

        ttml.BatchUpdate(paragraphIds, p =>
        {
            if (p.Begin is { } begin)
            {
                p.Begin = (begin - time) * rate + time;
            }

            if (p.End is { } end)
            {
                p.End = (end - time) * rate + time;
            }
        });

        await CompleteEdit(UndoRedoOperationKind.StretchTime, project, program, beginState);
        var validations = TtmlValidation.ValidateAll(ttml, project.Configuration, false, false);
        foreach (var chunk in validations.Chunk(500))
        {
            await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionBatchValidated(chunk);
        }
        return new Success();
    }

    /// <summary>
    /// Reflows each selected paragraph within the project's maximum line length and line count,
    /// then writes the reflowed markup back by paragraph id.
    /// </summary>
    public async Task<Result> Compress(Guid projectId, Guid programId, IReadOnlyCollection<ParagraphId> paragraphIds)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
        {
            return new NotAuthorized();
        }

        if (IsLockedByDraftResults(programId))
        {
            return new Locked("This program is read-only until the transcription running on it finishes.");
        }

        var (project, program, ttml, beginState) = await BeginEdit(projectId, programId);

        ttml.BatchUpdate(paragraphIds, p =>
        {
            var compressed = TTMLFormatting.Compress(p.XElement, project.Configuration.MaxLineLength, project.Configuration.MaxLineCount);
            // The markup is serialized with DisableFormatting, so no indentation or line breaks
            // are inserted into the caption text when it is stored back.
            ttml.UpdateParagraph(p.Id, compressed.ToString(System.Xml.Linq.SaveOptions.DisableFormatting));
        });

        await CompleteEdit(UndoRedoOperationKind.Compress, project, program, beginState);
        var validations = TtmlValidation.Validate(paragraphIds, ttml, project.Configuration);
        foreach (var chunk in validations.Chunk(500))
        {
            await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionBatchValidated(chunk);
        }
        return new Success();
    }

    /// <summary>
    /// Reflows each selected paragraph using only the maximum line length; the line count limit is
    /// not passed here. The result is written back by paragraph id in the same way as Compress.
    /// </summary>
    public async Task<Result> Expand(Guid projectId, Guid programId, IReadOnlyCollection<ParagraphId> paragraphIds)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
        {
            return new NotAuthorized();
        }

        if (IsLockedByDraftResults(programId))
        {
            return new Locked("This program is read-only until the transcription running on it finishes.");
        }

        var (project, program, ttml, beginState) = await BeginEdit(projectId, programId);

        ttml.BatchUpdate(paragraphIds, p =>
        {
            var expanded = TTMLFormatting.Expand(p.XElement, project.Configuration.MaxLineLength);
            ttml.UpdateParagraph(p.Id, expanded.ToString(System.Xml.Linq.SaveOptions.DisableFormatting));
        });

        await CompleteEdit(UndoRedoOperationKind.Expand, project, program, beginState);
        var validations = TtmlValidation.Validate(paragraphIds, ttml, project.Configuration);
        foreach (var chunk in validations.Chunk(500))
        {
            await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionBatchValidated(chunk);
        }
        return new Success();
    }

    public async Task<Result> SquareUp(Guid projectId, Guid programId, IReadOnlyCollection<ParagraphId> paragraphIds)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
        {
            return new NotAuthorized();
        }

        if (IsLockedByDraftResults(programId))
        {
            return new Locked("This program is read-only until the transcription running on it finishes.");
        }

        var (project, program, ttml, beginState) = await BeginEdit(projectId, programId);

        ttml.BatchUpdate(paragraphIds, p =>
        {
            // The squaring-up is driven by the document's language rather than by the project's
            // line limits.
            var squaredUp = TTMLFormatting.SquareUp(p.XElement, ttml.Language);
            // ReplaceNodes swaps only the child nodes, so the paragraph element keeps its own
            // attributes, such as timing and region. This writes into the element directly instead
            // of going through UpdateParagraph.
            p.XElement.ReplaceNodes(squaredUp.Nodes());
        });

        await CompleteEdit(UndoRedoOperationKind.SquareUp, project, program, beginState);
        var validations = TtmlValidation.Validate(paragraphIds, ttml, project.Configuration);
        foreach (var chunk in validations.Chunk(500))
        {
            await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionBatchValidated(chunk);
        }
        return new Success();
    }

    /// <summary>
    /// Moves the first word of the given paragraph into a neighbouring paragraph, within the
    /// maximum line length. The document's PullFirstWord returns the other paragraph it changed, or
    /// null when none was changed.
    /// </summary>
    public async Task<Result> PullFirstWord(Guid projectId, Guid programId, ParagraphId paragraphId)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
        {
            return new NotAuthorized();
        }

        if (IsLockedByDraftResults(programId))
        {
            return new Locked("This program is read-only until the transcription running on it finishes.");
        }

        var (project, program, ttml, beginState) = await BeginEdit(projectId, programId);

        var otherParagraphId = ttml.PullFirstWord(paragraphId, project.Configuration.MaxLineLength);
        await CompleteEdit(UndoRedoOperationKind.PullFirstWord, project, program, beginState);
        // Only the affected paragraphs are revalidated, and each one is sent individually rather
        // than as a batch.
        await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionValidated(TtmlValidation.ValidateSingle(paragraphId, ttml, project.Configuration));
        // The second notification is sent only when another paragraph was actually changed.
        if (otherParagraphId is { } pid)
        {
            await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionValidated(TtmlValidation.ValidateSingle(pid, ttml, project.Configuration));
        }
        return new Success();
    }

    /// <summary>
    /// Mirror of PullFirstWord: moves the given paragraph's last word out within the maximum line
    /// length. It then revalidates that paragraph and, when one is returned, the other changed
    /// paragraph.
    /// </summary>
    public async Task<Result> PushLastWord(Guid projectId, Guid programId, ParagraphId paragraphId)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
        {
            return new NotAuthorized();
        }

        if (IsLockedByDraftResults(programId))
        {
            return new Locked("This program is read-only until the transcription running on it finishes.");
        }

        var (project, program, ttml, beginState) = await BeginEdit(projectId, programId);

        var otherParagraphId = ttml.PushLastWord(paragraphId, project.Configuration.MaxLineLength);
        await CompleteEdit(UndoRedoOperationKind.PushLastWord, project, program, beginState);
        await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionValidated(TtmlValidation.ValidateSingle(paragraphId, ttml, project.Configuration));
        if (otherParagraphId is { } pid)
        {
            await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionValidated(TtmlValidation.ValidateSingle(pid, ttml, project.Configuration));
        }
        return new Success();
    }
}
