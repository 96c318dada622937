/*
 * Hands JWTs to workers and exposes the process-isolation manager's stats. A token is granted in
 * three cases: caller and named worker are both loopback, the key equals the configured workerKey,
 * or the name is a configured worker node whose host resolves to the caller. The worker's name
 * becomes the Name claim of an HMAC-SHA256 token that is valid for a year.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Net;
using System.Security.Claims;
using System.Text;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.Tokens;

using Obratia.Stanza.Authentication;
using Obratia.Stanza.ManagerModel;
using Obratia.Stanza.Settings;

using ILogger = Microsoft.Extensions.Logging.ILogger;

namespace Obratia.Stanza.Controllers;

[Route("worker")]
public class WorkerController : Controller
{
    readonly JwtSettings                 _jwtSettings;
    readonly AuthenticationSettings      _authenticationSettings;
    readonly LoadBalanceSettings         _loadBalanceSettings;
    readonly ILogger                     _logger;
    readonly IProcessIsolationManager    _workerProcessManager;
    readonly IConfiguration              _configuration;
    readonly ILoadBalancingConnector connector;

    public WorkerController(IOptions<JwtSettings>     jwtOptions,
                            AuthenticationSettings    authenticationSettings,
                            LoadBalanceSettings       loadBalanceSettings,
                            ILogger<WorkerController> logger,
                            IProcessIsolationManager  workerProcessManager,
                            IConfiguration            configuration,
                            ILoadBalancingConnector    connector)
    {
        _jwtSettings            = jwtOptions.Value;
        _authenticationSettings = authenticationSettings;
        _loadBalanceSettings    = loadBalanceSettings;
        _logger                 = logger;
        _workerProcessManager   = workerProcessManager;
        _configuration          = configuration;
        this.connector = connector;
    }

    [HttpGet("stats")]
    [ApiExplorerSettings(IgnoreApi = true)]
    public JsonResult GetStats() => new(_workerProcessManager.GetStats());

    [HttpGet("token")]
    [ApiExplorerSettings(IgnoreApi = true)]
    [AllowAnonymous]
    public ActionResult<string> GetToken([FromQuery] string name, [FromQuery] string key)
    {
        // With authentication off, every caller gets an empty string and no check is made.
        if (_authenticationSettings.Type == AuthenticationType.None)
        {
            return Ok("");
        }

        var authorized = false;

        var remoteAddress = HttpContext.Connection.RemoteIpAddress;
        Uri workerUri     = new Uri(name);

        // Allow all local machine connections
        if (remoteAddress != null && IPAddress.IsLoopback(remoteAddress) && workerUri.IsLoopback)
        {
            // Both sides must be loopback. A loopback caller naming a remote worker falls through
            // to the key or known-node checks.
            _logger.LogDebug("Authorize localhost worker {node}", name);
            authorized = true;
        }
        else if (!string.IsNullOrEmpty(key))
        {
            var workerKey = _configuration.GetValue<string>("workerKey");
            // This is a plain string comparison, and an unset workerKey reads as null, which a
            // non-empty key never equals.
            if (key == workerKey)
            {
                _logger.LogDebug("Authorize keyed remote node {node}", name);
                authorized = true;
                // A keyed worker is also registered with the connector, as a node built from the
                // URI's host, port and full name.
                connector.ConnectWithWorker(new LoadBalanceSettings.Node(workerUri.Host,workerUri.Port,name), true);
            }
            else
            {
                _logger.LogError("Worker key mismatch for {node}", name);
            }
        }
        else
        {
            // Only allow connection to active node
            var nodes = _loadBalanceSettings.WorkersNodes;
            if (remoteAddress != null && nodes.Any(node => node.RedirectUri == workerUri.ToString())
                && IsFromHost(remoteAddress, workerUri.DnsSafeHost))
            {
                _logger.LogDebug("Authorize known remote node {node}", name);
                authorized = true;
            }
        }

        if (!authorized)
        {
            _logger.LogError("Reject authorization for {node}", name);
            return Unauthorized();
        }


        var token = GenerateJsonWebToken(name);
        return Ok(token);
    }

    private static bool IsFromHost(IPAddress remote, string host)
    {
        var caller = remote.IsIPv4MappedToIPv6 ? remote.MapToIPv4() : remote;
        return Dns.GetHostAddresses(host).Any(a => (a.IsIPv4MappedToIPv6 ? a.MapToIPv4() : a).Equals(caller));
    }

    private string GenerateJsonWebToken(string workerName)
    {
        // The token is signed with the UTF-8 bytes of the configured key, so anything that
        // validates it must hold the same key.
        var securityKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(_jwtSettings.Key));
        var credentials = new SigningCredentials(securityKey, SecurityAlgorithms.HmacSha256);

        var claims = new List<Claim>
        {
            new(ClaimTypes.Name, workerName)
        };

        // The issuer is also used as the audience, and expiry is one year from the local clock.
        var token = new JwtSecurityToken(
                                         _jwtSettings.Issuer,
                                         _jwtSettings.Issuer,
                                         claims,
                                         expires: DateTime.Now.Add(TimeSpan.FromDays(365)),
                                         signingCredentials: credentials);

        var encodedToken = new JwtSecurityTokenHandler().WriteToken(token);

        return encodedToken;
    }
}
