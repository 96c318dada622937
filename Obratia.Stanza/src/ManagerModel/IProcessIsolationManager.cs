/*
 * Declares the queries for process isolation: a readiness wait with a timeout, lookups that return
 * string-keyed ActiveNode pairs, and a Stats snapshot.
 */
using Newtonsoft.Json;

namespace Obratia.Stanza.ManagerModel
{
    public enum ProcessState { Starting, Active, Retiring, Retired }
    public interface IProcessIsolationManager
    {
        /// <summary>
        /// The default timeout is the constant 30 * 1000, which is 30000.
        /// </summary>
        Task WaitForReady(int timeout = 30 * 1000);


        KeyValuePair<string, ActiveNode> GetNextActiveNode();

        bool IsChildProcess();

        IEnumerable<KeyValuePair<string, ActiveNode>> GetConnectedLocalNodes();

        IEnumerable<KeyValuePair<string, ActiveNode>> GetActiveLocalNodes();
        Stats GetStats();

        bool IsActiveNode(string uri);
    }
}
