using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Serilog;
using Obratia.Glimpse.Core;
using Obratia.Llm;
using Obratia.Stanza.AppSettings;
using Obratia.Stanza.Avid;
using Obratia.Stanza.Converters;
using Obratia.Stanza.Extensions;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.LongRunningOperations.Operations;
using Obratia.Stanza.Profanity;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.Ttml;

namespace Obratia.Stanza.Controllers;

/// <summary>
/// The routes accept either a JWT bearer or a session token. Most actions pass their arguments
/// straight to the gateway and return its Result.
/// </summary>
[ApiController]
[Authorize(AuthenticationSchemes = $"{JwtBearerDefaults.AuthenticationScheme},{HybridAuthentication.SessionToken}")]
[Route("api/[controller]")]
public class LongRunningOperationsController(
    IAppsettingsWriter appSettingsLoader,
    IConfiguration config,
    ILongRunningOperationsGateway managerModelProvider,
    ILongRunningOperationsReCreator operationsReCreator,
    ILongRunningOperationLocalQueue localQueue,
    IPhysicalPathResolver physicalPathResolver)
    : Controller
{
    /// <summary>
    /// With includeStatus false, Status is cleared on each returned DTO. ToArray is there so
    /// the changes are made to the array that is returned.
    /// </summary>
    [HttpGet]
    [Route("by-project/{projectId:guid}")]
    public IEnumerable<OperationDto> GetOperationsForProject(Guid projectId, [FromQuery] bool includeStatus = true)
    {
        // Materialized to an array first, so the loop below and the response share the same
        // objects.
        var lroDtos = managerModelProvider.GetOperationsForProject(projectId).ToArray();
        if (!includeStatus)
        {
            foreach (var operation in lroDtos)
            {
                operation.Status = null;
            }
        }
        return lroDtos;
    }

    [HttpGet]
    [Route("")]
    public IEnumerable<OperationDto> GetOperations()
    {
        // Materialized once, so the log line and the response see the same count.
        var operationDtos = managerModelProvider.GetAllOperations().ToArray();
        Log.Debug($"GetOperations.  List size=[{operationDtos.Length}]");

        return operationDtos;
    }

    [HttpGet]
    [Route("waiting/{projectId}")]
    public async Task<IEnumerable<Operation>> GetWaitingOperations(Guid projectId)
    {
        // Only reads the queues of this node that are still waiting; running operations are not
        // included.
        var waitingOperations = await localQueue.GetQueuesAsync(CancellationToken.None).ConfigureAwait(false);
        // The projectId route value is matched against the operation's project.
        var filteredOperations = waitingOperations.SelectMany(ops => ops).Where(p => p.ProjectId == projectId);

        return filteredOperations;
    }

    [HttpDelete]
    [Route("{operationId:guid}")]
    public async Task<Result> CancelOperation(Guid operationId)
    {
        return await managerModelProvider.CancelOperation(operationId).ConfigureAwait(false);
    }

    [HttpDelete]
    [Route("result/{operationId:guid}/{projectId:guid}")]
    public async Task<Result> DeleteOperationResult(Guid operationId, Guid projectId)
    {
        return await managerModelProvider.DeleteOperationResult(operationId, projectId).ConfigureAwait(false);
    }

    /// <summary>
    /// Acts on an operation in this node's local queue, unlike CancelOperation, which goes through
    /// the scheduler.
    /// </summary>
    [HttpDelete]
    [Route("local/{operationId:guid}")]
    public Result CancelLocalOperation(Guid operationId)
    {
        return managerModelProvider.CancelLocalOperation(operationId);
    }    
    
    [HttpPut]
    [Route("prioritize/{operationId:guid}")]
    public async Task PrioritizeOperation(Guid operationId)
    {
        await managerModelProvider.PrioritizeOperation(operationId).ConfigureAwait(false);
    }

    /// <summary>
    ///     Returns operation result ttml.
    /// </summary>
    /// <param name="operationId">The id of operation.</param>
    /// <returns>Operation result stream.</returns>
    [HttpGet]
    [Route("result/{operationId:guid}")]
    public FileStreamResult GetResultForOperation(Guid operationId)
    {
        return managerModelProvider.GetResultStreamForOperation(operationId);    
    }

    /// <summary>
    /// The STT route sends the first Avid server of the settings along with the request.
    /// </summary>
    [HttpPost]
    [ProducesResponseType(typeof(void), StatusCodes.Status202Accepted)]
    [ProducesResponseType(typeof(void), StatusCodes.Status404NotFound)]
    [Route("speech-to-text/{programId:guid}/{projectId:guid}")]
    public async Task<Result> RunAutoTextSync([FromRoute] Guid programId, [FromRoute] Guid projectId, [FromBody] AutoTextSyncDto autoSyncDto)
    {
        // Null when there are no Avid settings.
        var avidCredentials = config.GetSection("Avid").Get<AvidSettings>()?.Servers?.FirstOrDefault();

        // The route projectId and the body ProjectId are two separate arguments: the body value is
        // passed as the selected STT project.
        return await managerModelProvider.CreateSpeechToTextOperation(projectId,
                    programId, autoSyncDto.Channels, autoSyncDto.TrackNumber,
                    avidCredentials, autoSyncDto.ProjectId, autoSyncDto.IsOffsetted, autoSyncDto.CallerId)
                .ConfigureAwait(false);
    }

    /// <summary>
    /// The true argument is the gateway's demoMode parameter. The Model enum is passed by its name
    /// as a string, for example "trg4_med", not by its number.
    /// </summary>
    [HttpPost]
    [ProducesResponseType(typeof(void), StatusCodes.Status202Accepted)]
    [ProducesResponseType(typeof(void), StatusCodes.Status404NotFound)]
    [Route("local-speech-to-text/{programId:guid}/{projectId:guid}")]
    public async Task<Result> RunLocalAutoTextSync([FromRoute] Guid programId, [FromRoute] Guid projectId,
        [FromBody] AutoTextSyncLocalDto autoSyncDto)
    {
        return await managerModelProvider.CreateLocalSpeechToTextOperation(projectId,
                programId, true,
                autoSyncDto.Channels, autoSyncDto.TrackNumber, autoSyncDto.CaptionIds,
                autoSyncDto.Language, autoSyncDto.Model.ToString(), autoSyncDto.Translate, autoSyncDto.Prompt, autoSyncDto.RefineTiming,
                autoSyncDto.IsOffsetted, autoSyncDto.MarkInTime, autoSyncDto.MarkOutTime, autoSyncDto.NormalizeMusic, autoSyncDto.NormalizeNonVerbal, autoSyncDto.Diarization, autoSyncDto.ProfanityWordList, autoSyncDto.CallerId)
            .ConfigureAwait(false);
    }
    
    /// <summary>
    /// Timestamps the selected captions against the audio of the given channels and track.
    /// </summary>
    [HttpPost]
    [ProducesResponseType(typeof(void), StatusCodes.Status202Accepted)]
    [ProducesResponseType(typeof(void), StatusCodes.Status404NotFound)]
    [Route("auto-time-stamp/{programId:guid}/{projectId:guid}")]
    public async Task<Result> RunAutoTimeStamp([FromRoute] Guid programId, [FromRoute] Guid projectId, [FromBody] AutoTimeStampDto autoSyncDto)
    {
        return await managerModelProvider.CreateAutoTimeStampOperation(projectId,
                programId, autoSyncDto.Channels, autoSyncDto.TrackNumber, autoSyncDto.CaptionIds, autoSyncDto.Language, autoSyncDto.IsOffsetted, autoSyncDto.CallerId)
            .ConfigureAwait(false);
    }
    
    /// <summary>
    /// The true argument is the gateway's demo flag.
    /// </summary>
    [HttpPost]
    [ProducesResponseType(typeof(void), StatusCodes.Status202Accepted)]
    [ProducesResponseType(typeof(void), StatusCodes.Status404NotFound)]
    [Route("extract-captions/{programId:guid}/{projectId:guid}")]
    public async Task<Result> ExtractCaptions([FromRoute] Guid programId, [FromRoute] Guid projectId, [FromBody] EmbedCcExtractionDto embedCcExtractionDto)
    {
        return await managerModelProvider.CreateExtractEmbeddedCaptionsOperation(projectId, programId, embedCcExtractionDto.Channel, embedCcExtractionDto.SkipVideoData, true, embedCcExtractionDto.CallerId).ConfigureAwait(false);
    }

    /// <summary>
    ///     Exports the subtitle file of the given project from the TTML
    /// </summary>
    /// <param name="projectId">Project unique id.</param>
    /// <param name="programIds">Program Ids.</param>
    /// <param name="format">Output SCC format ("simple" or "full").</param>
    /// <param name="fileName">The file name of the generated exported file.</param>
    /// <param name="exportLocationId">The id of selected export location.</param>
    /// <param name="workflowSettings">Serialized workflow info (object).</param>
    /// <returns>Http status and created operation id.</returns>
    [HttpPost]
    [ProducesResponseType(typeof(void), StatusCodes.Status202Accepted)]
    [ProducesResponseType(typeof(void), StatusCodes.Status404NotFound)]
    [Route("export-to-subtitle/{projectId:guid}/multiple")]
    public async Task<Result> ExportTtmlToSubtitleFile(Guid projectId, [FromBody] Guid[] programIds, string format,
        string fileName, string exportLocationId, string workflowSettings, bool demo = false, string callerId = "")
    {
        // The export query parameters are passed unchanged, and the operation is created
        // asynchronously.
        return await managerModelProvider.CreateExportSubtitleFileOperation(projectId, programIds, format, fileName, exportLocationId, workflowSettings, demo, callerId).ConfigureAwait(false);
    }

    /// <summary>
    ///     Exports the caption file of the given project from the TTML
    /// </summary>
    /// <param name="projectId">Project unique id</param>
    /// <param name="programIds">Program Ids.</param>
    /// <param name="format">Image format (size, locations)</param>
    /// <param name="framerate">Framerate.</param>
    /// <param name="dropFrame">Drop frame.</param>
    /// <param name="fileName">The file name of the generated exported file.</param>
    /// <param name="exportLocationId">The id of selected export location.</param>
    /// <param name="options">Export options depending on the format.</param>
    /// <param name="workflowSettings">Serialized workflow info (object).</param>
    /// <param name="demo">Indicates whether operation is in demo mode.</param>
    /// <returns>Http status and created operation id.</returns>
    [HttpPost]
    [ProducesResponseType(typeof(void), StatusCodes.Status202Accepted)]
    [ProducesResponseType(typeof(void), StatusCodes.Status404NotFound)]
    [Route("export-to-caption/{projectId:guid}/multiple")]
    public async Task<Result> ExportTtmlToCaptionFile(Guid projectId, [FromBody] Guid[] programIds, string format,
        double framerate,
        bool dropFrame, string fileName, string exportLocationId, string options, string workflowSettings,
        bool demo = false, string callerId = "")
    {
        return await managerModelProvider
            .CreateExportCaptionFileOperation(projectId, programIds, format, framerate, dropFrame, fileName,
                exportLocationId, options, workflowSettings, demo, callerId)
            .ConfigureAwait(false);
    }

    /// <summary>
    ///     Exports the avid caption file of the given project from the TTML
    /// </summary>
    /// <param name="projectId">Project unique id.</param>
    /// <param name="programIds">Project Id.</param>
    /// <param name="framerate">Framerate.</param>
    /// <param name="dropFrame">Drop frame.</param>
    /// <param name="offset">The graph-to-playlist offset in seconds (when the diff. mode is disabled it is 0).</param>
    /// <param name="fileName">The file name of the generated exported file.</param>
    /// <param name="exportLocationId">The id of selected export location.</param>
    /// <param name="xdsSettings">Serialized xds info (object).</param>
    /// <param name="channelSettings">Serialized channel settings info (object).</param>
    /// <param name="workflowSettings">Serialized workflow info (object).</param>
    /// <param name="demo">Indicates whether operation is in demo mode.</param>
    /// <returns>Http status and created operation id.</returns>
    [HttpPost]
    [ProducesResponseType(typeof(void), StatusCodes.Status202Accepted)]
    [ProducesResponseType(typeof(void), StatusCodes.Status404NotFound)]
    [Route("export-to-avid/{projectId:guid}/multiple")]
    public async Task<Result> ExportTtmlToAvidFile(Guid projectId, [FromBody] Guid[] programIds, double framerate,
        bool dropFrame, double offset, string fileName, string exportLocationId, string xdsSettings, string channelSettings, string workflowSettings,
        bool demo = false, string callerId = "")
    {
        return await managerModelProvider
            .CreateExportAvidOperation(projectId, programIds, framerate, dropFrame, offset, fileName, exportLocationId, xdsSettings, channelSettings, workflowSettings, demo, callerId)
            .ConfigureAwait(false);
    }

    /// <summary>
    ///     Exports the mcc caption file of the given project from the TTML
    /// </summary>
    /// <param name="projectId">Project unique id.</param>
    /// <param name="programIds">Project Id.</param>
    /// <param name="framerate">Framerate.</param>
    /// <param name="dropFrame">Drop frame.</param>
    /// <param name="offset">The graph-to-playlist offset in seconds (when the diff. mode is disabled it is 0).</param>
    /// <param name="fileName">The file name of the generated exported file.</param>
    /// <param name="exportLocationId">The id of selected export location.</param>
    /// <param name="xdsSettings">Serialized xds info (object).</param>
    /// <param name="channelSettings">Serialized channel information.</param>
    /// <param name="workflowSettings">Serialized workflow info (object).</param>
    /// <param name="demo">Indicates whether operation is in demo mode.</param>
    /// <returns>Http status and created operation id.</returns>
    [HttpPost]
    [ProducesResponseType(typeof(void), StatusCodes.Status202Accepted)]
    [ProducesResponseType(typeof(void), StatusCodes.Status404NotFound)]
    [Route("export-to-mcc/{projectId:guid}/multiple")]
    public async Task<Result> ExportTtmlToMccFile(Guid projectId, [FromBody] Guid[] programIds, double framerate,
        bool dropFrame, double offset, string fileName, string exportLocationId, string xdsSettings, string channelSettings, string workflowSettings,
        bool demo = false, string callerId = "")
    {
        return await managerModelProvider
            .CreateExportMccOperation(projectId, programIds, framerate, dropFrame, offset, fileName, exportLocationId, xdsSettings, channelSettings, workflowSettings, demo, callerId)
            .ConfigureAwait(false);
    }

    /// <summary>
    ///     Exports the ttml file of the given project from the TTML
    /// </summary>
    /// <param name="projectId">Project unique id.</param>
    /// <param name="programIds">Program Ids.</param>
    /// <param name="profile">Container Format (XML, BIN)</param>
    /// <param name="timeFormat">
    ///     Timing Format (Media, SMPTE, Milliseconds) Timing Profile (Start Time, Start and Duration, Duration) Container
    ///     Source (Sidecar, In Media) If Container Format is SCC, Caption Type (SimpleCaption, FullCaption)
    /// </param>
    /// <param name="setFramerate">Indicates whether custom framerate is set.</param>
    /// <param name="framerate">Framerate.</param>
    /// <param name="setAspectRatio">Indicates whether custom ar is set.</param>
    /// <param name="arNumerator">AspectRatio numerator.</param>
    /// <param name="arDenominator">AspectRatio denominator.</param>
    /// <param name="languages">Languages.</param>
    /// <param name="fileName">The file name of the generated exported file.</param>
    /// <param name="extension">Filename extension.</param>
    /// <param name="exportLocationId">The id of selected export location.</param>
    /// <param name="workflowSettings">Serialized workflow info (object).</param>
    /// <param name="allowOverlaps">Allow overlapping captions? (Or Joining?).</param>
    /// <param name="demo">Indicates whether operation is in demo mode.</param>
    /// <returns>Http status and created operation id.</returns>
    [HttpPost]
    [ProducesResponseType(typeof(void), StatusCodes.Status202Accepted)]
    [ProducesResponseType(typeof(void), StatusCodes.Status404NotFound)]
    [Route("export-to-ttml/{projectId:guid}/multiple")]
    public async Task<Result> ExportTtmlToTtmlFile(Guid projectId, [FromBody] Guid[] programIds, int profile,
        int timeFormat, bool setFramerate, double framerate, bool setAspectRatio, int arNumerator, int arDenominator,
        [FromQuery] string[] languages, string fileName,
        string extension, string exportLocationId, string workflowSettings, bool allowOverlaps, bool demo = false, string callerId = "")
    {
        return await managerModelProvider
            .CreateExportTtmlOperation(projectId, programIds, profile, timeFormat, setFramerate, framerate, setAspectRatio, arNumerator,
                arDenominator,
                languages, fileName, extension, exportLocationId, workflowSettings, allowOverlaps, demo, callerId)
            .ConfigureAwait(false);
    }

    /// <summary>
    ///     Exports the overlay file of the given project from the TTML
    /// </summary>
    /// <param name="projectId">Project unique id.</param>
    /// <param name="programIds">Program Ids.</param>
    /// <param name="framerate">Framerate.</param>
    /// <param name="width">Output width (in pixels).</param>
    /// <param name="height">Output height (in pixels).</param>
    /// <param name="offset">Start time of the first programs.</param>
    /// <param name="fileName">The file name of the generated exported file.</param>
    /// <param name="exportLocationId">The id of selected export location.</param>
    /// <param name="workflowSettings">Serialized workflow info (object).</param>
    /// <param name="demo">Indicates whether operation is in demo mode.</param>
    /// <returns>Http status and created operation id.</returns>
    [HttpPost]
    [ProducesResponseType(typeof(void), StatusCodes.Status202Accepted)]
    [ProducesResponseType(typeof(void), StatusCodes.Status404NotFound)]
    [Route("export-to-overlay/{projectId:guid}/multiple")]
    public async Task<Result> ExportTtmlToOverlayFile(Guid projectId, [FromBody] Guid[] programIds, double framerate,
        int width, int height, double? offset, string fileName, string exportLocationId, string workflowSettings, bool demo = false,
        string callerId = "")
    {
        // When no offset is given it defaults to 0, so the first program starts at time zero.
        return await managerModelProvider
            .CreateExportSubtitleOverlayOperation(projectId, programIds, framerate, width, height, offset ?? 0, fileName,
                exportLocationId, workflowSettings, demo, callerId)
            .ConfigureAwait(false);
    }

    /// <summary>
    ///     Exports the burn-ininto media file of the given project from the TTML
    /// </summary>
    /// <param name="projectId">Project unique id.</param>
    /// <param name="programIds">Program Id.</param>
    /// <param name="sourceVideo">Source video full path.</param>
    /// <param name="width">Video Width.</param>
    /// <param name="height">Video Height.</param>
    /// <param name="format">Video Format.</param>
    /// <param name="bitrate">Video Bitrate.</param>
    /// <param name="offset">Start time of the first programs.</param>
    /// <param name="fileName">The file name of the generated exported file.</param>
    /// <param name="exportLocationId">The id of selected export location.</param>
    /// <param name="workflowSettings">Serialized workflow info (object).</param>
    /// <param name="demo">Indicates whether operation is in demo mode.</param>
    /// <returns>Http status and created operation id.</returns>
    [HttpPost]
    [ProducesResponseType(typeof(void), StatusCodes.Status202Accepted)]
    [ProducesResponseType(typeof(void), StatusCodes.Status404NotFound)]
    [Route("export-to-burn-in/{projectId:guid}/multiple")]
    public async Task<Result> ExportTtmlToBurnIn(Guid projectId, [FromBody] Guid[] programIds, string sourceVideo,
        int width, int height, string format, int bitrate, double? offset, string fileName, string exportLocationId, string workflowSettings, bool demo = false,
        string callerId = "")
    {
        // The sourceVideo string is resolved into a GlimPath for the gateway.
        return await managerModelProvider
            .CreateExportSubtitleBurnInOperation(projectId, programIds, physicalPathResolver.ResolvePath(sourceVideo), width, height, format, bitrate,
                offset ?? 0, fileName, exportLocationId, workflowSettings, demo, callerId)
            .ConfigureAwait(false);
    }

    /// <summary>
    ///     Exports the embed c.c media file of the given project from the TTML
    /// </summary>
    /// <param name="projectId">Project unique id.</param>
    /// <param name="programIds">Project Id.</param>
    /// <param name="file">Source video s3 path.</param>
    /// <param name="formatType">Format Type.</param>
    /// <param name="type">Type.</param>
    /// <param name="offset">Start time of the first programs.</param>
    /// <param name="workflowSettings">Serialized workflow info (object).</param>
    /// <param name="dropFrame">Drop frame.</param>
    /// <param name="settings">The settings for formatting and sizing.</param>
    /// <param name="xdsSettings">Xds info (serialized object).</param>
    /// <param name="fileName">The file name of the generated exported file.</param>
    /// <param name="exportLocationId">The id of selected export location.</param>
    /// <param name="demo">Indicates whether operation is in demo mode.</param>
    /// <returns>Http status and created operation id.</returns>
    [HttpPost]
    [ProducesResponseType(typeof(void), StatusCodes.Status202Accepted)]
    [ProducesResponseType(typeof(void), StatusCodes.Status404NotFound)]
    [Route("export-embed-c-c/{projectId:guid}/multiple")]
    public async Task<Result> ExportToEmbedCc(Guid projectId, [FromBody] Guid[] programIds, string file, string formatType,
        string type, double? offset, bool dropFrame, string settings, string xdsSettings, string fileName, string exportLocationId,
        string workflowSettings, bool demo = false, string callerId = "")
    {
        // A missing offset becomes 0, as in the other media exports.
        return await managerModelProvider
            .CreateExportEmbedCCOperation(projectId, programIds, physicalPathResolver.ResolvePath(file), formatType, type, offset ?? 0, dropFrame,
                settings, xdsSettings, fileName, exportLocationId, workflowSettings, demo, callerId)
            .ConfigureAwait(false);
    }

    /// <summary>
    ///     Exports the teletext media file of the given project from the TTML
    /// </summary>
    /// <param name="projectId">Project unique id.</param>
    /// <param name="programIds">Program Id.</param>
    /// <param name="file">Source video s3 path.</param>
    /// <param name="offset">Start time of the first programs.</param>
    /// <param name="dropFrame">Drop frame.</param>
    /// <param name="settings">The settings for formatting and sizing.</param>
    /// <param name="fileName">The file name of the generated exported file.</param>
    /// <param name="exportLocationId">The id of selected export location.</param>
    /// <param name="workflowSettings">Serialized workflow info (object).</param>
    /// <param name="demo">Indicates whether operation is in demo mode.</param>
    /// <returns>Http status and created operation id.</returns>
    [HttpPost]
    [ProducesResponseType(typeof(void), StatusCodes.Status202Accepted)]
    [ProducesResponseType(typeof(void), StatusCodes.Status404NotFound)]
    [Route("export-teletext/{projectId:guid}/multiple")]
    public async Task<Result> ExportToTeletext(Guid projectId, [FromBody] Guid[] programIds, string file, double? offset,
        bool dropFrame, string settings, string fileName, string exportLocationId, string workflowSettings, bool demo = false,
        string callerId = "")
    {
        return await managerModelProvider
            .CreateExportTeletextOperation(projectId, programIds, physicalPathResolver.ResolvePath(file), offset ?? 0, dropFrame, settings, fileName,
                exportLocationId, workflowSettings, demo, callerId).ConfigureAwait(false);
    }

    /// <summary>
    ///     Exports the dvb teletext media file of the given project from the TTML
    /// </summary>
    /// <param name="projectId">Project unique id.</param>
    /// <param name="programIds">Program Id.</param>
    /// <param name="file">Source video s3 path.</param>
    /// <param name="offset">Start time of the first programs.</param>
    /// <param name="dropFrame">Drop frame.</param>
    /// <param name="settings">The settings for formatting and sizing.</param>
    /// <param name="fileName">The file name of the generated exported file.</param>
    /// <param name="exportLocationId">The id of selected export location.</param>
    /// <param name="workflowSettings">Serialized workflow info (object).</param>
    /// <param name="demo">Indicates whether operation is in demo mode.</param>
    /// <returns>Http status and created operation id.</returns>
    [HttpPost]
    [ProducesResponseType(typeof(void), StatusCodes.Status202Accepted)]
    [ProducesResponseType(typeof(void), StatusCodes.Status404NotFound)]
    [Route("export-dvb-teletext/{projectId:guid}/multiple")]
    public async Task<Result> ExportToDvbTeletext(Guid projectId, [FromBody] Guid[] programIds, string file,
        double? offset,
        bool dropFrame, string settings, string fileName, string exportLocationId, string workflowSettings, bool demo = false,
        string callerId = "")
    {
        return await managerModelProvider
            .CreateExportDvbTeletextOperation(projectId, programIds, physicalPathResolver.ResolvePath(file), offset ?? 0, dropFrame, settings, fileName,
                exportLocationId, workflowSettings, demo, callerId).ConfigureAwait(false);
    }
    
    /// <summary>
    /// Demo mode is set to true here, as on the other local routes.
    /// </summary>
    [HttpPost]
    [ProducesResponseType(typeof(void), StatusCodes.Status202Accepted)]
    [ProducesResponseType(typeof(void), StatusCodes.Status404NotFound)]
    [Route("local-translator/{programId:guid}/{projectId:guid}")]
    public async Task<Result> RunLocalTranslator([FromRoute] Guid programId, [FromRoute] Guid projectId,
        [FromBody] LocalTranslatorDto localTranslatorDto)
    {
        return await managerModelProvider.CreateLocalTranslatorOperation(projectId,
                programId,
                true, localTranslatorDto.CaptionIds, localTranslatorDto.SourceProgram, localTranslatorDto.SrcLanguage,
                localTranslatorDto.TrgLanguage,
                localTranslatorDto.Model, localTranslatorDto.Validate, localTranslatorDto.Think, localTranslatorDto.Prompt, localTranslatorDto.ProfanityWordList,
                localTranslatorDto.CallerId)
            .ConfigureAwait(false);
    }
}

