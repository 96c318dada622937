/*
 * Declares one check of whether an HTTP request came from localhost.
 */
using Microsoft.AspNetCore.Http;

namespace Obratia.Stanza.Authentication;

public interface IIpAuthentication
{
    bool IsRequestLocalHost(HttpContext context);
}
