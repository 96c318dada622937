/*
 * Runs a subtitle export as a long-running operation. The constructor captures the caption TTML,
 * the target format and the naming data. Start hands these to a CaptionConverter, waits for it,
 * then reports the produced file path together with a download name and a format detail. The name
 * comes from FileNameFullWithoutExtension, so any SetUniqueFilename call must happen before Start.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Obratia.Stanza.Converters;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.LongRunningOperations.Operations;

public class ExportSubtitleFile : Operation
{
    public ExportSubtitleFile(Guid? operationId,
        Guid projectId,
        string projectName,
        string programName,
        string ttml,
        string format,
        bool demoMode,
        ExportLocation exportLocation,
        string workflowSettings,
        string callerId,
        string resolvedFileName,
        bool batch = false) :
        base(projectId, callerId, resolvedFileName, batch, operationId)
    {
        this.ProjectName = projectName;
        this.ProgramsNames = new [] { programName };
        this.Ttml = ttml;
        this.DemoMode = demoMode;
        // The format arrives URL-escaped and is unescaped once here; the converter later receives
        // this value untrimmed.
        this.Format = Uri.UnescapeDataString(format);
        this.ExportLocation = exportLocation;
        this.WorkflowSettings = workflowSettings;
    }

    public string ProjectName { get; init; }

    public string Ttml { get; init; }

    public string Format { get; init; }

    public bool DemoMode { get; init; }

    public override OperationType Type => OperationType.ExportSubtitle;

    public override bool IsExportOperation => true;

    public override async Task<OperationResult> Start()
    {
        var converter = new CaptionConverter(
            this.Ttml,
            this.Format,
            29.97,
            true,
            "",
            this.DemoMode,
            this.FileNameFullWithoutExtension,
            this.CancellationToken);
        await converter.Start();

        // The name pairs the last path segment with the trimmed format, e.g. "/out/ep1" and "srt"
        // give "ep1.srt".
        return new ExportOperationResult(converter.FilePath, Path.GetFileName(this.FileNameFullWithoutExtension) + "." + this.Format.Trim(), new string[] { $"Format: {this.Format.Trim()}" });
    }
}
