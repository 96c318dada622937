/*
 * The LoadBalance section at version 8 is the version 5 shape without Strategy. By default it is
 * off, Role is Core and the node list is empty.
 */
using System.Collections.Generic;

namespace Obratia.Stanza.AppSettingsMigrator.V8;

/// <summary>
/// The LoadBalance section at version 8: version 5 without the strategy.
/// </summary>
public class LoadBalanceSettings
{
    public bool Enabled { get; set; }
    public RoleType Role { get; set; }
    public List<Node> Nodes { get; set; } = new();

    /// <summary>
    /// Written as numbers (Core 0, Node 1), so the order must match the earlier versions.
    /// </summary>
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