#pragma warning disable SA1402 // File may only contain a single type
/// <summary>
/// Request body for the STT route. Language is part of the body, but RunAutoTextSync does not pass
/// it on.
/// </summary>
public record AutoTextSyncDto(
    int[] Channels,
    int TrackNumber,
    string Language,
    string ProjectId,
    bool IsOffsetted,
    string CallerId
);

public record AutoTimeStampDto(
    int[] Channels,
    int TrackNumber,
    List<ParagraphId> CaptionIds,
    string Language,
    bool IsOffsetted,
    string CallerId
);

/// <summary>
/// Every field except profanityWordList is required, so the request body's JSON reader (Newtonsoft.Json)
/// rejects a body that leaves any of them out.
/// </summary>
[Newtonsoft.Json.JsonObject(ItemRequired = Newtonsoft.Json.Required.AllowNull)]
public record LocalTranslatorDto(
    [property: JsonPropertyName("captionIds"), JsonRequired]
    List<ParagraphId> CaptionIds,

    [property: JsonPropertyName("sourceProgram"), JsonRequired]
    Guid SourceProgram,

    [property: JsonPropertyName("srcLanguage"), JsonRequired]
    string SrcLanguage,

    [property: JsonPropertyName("trgLanguage"), JsonRequired]
    string TrgLanguage,

    [property: JsonPropertyName("model"), JsonRequired]
    LlmModels Model,

    [property: JsonPropertyName("validate"), JsonRequired]
    bool Validate,

    [property: JsonPropertyName("think"), JsonRequired]
    bool Think,

    [property: JsonPropertyName("prompt"), JsonRequired]
    string Prompt,

    [property: JsonPropertyName("profanityWordList"), Newtonsoft.Json.JsonProperty(Required = Newtonsoft.Json.Required.Default)]
    ProfanityWordList ProfanityWordList,

    [property: JsonPropertyName("callerId"), JsonRequired]
    string CallerId
);
#pragma warning restore SA1402

