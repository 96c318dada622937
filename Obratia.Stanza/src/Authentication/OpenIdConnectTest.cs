namespace Obratia.Stanza.Authentication;

using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text.Json;
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Serilog;

/// <summary>One step in checking a connection to the OpenID Connect provider.</summary>
public sealed class OpenIdConnectCheck
{
    /// <summary>
    /// Which step this was.
    /// </summary>
    public string Name { get; init; }

    /// <summary>
    /// What the check concluded.
    /// </summary>
    public OpenIdConnectCheckStatus Status { get; init; }

    /// <summary>
    /// What was observed, when something definite was.
    /// </summary>
    public string? Detail { get; init; }

    /// <summary>What to change. Present only when something needs to change.</summary>
    public string? Remedy { get; init; }
}

/// <summary>
/// The result of testing a connection to Stanza's Keycloak realm — the configured OpenID Connect provider
/// — without committing to a sign-in.
/// </summary>
/// <remarks>
/// Its <c>endpoints</c> are not the addresses the browser is sent to, and must not be used as if they were:
/// those are <see cref="KeycloakClientUrls"/>'s.
/// </remarks>
public sealed class OpenIdConnectTestResult
{
    /// <summary>
    /// The steps in the order they were run.
    /// </summary>
    public IReadOnlyList<OpenIdConnectCheck> Checks { get; init; } = Array.Empty<OpenIdConnectCheck>();

    /// <summary>
    /// Whether the test succeeded.
    /// </summary>
    public bool Success { get; init; }

    /// <summary>A short statement of the outcome.</summary>
    public string? Summary { get; init; }

    /// <summary>The provider's endpoints, by name.</summary>
    public IReadOnlyDictionary<string, string>? Endpoints { get; init; }
}
