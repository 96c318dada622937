/*
 * Exports one program as a TTML file through a script run by the workflow tools. Start saves the
 * TTML to a source file, writes a script that reads its first subtitle track, converts it with the
 * chosen profile, time expression mode, overlap, watermark and optional settings, and writes the
 * target file. Script progress updates Progress. When the script ends, Start lists the chosen
 * settings as details next to the target path.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Obratia.Stanza.Converters.Workflow;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.LongRunningOperations.Operations;

/// <summary>
/// Exports one program as a TTML document in the chosen profile and time expression form,
/// optionally stating the frame rate, aspect ratio and language.
/// </summary>
public class ExportTtml : Operation
{
    public ExportTtml(Guid? operationId,
        Guid projectId,
        string projectName,
        string programName,
        string ttml,
        int profile,
        int timeFormat,
        bool setFramerate,
        double framerate,
        bool setAspectRatio,
        int arNumerator,
        int arDenominator,
        string language,
        bool allowOverlaps,
        bool demoMode,
        ExportLocation exportLocation,
        string workflowSettings,
        string callerId,
        string resolvedFileName,
        string extension,
        bool batch = false) :
        base(projectId, callerId, resolvedFileName, batch, operationId)
    {
        this.ProjectName = projectName;
        this.ProgramsNames = new[] { programName };
        this.Ttml = ttml;
        this.Profile = profile;
        this.TimeFormat = timeFormat;
        this.SetFramerate = setFramerate;
        this.Framerate = framerate;
        this.SetAspectRatio = setAspectRatio;
        this.ArNumerator = arNumerator;
        this.ArDenominator = arDenominator;
        this.Language = language;
        this.AllowOverlaps = allowOverlaps;
        this.DemoMode = demoMode;
        this.ExportLocation = exportLocation;
        this.WorkflowSettings = workflowSettings;
        // "xml", ".ttml" and "" all give a usable extension; none gives "ttml".
        this.Extension = string.IsNullOrWhiteSpace(extension) ? "ttml" : extension.Trim().TrimStart('.');
    }

    public string ProjectName { get; init; }

    public string Ttml { get; init; }

    public int Profile { get; init; }

    public int TimeFormat { get; init; }

    public bool SetFramerate { get; init; }

    public double Framerate { get; init; }

    public bool SetAspectRatio { get; init; }

    public int ArNumerator { get; init; }

    public int ArDenominator { get; init; }

    public string Language { get; init; }

    public bool AllowOverlaps { get; init; }

    public bool DemoMode { get; init; }

    public string Extension { get; init; }

    public override OperationType Type => OperationType.ExportTtml;

    public override bool IsExportOperation => true;

    public override async Task<OperationResult> Start()
    {
        // The target path is fixed before the script runs and returned unchanged in the result.
        var target = this.FileNameFullWithoutExtension + "." + this.Extension;
        // A frame rate of 0 goes to SaveTtml when SetFramerate is false.
        var source = await WflTools.SaveTtml(this.Ttml, this.SetFramerate ? this.Framerate : 0);
        // The invariant culture keeps a decimal point in the script and details, so 29.97 is
        // written as "29.97" and never "29,97".
        var invariant = CultureInfo.InvariantCulture;
        // Booleans are written as "true" or "false" because bool.ToString gives "True" or "False".
        // Options that are off leave empty lines, and the language goes through GetScriptPath like
        // the paths do. The last line links subtitle track 0 through the converter to the writer.
        var script = $@"
            var reader = new ContainerReader({WflTools.GetScriptPath(source)});
            var ciem = new SubtitleConverter('ciem');
            ciem.OutputFormat = 'ttml';
            ciem.SubtitleTtmlProfile = {this.Profile};
            ciem.TtmlTimeExpressionMode = {this.TimeFormat};
            ciem.TtmlAllowAsynchronousOverlaps = {(this.AllowOverlaps ? "true" : "false")};
            ciem.SubtitleApplyWatermark = {(this.DemoMode ? "true" : "false")};
            {(this.SetFramerate ? $"ciem.TtmlForceIncludeFrameRate = true;\n            ciem.CaptionOutputFrameRate = {this.Framerate.ToString(invariant)};" : "")}
            {(this.SetAspectRatio ? "ciem.TtmlIncludeAspectRatio = true;" : "")}
            {(string.IsNullOrWhiteSpace(this.Language) ? "" : $"ciem.SubtitleLanguageTag = {WflTools.GetScriptPath(this.Language)};")}
            var writer = new ContainerWriter({WflTools.GetScriptPath(target)}, 'ttml');
            reader.tracks.subtitle[0]->ciem->writer;";
        // Progress is truncated to an int, so 0.456 becomes 45. With no ExportLocation the update
        // interval is 100, and the saved source is passed along with the script.
        await WflTools.RunScriptAsync(script, x => this.Progress = (int)(x * 100), this.CancellationToken, this.ExportLocation?.UpdateInterval ?? 100, source);

        // Profile 2 with frame rate 25 and language "en" gives "Profile: 2", "Frame rate: 25" and
        // "Language: en".
        var details = new System.Collections.Generic.List<string> { $"Profile: {this.Profile}" };
        if (this.SetFramerate)
        {
            details.Add($"Frame rate: {this.Framerate.ToString(invariant)}");
        }

        if (this.SetAspectRatio)
        {
            // The script only turns aspect ratio inclusion on; the numerator and denominator
            // appear here in the details alone.
            details.Add($"Aspect ratio: {this.ArNumerator}:{this.ArDenominator}");
        }

        if (!string.IsNullOrWhiteSpace(this.Language))
        {
            details.Add($"Language: {this.Language}");
        }

        // The download name is the target's file name, which ends in the normalised extension.
        return new ExportOperationResult(target, Path.GetFileName(target), details.ToArray());
    }
}
