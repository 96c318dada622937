/*
 * Options for honoring forwarded request headers. By default they are enabled, list no known
 * proxies or networks, allow one forward, and use the forwarded host.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.HttpOverrides;

namespace Obratia.Stanza.Settings
{
  public class ForwardedHeadersSettings
  {
    public static ForwardedHeadersSettings Default()
    {
      return new ForwardedHeadersSettings();
    }

    public bool Enabled { get; set; } = true;

    public List<string> KnownProxies { get; set; } = new();

    public List<string> KnownNetworks { get; set; } = new();

    public int ForwardLimit { get; set; } = 1;

    public bool UseForwardedHost { get; set; } = true;
  }
}
