/*
 * The LoadBalance section at version 5 has the version 2 shape: by default it is off, Role is
 * Core, Strategy is RoundRobin and Nodes is an empty list.
 */
using System.Collections.Generic;

namespace Obratia.Stanza.AppSettingsMigrator.V5;

/// <summary>
/// The LoadBalance section at version 5: off, this server as the core, no nodes.
/// </summary>
public class LoadBalanceSettings
{
    public bool Enabled { get; set; }
    public RoleType Role { get; set; }
    public StrategyType Strategy { get; set; }
    public List<Node> Nodes { get; set; } = new();

    /// <summary>
    /// Written as numbers, so Core stays 0 and Node 1 only while this order holds.
    /// </summary>
    public enum RoleType
    {
        Core,
        Node
    }

    public enum StrategyType
    {
        RoundRobin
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
