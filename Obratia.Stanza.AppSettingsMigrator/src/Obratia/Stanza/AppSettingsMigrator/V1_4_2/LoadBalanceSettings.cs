using System.Collections.Generic;

namespace Obratia.Stanza.AppSettingsMigrator.V1_4_2;

/// <summary>
/// The LoadBalance section at version 1.4_2: the nodes are the workers, and the main node is named.
/// </summary>
public class LoadBalanceSettings
{
    public bool Enabled { get; set; }
    public RoleType Role { get; set; }
    public List<Node> WorkersNodes { get; set; } = new();
    public Node MainNode { get; set; }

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
