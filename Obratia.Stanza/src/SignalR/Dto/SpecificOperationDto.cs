/*
 * Abstract base that holds the fields shared by operation-specific DTOs such as ExportTtmlDto,
 * whose constructors copy these fields from the operation. Status is text rather than the enum.
 * ExportLocation is init-only, so it can be set only when the object is created.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Obratia.Stanza.LongRunningOperations.Operations;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.SignalR.Dto;

[SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global")]
public abstract class SpecificOperationDto
{
    public Guid Id { get; set; }

    public string ProcessingHost { get; set; }

    public Guid ProjectId { get; set; }

    public string CallerId { get; set; }

    public string[] ProgramsNames { get; set; }

    public string Status { get; set; }

    public DateTime DateModified { get; set; }

    public bool Batch { get; set; }

    public bool Scheduled { get; set; }

    public string Error { get; set; }

    public OperationResult OperationResult { get; set; }

    public ExportLocation ExportLocation { init; get; }

    public string WorkflowSettings { get; set; }
}
