/*
 * Carries the outcome of one authentication attempt as a positional record: whether it succeeded,
 * the resolved name (null when there is none), and which authentication type produced it.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security.Claims;
using System.Security.Cryptography;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.EntityFrameworkCore;
using Serilog;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.Controllers
{
    public record AuthenticationResult(bool IsAuthenticated, string? Name, AuthenticationType Authentication)
    {
    }
}
