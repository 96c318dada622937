/*
 * Builds a flat summary of any long-running operation for transfer. ToDto is the entry point: it
 * chooses a display label for the operation type and takes details and a download path from an
 * export result when there is one. It then passes everything through the private constructor and
 * sets ProgramIds and ResultsAreDraft in an object initializer. The public parameterless
 * constructor lets a serializer create an empty instance.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Obratia.Stanza.SignalR.Dto;

[SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global")]
public class OperationDto
{
    public Guid Id { get; set; }
        
    public Guid ProjectId { get; set; }
        
    /// <summary>
    /// ToDto fills this with the operation's program names, even though the constructor parameter
    /// is called programsIds; the ids themselves go into ProgramIds.
    /// </summary>
    public string[] Programs { get; set; }

    /// <summary>
    /// Holds the enum member's name, while Type holds the readable label. For example, ExportMcc
    /// produces "ExportMcc" here and "Export MCC" in Type.
    /// </summary>
    public string OperationType { get; set; }
        
    public string Type { get; set; }

    public string Status { get; set; }

    public DateTime Created { get; set; }

    public DateTime Started { get; set; }

    public DateTime Modified { get; set; }
        
    public bool IsExportOperation { get; set; }
        
    public string[] Details { get; set; }
        
    public string Error { get; set; }
        
    public string ProcessingHost { get; set; }

    public string FileName { get; set; }
        
    public int Progress { get; set; }
        
    public string DownloadFilePath { get; set; }
        
    public string CallerId { get; set; }

    /// <summary>
    /// Starts as an empty array, so a DTO created with the parameterless constructor has no null
    /// ProgramIds unless it is set to null.
    /// </summary>
    public string[] ProgramIds { get; set; } = Array.Empty<string>();

    public bool ResultsAreDraft { get; set; }

    /// <summary> Needed for serialization </summary>
    public OperationDto()
    {
                
    }
    
    /// <summary>
    /// Private, so code outside this class gets a filled instance only through ToDto.
    /// </summary>
    private OperationDto(Guid id, Guid projectId, string[] programsIds, string operationType, string type, string status, DateTime createdTime, DateTime startedTime, DateTime modifiedTime, bool isExportOperation, string[] details, string error, string processingHost, string fileName, string downloadFilePath, int progress, string callerId)
    {
        Id = id;
        ProjectId = projectId;
        Programs = programsIds;
        OperationType = operationType;
        Type = type;
        Status = status;
        Created = createdTime;
        Started = startedTime;
        Modified = modifiedTime;
        IsExportOperation = isExportOperation;
        Details = details;
        Error = error;
        ProcessingHost = processingHost;
        FileName = fileName;
        DownloadFilePath = downloadFilePath;
        Progress = progress;
        CallerId = callerId;
    }

    /// <summary>
    /// Any OperationType that has no case in the switch throws ArgumentOutOfRangeException. A new
    /// operation type needs a label here before its operations can be converted.
    /// </summary>
    public static OperationDto ToDto(LongRunningOperations.Operations.Operation operation)
    {
        string type;

        type = operation.Type switch
    {
        LongRunningOperations.Operations.OperationType.ExportSubtitle => "Export Subtitles",
        LongRunningOperations.Operations.OperationType.ExportCaption => "Export Captions",
        LongRunningOperations.Operations.OperationType.ExportAvid => "Export Avid",
        LongRunningOperations.Operations.OperationType.ExportMcc => "Export MCC",
        LongRunningOperations.Operations.OperationType.ExportTtml => "Export Ttml",
        LongRunningOperations.Operations.OperationType.ExportEmbedCC => "Export Embedded Captions",
        LongRunningOperations.Operations.OperationType.ExportTeletext => "Export Embedded Teletext",
        LongRunningOperations.Operations.OperationType.ExportDvbTeletext => "Export DVB Teletext",
        LongRunningOperations.Operations.OperationType.ExportSubtitleBurnIn => "Export Subtitle Burn In",
        LongRunningOperations.Operations.OperationType.ExportSubtitleOverlay => "Export Subtitle Overlay",
        LongRunningOperations.Operations.OperationType.ExtractEmbedCC => "Extract Embedded Captions",
        LongRunningOperations.Operations.OperationType.SpeechToText => "Speech To Text",
        LongRunningOperations.Operations.OperationType.AutoTimeStamp => "Auto Time Stamp",
        LongRunningOperations.Operations.OperationType.LocalSpeechToText => "Local Speech To Text",
        LongRunningOperations.Operations.OperationType.LocalTranslator => "Local Translate",
        _ => throw new ArgumentOutOfRangeException()
    };
        
        // Details and the download path stay empty unless the result is an ExportOperationResult.
        // A null result or any other result type fails the pattern match and keeps these empty
        // defaults.
        var details = Array.Empty<string>();
        var downloadFilePath = string.Empty;
        if (operation.OperationResult is LongRunningOperations.Operations.ExportOperationResult exportResult)
        {
            details = exportResult.Details;
            downloadFilePath = exportResult.FilePath;
        }
        
        // The object initializer runs after the constructor. ConvertAll turns each program id into
        // its string form and keeps the order and count of the ids.
        var dto = new OperationDto(
            operation.Id, 
            operation.ProjectId,
            operation.ProgramsNames,
            operation.Type.ToString(),
            type,
            operation.Status.ToString(),
            operation.DateCreated,
            operation.DateStarted,
            operation.DateModified, 
            operation.IsExportOperation,
            details,
            operation.Error,
            operation.ProcessingHost,
            operation.FileNameFullWithoutExtension,
            downloadFilePath,
            operation.Progress,
            operation.CallerId)
        {
            ProgramIds = Array.ConvertAll(operation.ProgramIds, id => id.ToString()),
            ResultsAreDraft = operation.ResultsAreDraft
        };

        return dto;
    }
}
