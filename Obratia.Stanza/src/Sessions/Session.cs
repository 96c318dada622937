namespace Obratia.Stanza.Sessions;

/// <summary>
/// One client editing one project: the client's address, its hub connection and the project.
/// </summary>
public class Session
{
    public string? Ip { get; }
    public string ConnectionId { get; }
    public string ProjectId { get; }
    public string? ProjectName { get; }
    public DateTime Started { get; } = DateTime.UtcNow;
    public string Key => CalculateSessionKey(Ip, ConnectionId, ProjectId);

    public Session(string? ip, string connectionId, string projectId, string? projectName)
    {
        Ip = ip;
        ConnectionId = connectionId;
        ProjectId = projectId;
        ProjectName = projectName;
    }

    public static string CalculateSessionKey(string? ip, string connectionId, string projectId)
    {
        return $"{ip}|{connectionId}|{projectId}";
    }
}
