/*
 * Configures load balancing: enabling it, setting the node role, maintaining the worker nodes and
 * main node, and setting the redirect URI, with each change returning a Result.
 */
namespace Obratia.Stanza.Settings.Managers;

public interface ILoadBalanceSettingsManager
{
    Result EnableLoadBalancing(bool enable);

    Result ChangeNodeRole(LoadBalanceSettings.RoleType nodeRole);

    Result AddLoadBalanceWorkerNode(LoadBalanceSettings.Node newNode);

    Result UpdateLoadBalanceWorkerNode(LoadBalanceSettings.Node nodeToUpdate);

    Result UpdateLoadBalanceMainNode(LoadBalanceSettings.Node nodeToUpdate);

    Result UpdateLoadBalanceRedirectUri(string uri);

    /// <summary>
    /// Workers are removed by Guid id, while additions and updates take a whole Node.
    /// </summary>
    Result RemoveLoadBalanceWorkerNode(Guid nodeId);

    LoadBalanceSettings GetLoadBalanceSettings();

    LoadBalanceSettings.RoleType GetLoadBalanceRole();
}
