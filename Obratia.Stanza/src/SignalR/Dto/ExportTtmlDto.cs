/*
 * Flattens an ExportTtml operation into a plain object for transfer. The constructor copies the
 * shared operation fields into the SpecificOperationDto base and the TTML export options into this
 * class's own properties. The parameterless constructor leaves every property at its default, so
 * an instance can also be filled in afterwards.
 */
using System.Diagnostics.CodeAnalysis;
using Obratia.Stanza.LongRunningOperations.Operations;

namespace Obratia.Stanza.SignalR.Dto;

[SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global")]
public class ExportTtmlDto : SpecificOperationDto
{ 
    public string ProjectName { get; set; }

    public string Ttml { get; set; }

    public int Profile { get; set; }

    public int TimeFormat { get; set; }

    public bool SetFramerate { get; set; }

    public double Framerate { get; set; }

    public bool SetAspectRatio { get; set; }

    public int ArNumerator { get; set; }

    public int ArDenominator { get; set; }

    public string Language { get; set; }

    public bool DemoMode { get; set; }

    /// <summary>
    /// Computed and has no setter, so it reports ExportTtml no matter how the object was built or
    /// filled.
    /// </summary>
    public OperationType Type => OperationType.ExportTtml;

    public string FileName { get; set; }

    public string Extension { get; set; }

    public bool AllowOverlaps { get; set; }

    public ExportTtmlDto()
    {
            
    }
        
    /// <summary>
    /// Each property is a direct copy of the operation's value, except for the two conversions
    /// noted below.
    /// </summary>
    public ExportTtmlDto(ExportTtml operation)
    {
        Id = operation.Id;
        ProcessingHost = operation.ProcessingHost;
        ProjectId = operation.ProjectId;
        CallerId = operation.CallerId;
        ProgramsNames = operation.ProgramsNames;
        // Status is stored as the text name of the operation's enum member, not as the enum
        // itself.
        Status = operation.Status.ToString();
        DateModified = operation.DateModified;
        Batch = operation.Batch;
        Scheduled = operation.Scheduled;
        Error = operation.Error;
        OperationResult = operation.OperationResult;
        ProjectName = operation.ProjectName;
        Ttml = operation.Ttml;
        Profile = operation.Profile;
        TimeFormat = operation.TimeFormat;
        SetFramerate = operation.SetFramerate;
        Framerate = operation.Framerate;
        SetAspectRatio = operation.SetAspectRatio;
        ArNumerator = operation.ArNumerator;
        ArDenominator = operation.ArDenominator;
        Language = operation.Language;
        DemoMode = operation.DemoMode;
        // ExportLocation has an init-only setter in the base class, so after construction it can
        // be set only here or in an object initializer.
        ExportLocation = operation.ExportLocation;
        // FileName receives the name without its extension, and the extension goes separately into
        // Extension.
        FileName = operation.FileNameFullWithoutExtension;
        Extension = operation.Extension;
        WorkflowSettings = operation.WorkflowSettings;
        AllowOverlaps = operation.AllowOverlaps;
    }
}
