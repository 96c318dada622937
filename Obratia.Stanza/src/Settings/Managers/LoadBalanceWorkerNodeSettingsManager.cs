using Obratia.Stanza.AppSettings;

namespace Obratia.Stanza.Settings.Managers;

/// <summary>
/// Load balancing settings as a worker node sees them: the settings it runs with (for a worker the
/// main node started, those built from its command line). A worker may point itself at another main
/// node, change its address or leave the worker role; only the main node manages the worker list.
/// </summary>
public class LoadBalanceWorkerNodeSettingsManager(IStanzaSettingsWriter settingsWriter, LoadBalanceSettings runningSettings) : ILoadBalanceSettingsManager
{
    private static Result MainNodeOnly() => new Failure("Worker nodes are managed on the main node.");

    public Result EnableLoadBalancing(bool enable) => Updated(settingsWriter.EnableLoadBalancing(enable));

    public Result ChangeNodeRole(LoadBalanceSettings.RoleType nodeRole) => Updated(settingsWriter.ChangeNodeRole(nodeRole));

    public Result AddLoadBalanceWorkerNode(LoadBalanceSettings.Node newNode) => MainNodeOnly();

    public Result UpdateLoadBalanceWorkerNode(LoadBalanceSettings.Node nodeToUpdate) => MainNodeOnly();

    public Result UpdateLoadBalanceMainNode(LoadBalanceSettings.Node nodeToUpdate) => Updated(settingsWriter.UpdateLoadBalanceMainNode(nodeToUpdate));

    public Result UpdateLoadBalanceRedirectUri(string uri) => Updated(settingsWriter.UpdateLoadBalanceRedirectUri(uri));

    public Result RemoveLoadBalanceWorkerNode(Guid nodeId) => MainNodeOnly();

    public LoadBalanceSettings GetLoadBalanceSettings() => runningSettings;

    public LoadBalanceSettings.RoleType GetLoadBalanceRole() => runningSettings.Role;

    private static Result Updated(LoadBalanceSettings settings) => new SuccessWithPayload<LoadBalanceSettings>(settings);
}
