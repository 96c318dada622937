/*
 * Pushes a changed SessionStat summary of active sessions to clients.
 */
using Obratia.Stanza.Sessions;

namespace Obratia.Stanza.SignalR;

public interface ISessionsClient
{
    Task ActiveSessionStatsChanged(SessionStat sessionsSummary);
}
