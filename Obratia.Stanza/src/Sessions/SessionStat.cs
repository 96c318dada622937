namespace Obratia.Stanza.Sessions;

/// <summary>
/// The sessions summary sent to watchers: the open sessions and the limit the licence sets.
/// </summary>
public class SessionStat
{
    public int ActiveSessions { get; set; }
    public int SessionLimit { get; set; }
    public IReadOnlyCollection<Session> Sessions { get; set; } = Array.Empty<Session>();
}
