/*
 * Rebuilds an Operation model from a SpecificOperationDto, the same DTO type the scheduler's
 * RecreateOperation takes.
 */
using Obratia.Stanza.LongRunningOperations.Operations;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.LongRunningOperations;

public interface ILongRunningOperationsReCreator
{
    Operation RecreateOperationFromDto(SpecificOperationDto operationDto);
}
