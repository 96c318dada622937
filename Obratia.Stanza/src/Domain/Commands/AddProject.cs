/*
 * Creates a project with one program from a command. The handler checks the create permission,
 * parses the optional due date, builds the program's TTML and only then reads the first project
 * status and saves the project. The TTML is either a default document or a conversion of a
 * subtitle file that is resolved to a physical path first. Rejections and import errors come back
 * as Result values such as NotAuthorized, InvalidCommand or Failure rather than as exceptions, and
 * none of them saves anything.
 */
using System.Globalization;
using Mediator;
using Microsoft.EntityFrameworkCore;
using Obratia.Glimpse.Core;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Converters;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.Ttml;

namespace Obratia.Stanza.Domain.Commands;

/// <summary>
/// Creates a project with one program. A subtitle file (a path the server can read) becomes the
/// program's captions; otherwise the program starts empty in the given language.
/// </summary>
public class AddProject : ICommand<Result>
{
    public string ProjectName { get; set; }
    public string VideoFile { get; set; }
    public bool? VideoFileOpen { get; set; }
    public string SubtitleFile { get; set; }
    public string DueDateTime { get; set; }
    public CaptionsConfigurationDto Configuration { get; set; }
    public string Language { get; set; }
    public string SelectedTimecodeTrack { get; set; }
    public string UserDefinedTimecode { get; set; }
    public bool IsDemoMode { get; set; }
}

public class AddProjectHandler : ICommandHandler<AddProject, Result>
{
    private readonly StanzaDbContext _dbContext;
    private readonly IUserAuthenticator _userAuthenticator;
    private readonly IPhysicalPathResolver _physicalPathResolver;
    private readonly DibProperties _dibProperties;

    public AddProjectHandler(StanzaDbContext dbContext, IUserAuthenticator userAuthenticator,
        IPhysicalPathResolver physicalPathResolver, DibProperties dibProperties)
    {
        _dbContext = dbContext;
        _userAuthenticator = userAuthenticator;
        _physicalPathResolver = physicalPathResolver;
        _dibProperties = dibProperties;
    }

    public async ValueTask<Result> Handle(AddProject command, CancellationToken cancellationToken)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.CreateProjects))
        {
            return new NotAuthorized();
        }

        // Without a due date the project gets the Unix epoch. A text without a zone is read as
        // UTC, and one with an offset such as +02:00 is shifted back two hours to UTC.
        DateTime dueDateTime = DateTime.UnixEpoch;
        if (!string.IsNullOrEmpty(command.DueDateTime) &&
            !DateTime.TryParse(command.DueDateTime, CultureInfo.InvariantCulture,
                DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out dueDateTime))
        {
            // An empty or null due date skips parsing; only a non-empty text that does not parse
            // is rejected here.
            return new InvalidCommand($"'{command.DueDateTime}' is not a date.");
        }

        string ttml;
        try
        {
            ttml = await ProgramTtml(command);
        }
        catch (Exception e)
        {
            // Any exception while resolving, copying or converting the subtitle file ends the
            // command here, before the database is read or written.
            return new Failure("Cannot import the subtitle file: " + e.Message);
        }

        // Takes the status with the lowest StepNumber; this is null when the table holds no
        // statuses.
        var earliestStatus = await _dbContext.ProjectStatuses.OrderBy(status => status.StepNumber).FirstOrDefaultAsync(cancellationToken);
        // A null or empty name falls back to Defaults.ProjectName.
        var project = new Project(string.IsNullOrEmpty(command.ProjectName) ? Defaults.ProjectName : command.ProjectName, earliestStatus)
        {
            DueDateTime = dueDateTime,
            VideoFile = command.VideoFile,
            VideoFileOpen = command.VideoFileOpen ?? false,
            SelectedTimecodeTrack = command.SelectedTimecodeTrack,
            UserDefinedTimecode = command.UserDefinedTimecode,
        };
        if (command.Configuration != null)
        {
            project.Configuration = CaptionsConfigurationDto.FromCaptionsConfigurationDto(command.Configuration);
        }

        // The single program is named by Defaults.ProgramName(0) and takes project.Id as the
        // project holds it after construction.
        project.Programs.Add(new Program(Defaults.ProgramName(0), project.Id) { Ttml = ttml });

        await _dbContext.Projects.AddAsync(project, cancellationToken);
        await _dbContext.SaveChangesRetryAsync();

        // The payload is the saved Project entity itself.
        return new SuccessWithPayload<Project>(project);
    }

    private async Task<string> ProgramTtml(AddProject command)
    {
        TtmlWrapper doc;
        if (string.IsNullOrEmpty(command.SubtitleFile))
        {
            // No subtitle file starts the program from Defaults.Ttml.
            doc = TtmlWrapper.Create(Defaults.Ttml);
        }
        else
        {
            // GetSidecarPath may hand back a temporary copy of the file; isTempFile tells whether
            // the path returned is such a copy.
            var (file, isTempFile) = await ExternalStorageProvider.GetSidecarPath(_physicalPathResolver.ResolvePath(command.SubtitleFile));
            try
            {
                // A null language is passed to the converter as an empty string.
                doc = await FormatConverter.Convert(_dibProperties, file, null, command.Language ?? string.Empty, command.IsDemoMode);
            }
            finally
            {
                // Only a temporary copy is deleted, so the user's file stays in place; this runs
                // whether the conversion succeeds or throws.
                if (isTempFile && File.Exists(file))
                {
                    File.Delete(file);
                }
            }
        }

        // A given language overrides whatever the imported or default document states.
        if (!string.IsNullOrWhiteSpace(command.Language))
        {
            doc.Language = command.Language;
        }

        return doc.ToString();
    }
}
