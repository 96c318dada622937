/*
 * Load-balancing layout. It is off by default, with role Main because that is the enum's first
 * value, an empty worker list, and a main node at host "mainnode", port 7000.
 */
using System;
using System.Collections.Generic;

namespace Obratia.Stanza.Settings
{
  public class LoadBalanceSettings
  {
    public static LoadBalanceSettings Default()
    {
      return new LoadBalanceSettings();
    }

    public bool Enabled { get; set; }
    public RoleType Role { get; set; }
    public List<Node> WorkersNodes { get; set; } = new();
    public Node MainNode { get; set; } = new("mainnode", 7000, "http://mainnode:7000/");
    public string? RedirectUri { get; set; }
    
    public enum RoleType
    {
      Main,
      Worker
    }

    /// <summary>
    /// Each new Node draws its own Id, and record equality includes Id. Two nodes with the same
    /// host and port therefore differ unless the Id is carried over.
    /// </summary>
    public record Node
    {
      public Guid Id { get; set; } = Guid.NewGuid();
      public string? Host { get; set; }
      public int Port { get; set; } = 7000;
      public string? RedirectUri { get; set; } 

      public Node()
      {
      }
      
      public Node(string host, int port, string? redirectUri)
      {
        Host = host;
        Port = port;
        RedirectUri = redirectUri;
      }
    }
  }
}
