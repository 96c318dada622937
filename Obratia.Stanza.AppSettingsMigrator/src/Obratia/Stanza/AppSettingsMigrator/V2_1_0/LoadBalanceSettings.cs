using System.Collections.Generic;

namespace Obratia.Stanza.AppSettingsMigrator.V2_1_0;

/// <summary>
/// The LoadBalance section at version 2.1_0: the workers and the address users are sent back to.
/// </summary>
public class LoadBalanceSettings
{
    public bool Enabled { get; set; }
    public RoleType Role { get; set; }
    public List<Node> WorkersNodes { get; set; } = new();
    public string RedirectUri { get; set; }

    public enum RoleType
    {
        Core,
        Node
    }

    public class Node
    {
        public Node()
        {
        }

        public Node(string host, int port, string redirectUri)
        {
            Host = host;
            Port = port;
            RedirectUri = redirectUri;
        }

        public string Host { get; set; }
        public int Port { get; set; }
        public string RedirectUri { get; set; }
    }
}
