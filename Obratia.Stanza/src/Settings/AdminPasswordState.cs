using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.SignalR;

namespace Obratia.Stanza.Settings;

/// <summary>
/// Whether the built-in administrator still signs in with the default password. Read from the database
/// on first use; when the password changes, settings clients are told.
/// </summary>
public class AdminPasswordState(IServiceScopeFactory scopeFactory, IHubContext<SettingsHub, ISettingsClient> settingsHub) : IAdminPasswordState
{
    private bool? _adminPasswordChangeNeeded;

    public bool AdminPasswordChangeNeeded => _adminPasswordChangeNeeded ??= ReadFromDatabase();

    public void AdminPasswordUpdated()
    {
        _adminPasswordChangeNeeded = ReadFromDatabase();
        _ = settingsHub.Clients.Group(SettingsHub.SettingsObservers).IsAdminPasswordChangeNeeded(_adminPasswordChangeNeeded.Value);
    }

    private bool ReadFromDatabase()
    {
        using var scope = scopeFactory.CreateScope();
        var dbContext = scope.ServiceProvider.GetRequiredService<StanzaDbContext>();
        var administrator = dbContext.Users.AsNoTracking().FirstOrDefault(user => user.Id == UserManager.AdministratorId);
        return DefaultAdminPassword.IsInUseBy(administrator);
    }
}