/// <summary>
/// MarkInTime and MarkOutTime must be present but may be null. ProfanityWordList and CallerId are
/// optional.
/// </summary>
[Newtonsoft.Json.JsonObject(ItemRequired = Newtonsoft.Json.Required.AllowNull)]
public record AutoTextSyncLocalDto(
    [property: JsonPropertyName("channels"), JsonRequired]
    int[] Channels,

    [property: JsonPropertyName("trackNumber"), JsonRequired]
    int TrackNumber,

    [property: JsonPropertyName("captionIds"), JsonRequired]
    List<ParagraphId> CaptionIds,

    [property: JsonPropertyName("language"), JsonRequired]
    string Language,

    [property: JsonPropertyName("model"), JsonRequired]
    TranslationModels Model,

    [property: JsonPropertyName("translate"), JsonRequired]
    bool Translate,

    [property: JsonPropertyName("prompt"), JsonRequired]
    string Prompt,

    [property: JsonPropertyName("refineTiming"), JsonRequired]
    bool RefineTiming,

    [property: JsonPropertyName("isOffsetted"), JsonRequired]
    bool IsOffsetted,

    [property: JsonPropertyName("markInTime"), JsonRequired]
    double? MarkInTime,

    [property: JsonPropertyName("markOutTime"), JsonRequired]
    double? MarkOutTime,
    
    [property: JsonPropertyName("normalizeMusic"), JsonRequired]
    string NormalizeMusic,

    [property: JsonPropertyName("normalizeNonVerbal"), JsonRequired]
    NormalizeNonVerbal? NormalizeNonVerbal,

    [property: JsonPropertyName("diarization"), JsonRequired]
    DiarizationOptions Diarization,
    
    [property: Newtonsoft.Json.JsonProperty(Required = Newtonsoft.Json.Required.Default)]
    ProfanityWordList ProfanityWordList,
    [property: Newtonsoft.Json.JsonProperty(Required = Newtonsoft.Json.Required.Default)]
    string CallerId
);

/// <summary>
/// Serialized by name. The numbers are explicit and not contiguous (1 and 9 are unused), so a
/// member must not be renumbered or inserted with an implicit value.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum TranslationModels
{
    trg3_fast = 2,
    trg3_med = 3,
    trg3_large = 4,
    trg3_largeplus = 5,
    trg3_huge = 6,
    trg4_fast = 7,
    trg4_med = 8,
    trg4_large = 10
}
