/*
 * Chains two long-running operations for one program: extracting the captions embedded in the
 * project's video, then exporting the program either as TTML or as a caption file of a given
 * format. Both handlers check the same two permissions, start the extraction through the gateway
 * and poll until it ends, and only then start the export and poll it in turn. A result that is not
 * a success at any step is returned unchanged or turned into a Failure that carries the
 * operation's status and error. The wait ends on the first Finished, Failed or Cancelled status,
 * or when the caller's token cancels it.
 */
using Mediator;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.LongRunningOperations.Operations;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.Domain.Commands;

/// <summary>
/// Extracts the captions embedded in the project's video into its program, then exports the
/// program as TTML. Ends when the export is done; the payload is the export operation, whose
/// result can then be downloaded.
/// </summary>
public class ExtractAndExportTtml : ICommand<Result>
{
    public Guid ProjectId { get; set; }
    public Guid ProgramId { get; set; }
    public bool DemoMode { get; set; }

    public int Channel { get; set; }
    public bool SkipVideoData { get; set; }

    public int Profile { get; set; }
    public int TimeFormat { get; set; }
    public bool SetFramerate { get; set; }
    public double Framerate { get; set; }
    public bool SetAspectRatio { get; set; }
    public int ArNumerator { get; set; }
    public int ArDenominator { get; set; }
    public string Language { get; set; }
    public bool AllowOverlaps { get; set; }
    public string FileName { get; set; }
    public string Extension { get; set; } = "ttml";
    public string ExportLocationId { get; set; }
}

/// <summary>
/// Extracts the captions embedded in the project's video into its program, then exports the
/// program as a caption file of the given format. The payload is the export operation.
/// </summary>
public class ExtractAndExportCaptions : ICommand<Result>
{
    public Guid ProjectId { get; set; }
    public Guid ProgramId { get; set; }
    public bool DemoMode { get; set; }

    public int Channel { get; set; }
    public bool SkipVideoData { get; set; }

    public string Format { get; set; }
    public double Framerate { get; set; }
    public bool DropFrame { get; set; }
    public string FileName { get; set; }
    public string ExportLocationId { get; set; }
    public string Options { get; set; }
}

public class ExtractAndExportHandlers : ICommandHandler<ExtractAndExportTtml, Result>, ICommandHandler<ExtractAndExportCaptions, Result>
{
    /// <summary>
    /// Each poll calls GetFullOperation once, so the operation is checked four times a second.
    /// </summary>
    private static readonly TimeSpan PollInterval = TimeSpan.FromMilliseconds(250);

    private readonly ILongRunningOperationsGateway _gateway;
    private readonly IUserAuthenticator _userAuthenticator;

    public ExtractAndExportHandlers(ILongRunningOperationsGateway gateway, IUserAuthenticator userAuthenticator)
    {
        _gateway = gateway;
        _userAuthenticator = userAuthenticator;
    }

    public async ValueTask<Result> Handle(ExtractAndExportTtml command, CancellationToken cancellationToken)
    {
        // Both permissions are required because the command runs an extraction and an export.
        if (!_userAuthenticator.CanPerformAction(ActionType.ExtractCaptions) ||
            !_userAuthenticator.CanPerformAction(ActionType.RunExportOperations))
        {
            return new NotAuthorized();
        }

        var extracted = await Extract(command.ProjectId, command.ProgramId, command.Channel, command.SkipVideoData, command.DemoMode, cancellationToken);
        if (extracted is not Success)
        {
            // The export starts only after a Success from the extraction; any other result goes
            // back as it is.
            return extracted;
        }

        // The export covers just this program, and a language is wrapped in a one-element array or
        // left as null.
        var export = await _gateway.CreateExportTtmlOperation(command.ProjectId, new[] { command.ProgramId }, command.Profile,
            command.TimeFormat, command.SetFramerate, command.Framerate, command.SetAspectRatio, command.ArNumerator,
            command.ArDenominator, command.Language == null ? null : new[] { command.Language }, command.FileName,
            command.Extension, command.ExportLocationId, string.Empty, command.AllowOverlaps, command.DemoMode);
        return await Finish(export, cancellationToken);
    }

    public async ValueTask<Result> Handle(ExtractAndExportCaptions command, CancellationToken cancellationToken)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.ExtractCaptions) ||
            !_userAuthenticator.CanPerformAction(ActionType.RunExportOperations))
        {
            return new NotAuthorized();
        }

        var extracted = await Extract(command.ProjectId, command.ProgramId, command.Channel, command.SkipVideoData, command.DemoMode, cancellationToken);
        if (extracted is not Success)
        {
            return extracted;
        }

        // Same flow as the TTML handler, with the caption format, frame rate, drop-frame flag and
        // options passed on to the caption file export.
        var export = await _gateway.CreateExportCaptionFileOperation(command.ProjectId, new[] { command.ProgramId },
            command.Format, command.Framerate, command.DropFrame, command.FileName, command.ExportLocationId,
            command.Options, string.Empty, command.DemoMode);
        return await Finish(export, cancellationToken);
    }

    private async Task<Result> Extract(Guid projectId, Guid programId, int channel, bool skipVideoData, bool demoMode, CancellationToken cancellationToken)
    {
        var extract = await _gateway.CreateExtractEmbeddedCaptionsOperation(projectId, programId, channel, skipVideoData, demoMode);
        if (extract is not SuccessWithPayload<OperationDto> started)
        {
            // Only a result carrying an OperationDto gives an id to wait on, so a refusal from the
            // gateway is passed back untouched.
            return extract;
        }

        var operation = await WaitUntilDone(started.Entity.Id, cancellationToken);
        // The status name is lowercased into the message; a Failed operation gives "Extracting the
        // embedded captions failed: " followed by its error.
        return operation.Status == OperationStatus.Finished
            ? new Success()
            : new Failure($"Extracting the embedded captions {operation.Status.ToString().ToLowerInvariant()}: {operation.Error}");
    }

    /// <summary>Waits for the (first) export operation a gateway call started.</summary>
    private async Task<Result> Finish(Result export, CancellationToken cancellationToken)
    {
        // The gateway may start a single operation or a sequence; only the first operation of a
        // sequence is awaited.
        OperationDto? dto = export switch
        {
            SuccessWithPayload<OperationDto> single => single.Entity,
            SuccessWithPayload<IEnumerable<OperationDto>> many => many.Entity.FirstOrDefault(),
            _ => null,
        };
        if (dto == null)
        {
            // A Success with no operation to wait on becomes a Failure; any other result is
            // returned as it came.
            return export is Success ? new Failure("No export was started.") : export;
        }

        var operation = await WaitUntilDone(dto.Id, cancellationToken);
        // The payload is rebuilt from the final state of the operation, not from the dto returned
        // when it started.
        return operation.Status == OperationStatus.Finished
            ? new SuccessWithPayload<OperationDto>(OperationDto.ToDto(operation))
            : new Failure($"The export {operation.Status.ToString().ToLowerInvariant()}: {operation.Error}");
    }

    /// <summary>
    /// The loop has no limit on time or tries. Only one of the three final statuses or a cancelled
    /// token ends it, and cancelling stops this wait without stopping the operation.
    /// </summary>
    private async Task<Operation> WaitUntilDone(Guid operationId, CancellationToken cancellationToken)
    {
        while (true)
        {
            var operation = _gateway.GetFullOperation(operationId);
            if (operation.Status is OperationStatus.Finished or OperationStatus.Failed or OperationStatus.Cancelled)
            {
                return operation;
            }

            await Task.Delay(PollInterval, cancellationToken);
        }
    }
}
