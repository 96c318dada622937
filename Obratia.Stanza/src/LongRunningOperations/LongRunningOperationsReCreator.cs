/*
 * Turns an operation DTO sent by the main node back into a runnable Operation on a worker node,
 * keeping the DTO's id so that what is reported here matches the same operation on the main node;
 * only TTML exports can be rebuilt, and any other DTO type, or null, throws NotSupportedException.
 */
using System;
using Obratia.Stanza.LongRunningOperations.Operations;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.LongRunningOperations;

/// <summary>
/// Builds the operation a main node sent to this worker node from its DTO, under the same id.
/// </summary>
public class LongRunningOperationsReCreator : ILongRunningOperationsReCreator
{
    public Operation RecreateOperationFromDto(SpecificOperationDto operationDto)
    {
        switch (operationDto)
        {
            case ExportTtmlDto dto:
                // Only the first program name is passed on; a null or empty ProgramsNames array
                // gives an empty name.
                var operation = new ExportTtml(dto.Id, dto.ProjectId, dto.ProjectName, dto.ProgramsNames?.Length > 0 ? dto.ProgramsNames[0] : string.Empty,
                    dto.Ttml, dto.Profile, dto.TimeFormat, dto.SetFramerate, dto.Framerate, dto.SetAspectRatio, dto.ArNumerator,
                    dto.ArDenominator, dto.Language, dto.AllowOverlaps, dto.DemoMode, dto.ExportLocation, dto.WorkflowSettings,
                    dto.CallerId, dto.FileName, dto.Extension, dto.Batch)
                {
                    ExportLocation = dto.ExportLocation,
                };
                return operation;
            default:
                throw new NotSupportedException($"{operationDto?.GetType().Name ?? "An empty operation"} can't be run on a worker node.");
        }
    }
}
