/*
 * Keeps the open sessions in a concurrent dictionary keyed by Session.Key and publishes a
 * SessionStat through a BehaviorSubject after each change. Because it is a BehaviorSubject, a new
 * subscriber gets the latest summary at once. Adds run under a lock, so the limit check and the
 * insert happen as one step; removals rely on the dictionary alone. The limit is read from the
 * licence provider at construction and afterwards only in TryUpdateSessionLimit.
 */
using System.Collections.Concurrent;
using System.Reactive.Subjects;
using Microsoft.Extensions.Logging;
using Obratia.Stanza.Licensing;

namespace Obratia.Stanza.Sessions;

/// <summary>
/// Keeps the open editing sessions in memory. A new session is refused once as many are open as the
/// licence allows; each change publishes a new summary.
/// </summary>
public class SessionManager : ISessionManager
{
    private readonly ConcurrentDictionary<string, Session> _sessions = new();
    private readonly BehaviorSubject<SessionStat> _sessionStats;
    private readonly ILicenseProvider _licenseProvider;
    private readonly ILogger<SessionManager> _logger;
    /// <summary>
    /// Only adds take this lock, so two adds cannot both pass the check when one slot remains.
    /// </summary>
    private readonly object _lock = new();
    /// <summary>
    /// Read without the lock. Lowering the limit closes no open session; it only refuses new ones.
    /// </summary>
    private int _sessionLimit;

    public SessionManager(ILicenseProvider licenseProvider, ILogger<SessionManager> logger)
    {
        _licenseProvider = licenseProvider;
        _logger = logger;
        _sessionLimit = licenseProvider.SessionLimit;
        // Summary reads _sessionLimit, so the limit is set before the subject is created with its
        // first, empty summary.
        _sessionStats = new BehaviorSubject<SessionStat>(Summary());
    }

    public IObservable<SessionStat> Sessions => _sessionStats;

    public SessionStat CurrentSummary => _sessionStats.Value;

    public IEnumerable<Session> GetActiveSessions() => _sessions.Values.ToArray();

    public Task<Result> AddSessionAsync(Session session)
    {
        lock (_lock)
        {
            // A key that is already open is accepted even at the limit, because replacing it adds
            // no session. Example: with a limit of 2 and two sessions open, a new key is refused
            // but a repeat of an open key passes.
            if (!_sessions.ContainsKey(session.Key) && _sessions.Count >= _sessionLimit)
            {
                _logger.LogInformation("Session for project {projectId} refused: {count} of {limit} sessions open",
                    session.ProjectId, _sessions.Count, _sessionLimit);
                return Task.FromResult<Result>(new Failure($"The session limit of {_sessionLimit} has been reached."));
            }

            _sessions[session.Key] = session;
        }

        // Published outside the lock, so subscribers do not run while holding it.
        Publish();
        return Task.FromResult<Result>(new Success());
    }

    public Task<Result> RemoveSessionAsync(string sessionKey)
    {
        var removed = _sessions.TryRemove(sessionKey, out _);
        if (removed)
        {
            Publish();
        }

        return Task.FromResult<Result>(removed ? new Success() : new Failure("No such session"));
    }

    public Task<Result> RemoveAllSessionForConnectionAsync(string ip, string connectionId)
    {
        return RemoveWhere(session => session.Ip == ip && session.ConnectionId == connectionId);
    }

    public Task<Result> AdminRemoveSessionAsync(string connectionId, string projectId)
    {
        return RemoveWhere(session => session.ConnectionId == connectionId && session.ProjectId == projectId);
    }

    public void TryUpdateSessionLimit()
    {
        _sessionLimit = _licenseProvider.SessionLimit;
        // Publishes even when the limit has not changed.
        Publish();
    }

    private Task<Result> RemoveWhere(Func<Session, bool> predicate)
    {
        // Counts only the TryRemove calls that succeeded, so a session removed concurrently by
        // another call is not counted here.
        var removed = _sessions.Values.Where(predicate).Count(session => _sessions.TryRemove(session.Key, out _));
        if (removed > 0)
        {
            Publish();
        }

        return Task.FromResult<Result>(removed > 0 ? new Success() : new Failure("No such session"));
    }

    private void Publish() => _sessionStats.OnNext(Summary());

    private SessionStat Summary()
    {
        // Sessions are ordered oldest first by start time.
        var sessions = _sessions.Values.OrderBy(session => session.Started).ToArray();
        return new SessionStat { ActiveSessions = sessions.Length, SessionLimit = _sessionLimit, Sessions = sessions };
    }
}
