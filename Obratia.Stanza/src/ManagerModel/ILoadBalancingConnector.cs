/*
 * Declares connecting to all workers, to the main node or to a single node, and disconnecting a
 * worker by redirect URI.
 */
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.ManagerModel;

public interface ILoadBalancingConnector
{
    void ConnectWithWorkers();

    void ConnectWithMainNode(bool isTempWorker, string workerToken);

    void ConnectWithWorker(LoadBalanceSettings.Node node, bool isLocalWorker);

    void DisconnectWorker(string redirectUri);
}
