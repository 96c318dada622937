/*
 * Checks worker node edits against the stored load balancing settings and hands each change to the
 * settings writer. Whatever settings the writer returns become the payload. Only adding, updating
 * and removing worker nodes is checked; the switch, the role, the main node and the redirect
 * address pass straight through.
 */
using Obratia.Stanza.AppSettings;

namespace Obratia.Stanza.Settings.Managers;

/// <summary>
/// Load balancing settings as the main node edits them: the switch, the node role, the main node and
/// the list of worker nodes. Changes take effect after a restart.
/// </summary>
public class LoadBalanceMainNodeSettingsManager(IStanzaSettingsWriter settingsWriter) : ILoadBalanceSettingsManager
{
    public Result EnableLoadBalancing(bool enable) => Updated(settingsWriter.EnableLoadBalancing(enable));

    public Result ChangeNodeRole(LoadBalanceSettings.RoleType nodeRole) => Updated(settingsWriter.ChangeNodeRole(nodeRole));

    public Result AddLoadBalanceWorkerNode(LoadBalanceSettings.Node newNode)
    {
        // A blank host gives InvalidCommand before the duplicate check runs.
        if (string.IsNullOrWhiteSpace(newNode.Host))
        {
            return new InvalidCommand("A worker node needs a host.");
        }

        // A duplicate means the same host and port together, so host:5000 and host:5001 can both
        // be listed.
        if (GetLoadBalanceSettings().WorkersNodes.Any(node => node.Host == newNode.Host && node.Port == newNode.Port))
        {
            return new Failure($"Worker node {newNode.Host}:{newNode.Port} is already listed.");
        }

        return Updated(settingsWriter.AddLoadBalanceWorkerNode(newNode));
    }

    public Result UpdateLoadBalanceWorkerNode(LoadBalanceSettings.Node nodeToUpdate)
    {
        // Update and remove look a node up by Id and give NotFound when no worker has that Id.
        if (GetLoadBalanceSettings().WorkersNodes.All(node => node.Id != nodeToUpdate.Id))
        {
            return new NotFound<LoadBalanceSettings.Node>(nodeToUpdate.Id.ToString());
        }

        return Updated(settingsWriter.UpdateLoadBalanceWorkerNode(nodeToUpdate));
    }

    /// <summary>
    /// The main node and the redirect address are stored as given, with no checks.
    /// </summary>
    public Result UpdateLoadBalanceMainNode(LoadBalanceSettings.Node nodeToUpdate) => Updated(settingsWriter.UpdateLoadBalanceMainNode(nodeToUpdate));

    public Result UpdateLoadBalanceRedirectUri(string uri) => Updated(settingsWriter.UpdateLoadBalanceRedirectUri(uri));

    public Result RemoveLoadBalanceWorkerNode(Guid nodeId)
    {
        if (GetLoadBalanceSettings().WorkersNodes.All(node => node.Id != nodeId))
        {
            return new NotFound<LoadBalanceSettings.Node>(nodeId.ToString());
        }

        return Updated(settingsWriter.RemoveLoadBalanceWorkerNode(nodeId));
    }

    /// <summary>
    /// Read from the writer on every call; the role is taken from this same read.
    /// </summary>
    public LoadBalanceSettings GetLoadBalanceSettings() => settingsWriter.GetLoadBalanceSettings();

    public LoadBalanceSettings.RoleType GetLoadBalanceRole() => GetLoadBalanceSettings().Role;

    private static Result Updated(LoadBalanceSettings settings) => new SuccessWithPayload<LoadBalanceSettings>(settings);
}
