namespace Obratia.Stanza.Authentication
{
    using System;
    using System.Net;
    using Microsoft.AspNetCore.Http;

    /// <summary>
    /// Classifies a request by where it came from.
    /// </summary>
    public class IpAuthentication : IIpAuthentication
    {
        private static readonly string[] ForwardingHeaders = new[]
        {
            "X-Forwarded-For",
            "X-Real-IP",
            "Forwarded",
        };

        /// <summary>
        /// Reports whether a request arrived from the loopback interface.
        /// </summary>
        /// <param name="context">The request.</param>
        /// <returns><c>true</c> for a direct loopback connection; otherwise <c>false</c>.</returns>
        public bool IsRequestLocalHost(HttpContext context)
        {
            if (context == null)
            {
                return false;
            }

            return IsLocalHostRequest(
                context.Connection?.RemoteIpAddress,
                HasUnconsumedForwardingHeader(context.Request));
        }

        /// <summary>
        /// Reports whether a request counts as made from this machine.
        /// </summary>
        /// <param name="remote">The address the connection arrived from.</param>
        /// <param name="forwarded">Whether any client-controlled forwarding header was present.</param>
        /// <returns><c>true</c> only when the connection is direct and the address is loopback.</returns>
        /// <remarks>
        /// A forwarding header still present on the request means something in front of
        /// Stanza passed it through, so such a request never counts as local.
        /// </remarks>
        public static bool IsLocalHostRequest(IPAddress? remote, bool forwarded)
        {
            // A missing remote address, such as an in-memory test server, never counts as local.
            if (remote == null || forwarded)
            {
                return false;
            }

            // A forwarded request is refused even when its address is loopback, because a proxy on
            // the same machine shows up as loopback.
            return IsLoopbackAddress(remote);
        }

        /// <summary>
        /// Reports whether an address is on the loopback interface, counting the
        /// IPv4-mapped form that dual-stack listeners report for IPv4 connections.
        /// </summary>
        public static bool IsLoopbackAddress(IPAddress address)
        {
            if (address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
            {
                // A dual-stack socket reports an IPv4 client as ::ffff:a.b.c.d, so it is mapped
                // back before testing; otherwise only ::1 matches.
                return address.IsIPv4MappedToIPv6
                    ? IsLoopbackAddress(address.MapToIPv4())
                    : IPAddress.IPv6Loopback.Equals(address);
            }

            byte[] bytes = address.GetAddressBytes();
            return bytes.Length == 4 && bytes[0] == 127;
        }

        private static bool HasUnconsumedForwardingHeader(HttpRequest? request)
        {
            if (request == null)
            {
                return false;
            }

            foreach (string header in ForwardingHeaders)
            {
                // Only whether the header is present matters; its value is never read, and an
                // empty header still counts.
                if (request.Headers.ContainsKey(header))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
