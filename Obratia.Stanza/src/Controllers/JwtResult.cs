/*
 * Holds a single token string in a positional record with value equality; nothing here parses,
 * signs or checks the token.
 */
using Serilog;
using Obratia.Stanza.Settings;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Security.Cryptography;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Microsoft.IdentityModel.Tokens;
 
namespace Obratia.Stanza.Controllers
{
    public record JwtResult(string token);

}
