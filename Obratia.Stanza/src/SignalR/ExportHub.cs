using System.Reflection;
using Microsoft.AspNetCore.SignalR;

namespace Obratia.Stanza.SignalR;

/// <summary>
/// The hub main and worker nodes exchange operations over (see IExportClient). A node that
/// connects is told this node's version, which the two must share.
/// </summary>
public class ExportHub : Hub<IExportClient>
{
    private static readonly string? Version = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly())
        .GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;

    public override async Task OnConnectedAsync()
    {
        await Clients.Caller.RegisterWorkerConnection(Version ?? string.Empty);
        await base.OnConnectedAsync();
    }
}
