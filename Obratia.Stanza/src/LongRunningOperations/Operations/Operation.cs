/*
 * Holds the state shared by long-running operations: identity, project and caller, status with
 * timestamps, export file names, cancellation and a status stream. Subclasses call the full
 * constructor, fill ProgramsNames and their own data, and implement Start, which reads
 * FileNameFullWithoutExtension and CancellationToken. Status changes made through
 * UpdateOperationStatus or UpdateOperationError are pushed to OperationStatusState, and every
 * update method refreshes DateModified.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Obratia.Stanza.Settings;
using Obratia.Stanza.LongRunningOperations.Operations;
using System.Reactive.Subjects;

namespace Obratia.Stanza.LongRunningOperations.Operations;

public abstract class Operation
{
    /// <summary>
    /// Leaves Id as Guid.Empty, the token source null and the token at its default; of the stored
    /// properties, only DateCreated is set.
    /// </summary>
    public Operation() { }

    public Operation(Guid projectId, string callerId, string exportFileName, bool batch = false, Guid? operationId = null)
    {
        this.Id = operationId ?? Guid.NewGuid();
        this.ProcessingHost = string.Empty;
        this.ProjectId = projectId;
        this.CallerId = callerId;
        this.Status = OperationStatus.Waiting;
        this.DateModified = DateTime.Now;
        this.Batch = batch;
        this.Scheduled = false;
        // Both names start equal; SetUniqueFilename later replaces only
        // FileNameFullWithoutExtension, so ResolvedExportFileName keeps the name given here.
        this.ResolvedExportFileName = exportFileName;
        this.FileNameFullWithoutExtension = exportFileName;
        // The token comes from this source, so cancelling CancellationTokenSource reaches whatever
        // Start passed the token to.
        this.CancellationTokenSource = new CancellationTokenSource();
        this.CancellationToken = this.CancellationTokenSource.Token;
    }

    public abstract OperationType Type { get; }
    public abstract bool IsExportOperation { get; }

    public abstract Task<OperationResult> Start();

    public Guid Id { get; }

    public string ProcessingHost { get; protected set; }

    public Guid ProjectId { get; }

    public string CallerId { get; }

    public string[] ProgramsNames { get; protected set; }

    public OperationStatus Status { get; protected set; }

    public DateTime DateCreated { get; protected set; } = DateTime.Now;

    public DateTime DateStarted { get; protected set; }

    public DateTime DateModified { get; protected set; }

    public bool Batch { get; }

    public bool Scheduled { get; set; }

    public string Error { get; protected set; }

    public OperationResult OperationResult { get; protected set; }

    public ExportLocation ExportLocation { get; init; }
    public CancellationToken CancellationToken { get; }
    public CancellationTokenSource CancellationTokenSource { get; }

    public string FileNameFullWithoutExtension { get; protected set; }

    public string ResolvedExportFileName { get; protected set; }

    public virtual Guid[] ProgramIds
    {
        get
        {
            // By default an operation lists no program ids; subclasses may override this.
            return System.Array.Empty<Guid>();
        }
    }

    public virtual bool ResultsAreDraft => false;
    /// <summary>
    /// Observers subscribe through OperationStatusState; once Dispose has run, a further status or
    /// error update throws ObjectDisposedException when it pushes to this subject.
    /// </summary>
    readonly Subject<OperationStatus> _operationStatusState = new Subject<OperationStatus>();
    public ISubject<OperationStatus> OperationStatusState => this._operationStatusState;
    public int Progress { get; set; }
    
    public string WorkflowSettings { get; set; }

    public void UpdateOperationStatus(OperationStatus status)
    {
        // DateStarted is set only on the first move into Running, so repeated Running
        // updates keep the original start time.
        if (status == OperationStatus.Running && this.Status != OperationStatus.Running)
        {
            this.DateStarted = DateTime.Now;
        }
        this.Status = status;
        this.DateModified = DateTime.Now;
        // Pushed after Status and DateModified are set, so subscribers reading the operation see
        // the new values.
        this._operationStatusState.OnNext(status);
    }

    public void UpdateOperationResult(OperationResult result)
    {
        this.OperationResult = result;
        this.DateModified = DateTime.Now;
    }

    public void UpdateOperationError(string error)
    {
        // Sets Failed directly rather than through UpdateOperationStatus, so DateStarted is left
        // as it was.
        this.Status = OperationStatus.Failed;
        this.Error = error;
        this.DateModified = DateTime.Now;
        this._operationStatusState.OnNext(OperationStatus.Failed);
    }

    public void UpdateProcessingHost(string host)
    {
        this.ProcessingHost = host;
        this.DateModified = DateTime.Now;
    }

    public void SetUniqueFilename(string filenameWithFullPath)
    {
        this.FileNameFullWithoutExtension = filenameWithFullPath;
        this.DateModified = DateTime.Now;
    }

    public void Dispose()
    {
        this._operationStatusState.Dispose();
    }
}
