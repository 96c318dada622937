/*
 * Exports one program's TTML as a caption file in a named format. Start gives the TTML, format,
 * frame rate, drop-frame flag, options and demo flag to a caption converter that writes under the
 * base file name. It then reports the converter's file path, a download name and two summary
 * lines.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Obratia.Stanza.Converters;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.LongRunningOperations.Operations;

/// <summary>
/// Exports one program as a caption file (SCC and the other caption formats) at the given frame
/// rate; the options are the format's own export options.
/// </summary>
public class ExportCaptionFile : Operation
{
    public ExportCaptionFile(Guid? operationId,
        Guid projectId,
        string projectName,
        string programName,
        string ttml,
        string format,
        double framerate,
        bool dropFrame,
        bool demoMode,
        string options,
        string callerId,
        string resolvedFileName,
        ExportLocation exportLocation,
        string workflowSettings,
        bool batch = false) :
        base(projectId, callerId, resolvedFileName, batch, operationId)
    {
        this.ProjectName = projectName;
        this.ProgramsNames = new[] { programName };
        this.Ttml = ttml;
        // The format arrives URL-encoded, so "a%20b" is stored as "a b".
        this.Format = Uri.UnescapeDataString(format);
        this.Framerate = framerate;
        this.DropFrame = dropFrame;
        this.DemoMode = demoMode;
        this.Options = options;
        this.ExportLocation = exportLocation;
        this.WorkflowSettings = workflowSettings;
    }

    public string ProjectName { get; init; }

    public string Ttml { get; init; }

    public string Format { get; init; }

    public double Framerate { get; init; }

    public bool DropFrame { get; init; }

    public bool DemoMode { get; init; }

    public string Options { get; init; }

    public override OperationType Type => OperationType.ExportCaption;

    public override bool IsExportOperation => true;

    public override async Task<OperationResult> Start()
    {
        // The converter gets Format without trimming; only the reported name and the details use
        // the trimmed value.
        var converter = new CaptionConverter(
            this.Ttml,
            this.Format,
            this.Framerate,
            this.DropFrame,
            this.Options,
            this.DemoMode,
            this.FileNameFullWithoutExtension,
            this.CancellationToken);
        await converter.Start();

        // With a base name ending in "show" and Format "scc ", the name is "show.scc". A frame
        // rate of 29.97 with DropFrame gives "Frame rate: 29.97 DF", formatted with the current
        // culture.
        return new ExportOperationResult(converter.FilePath, Path.GetFileName(this.FileNameFullWithoutExtension) + "." + this.Format.Trim(),
            new[] { $"Format: {this.Format.Trim()}", $"Frame rate: {this.Framerate}{(this.DropFrame ? " DF" : "")}" });
    }
}
