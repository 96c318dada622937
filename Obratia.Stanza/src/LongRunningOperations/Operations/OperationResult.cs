using System;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.LongRunningOperations.Operations;

/// <summary>
/// What a finished operation produced: a file to download (export) or an updated program.
/// </summary>
public abstract class OperationResult
{
    public abstract OperationResultType Type { get; }
}

/// <summary>
/// An exported file: where it was written, the name it downloads under, and the details shown
/// with the operation, for example "Format: srt".
/// </summary>
public class ExportOperationResult : OperationResult
{
    public ExportOperationResult()
    {
    }

    public ExportOperationResult(string filePath, string fileName, string[] details)
    {
        FilePath = filePath;
        FileName = fileName;
        Details = details;
    }

    public override OperationResultType Type => OperationResultType.Export;

    public string FilePath { get; set; }

    public string FileName { get; set; }

    public string[] Details { get; set; } = Array.Empty<string>();
}

/// <summary>
/// A program an operation changed, for the clients to reload.
/// </summary>
public class NonExportOperationResult : OperationResult
{
    public NonExportOperationResult()
    {
    }

    public NonExportOperationResult(Guid projectId, ProgramDto program)
    {
        ProjectId = projectId;
        Program = program;
    }

    public override OperationResultType Type => OperationResultType.NonExport;

    public Guid ProjectId { get; set; }

    public ProgramDto Program { get; set; }
}
