/*
 * Lets a worker node's clients read and change its load balancing settings through the load
 * balance settings manager, with no permission checks. A connecting client joins the group named
 * by SettingsHub.SettingsObservers and is told at once whether a restart is pending.
 */
using Microsoft.AspNetCore.SignalR;
using Obratia.Stanza.Settings;
using Obratia.Stanza.Settings.Managers;

namespace Obratia.Stanza.SignalR;

/// <summary>
/// The settings a worker node offers: its load balancing settings. A worker runs without
/// authentication, so there are no permission checks.
/// </summary>
public class WorkerSettingsHub(ISettingsRestartState settingsRestartState, ILoadBalanceSettingsManager loadBalanceSettingsManager) : Hub<ISettingsClient>
{
    public override async Task OnConnectedAsync()
    {
        await Groups.AddToGroupAsync(Context.ConnectionId, SettingsHub.SettingsObservers);
        // Only the new caller gets the current restart flag, so it learns the state without
        // waiting for the next change.
        await Clients.Caller.IsRestartNeeded(settingsRestartState.RestartRequired);
    }

    public LoadBalanceSettings GetLoadBalanceSettings() => loadBalanceSettingsManager.GetLoadBalanceSettings();

    public LoadBalanceSettings.RoleType GetLoadBalanceRole() => loadBalanceSettingsManager.GetLoadBalanceRole();

    public Result EnableLoadBalancing(bool enable) => loadBalanceSettingsManager.EnableLoadBalancing(enable);

    public Result ChangeNodeRole(LoadBalanceSettings.RoleType nodeRole) => loadBalanceSettingsManager.ChangeNodeRole(nodeRole);

    public Result UpdateLoadBalanceMainNode(LoadBalanceSettings.Node node) => loadBalanceSettingsManager.UpdateLoadBalanceMainNode(node);

    public Result UpdateLoadBalanceRedirectUri(string uri) => loadBalanceSettingsManager.UpdateLoadBalanceRedirectUri(uri);
}
