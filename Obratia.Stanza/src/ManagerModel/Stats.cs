using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.ManagerModel
{
    /// <summary>
    /// Represents the stats of the working stanza server workers
    /// </summary>
    public class Stats
    {
        /// <summary>
        /// Retired Workers count.
        /// </summary>
        public int RetiredWorkers { get; init; }

        /// <summary>
        /// Failed Workers count.
        /// </summary>
        public int FailedWorkers { get; init; }

        /// <summary>
        /// Finished operations count.
        /// </summary>
        public int FinishedOperations { get; init; }

        /// <summary>
        /// Running operations count.
        /// </summary>
        public int RunningOperations { get; init; }

        /// <summary>
        /// Waiting operations count.
        /// </summary>
        public int WaitingOperations { get; init; }

        /// <summary>
        /// Failed operations count.
        /// </summary>
        public int FailedOperations { get; init; }

        /// <summary>
        /// Cancelled operations count.
        /// </summary>
        public int CancelledOperations { get; init; }
        
        /// <summary>
        /// Remote Stanza workers stats
        /// </summary>
        public IEnumerable<WorkerStats> Workers { get; init; }
        
        /// <summary>
        /// Management Url to all remote processes
        /// </summary>
        public IEnumerable<KeyValuePair<string, ActiveNode>> RemoteNodes { get; init; }
        
        /// <summary>
        /// Stanza worker ongoing operations
        /// </summary>
        public IEnumerable<OperationDto> Operations { get; init; }
    }

    /// <summary>
    /// Remote Stanza worker stats
    /// </summary>
    public class WorkerStats
    {
        /// <summary>
        /// Worker uri
        /// </summary>
        public string Uri { get; init; }

        /// <summary>
        /// Start time of the worker
        /// </summary>
        public DateTime StartTime { get; init; }

        /// <summary>
        /// Worker current state
        /// </summary>
        public ProcessState State { get; init; }

        /// <summary>
        /// Worker administrative port
        /// </summary>
        public int Port { get; init; }

        /// <summary>
        /// Worker current Process Id
        /// </summary>
        public int ProcessId { get; init; }

        /// <summary>
        /// Media currently loaded by the worker
        /// </summary>
        public IEnumerable<LoadedMedia> LoadedMedia { get; init; }

        /// <summary>
        /// Worker ongoing operations
        /// </summary>
        public IEnumerable<OperationDto> Operations { get; init; }
    }
}
