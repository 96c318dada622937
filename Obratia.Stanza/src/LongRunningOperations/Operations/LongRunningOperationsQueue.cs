/*
 * Defines the enums for operation kinds, operation statuses and export versus non-export result
 * kinds.
 */
using System.Diagnostics.CodeAnalysis;
using System.Reflection.Emit;

namespace Obratia.Stanza.LongRunningOperations.Operations;

#pragma warning disable SA1600

/// <summary>
/// Members are numbered implicitly from zero in declaration order, so SpeechToText is 0 and
/// LocalTranslator is 14. Inserting a member shifts every later value.
/// </summary>
[SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:Field names should not contain underscore", Justification = "Enum values should have such format.")]
public enum OperationType
{
    SpeechToText,

    ExportSubtitle,

    ExportCaption,

    ExportAvid,

    ExportMcc,

    ExportTtml,

    ExportSubtitleOverlay,

    ExportSubtitleBurnIn,

    ExportEmbedCC,

    ExportTeletext,

    ExportDvbTeletext,

    ExtractEmbedCC,
    
    AutoTimeStamp,
    
    LocalSpeechToText,
    
    LocalTranslator
}

public enum OperationStatus
{
    Running,

    Finished,

    Failed,

    Waiting,

    Cancelled
}

public enum OperationResultType
{
    Export,

    NonExport
}
#pragma warning restore SA1600
