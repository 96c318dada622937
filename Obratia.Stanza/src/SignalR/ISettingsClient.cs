/*
 * Tells clients whether a restart or an admin password change is needed.
 */
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.SignalR;

public interface ISettingsClient
{
    Task IsRestartNeeded(bool isNeeded);
    Task IsAdminPasswordChangeNeeded(bool isNeeded);
}
