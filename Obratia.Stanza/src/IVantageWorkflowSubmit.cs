/*
 * Declares one asynchronous call that submits the result of an Operation.
 */
using Obratia.Stanza.LongRunningOperations.Operations;

namespace Obratia.Stanza;

public interface IVantageWorkflowSubmit
{
    Task SubmitOperationResult(Operation operation);
}
