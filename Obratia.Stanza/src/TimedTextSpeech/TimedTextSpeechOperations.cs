/*
 * Talks to the cloud speech service over HTTP for this installation's account. Login posts the
 * user name and password and reads back a key pair. TtsLogin stores that pair through the settings
 * manager, while LoginAndGetTtsProjects uses it for one project listing without storing it.
 * GetTtsProjects sends the pair in headers built by TtsApi.Request, and TtsApi.BaseUri turns the
 * host setting into the address that every request path is resolved against. Settings are read
 * from CurrentValue at each call rather than kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Obratia.Stanza.Settings;
using Obratia.Stanza.Settings.Managers;

namespace Obratia.Stanza.TimedTextSpeech;

/// <summary>
/// The account of this installation at the cloud speech service (the TtsCredentials settings):
/// signing in for its key pair, and the service's projects jobs are filed under.
/// </summary>
public class TimedTextSpeechOperations : ITimedTextSpeechOperations
{
    private readonly IOptionsMonitor<TtsSettings> _ttsSettings;
    private readonly ITtsSettingsManager _ttsSettingsManager;
    private readonly ILogger<TimedTextSpeechOperations> _logger;

    public TimedTextSpeechOperations(IOptionsMonitor<TtsSettings> ttsSettings, ITtsSettingsManager ttsSettingsManager,
        ILogger<TimedTextSpeechOperations> logger)
    {
        _ttsSettings = ttsSettings;
        _ttsSettingsManager = ttsSettingsManager;
        _logger = logger;
    }

    /// <summary>
    /// The projects of the account; empty arguments take the stored key pair and host, and without
    /// a key pair there are none.
    /// </summary>
    public async Task<IEnumerable<TtsProject>> GetTtsProjects(string accessKey = "", string secretKey = "", string hostName = "")
    {
        var settings = _ttsSettings.CurrentValue;
        // Each empty argument falls back on its own to the stored value, so a caller can pass a
        // new host together with the stored keys.
        accessKey = string.IsNullOrEmpty(accessKey) ? settings.LegacyAccessKey ?? "" : accessKey;
        secretKey = string.IsNullOrEmpty(secretKey) ? settings.LegacySecretKey ?? "" : secretKey;
        hostName = string.IsNullOrEmpty(hostName) ? settings.HostName ?? "" : hostName;
        // Without both keys no request is made and the list is empty.
        if (string.IsNullOrEmpty(accessKey) || string.IsNullOrEmpty(secretKey))
        {
            return Enumerable.Empty<TtsProject>();
        }

        using var request = TtsApi.Request(HttpMethod.Get, hostName, "v1/projects", accessKey, secretKey);
        using var response = await TtsApi.Client.SendAsync(request);
        // Any other failing status throws HttpRequestException; a JSON null body gives an empty
        // list.
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<List<TtsProject>>() ?? new List<TtsProject>();
    }

    public async Task<IEnumerable<TtsProject>> LoginAndGetTtsProjects(string username, string password, string hostName)
    {
        var keys = await Login(username, password, hostName);
        // The key pair is used for this listing and not stored; a refused sign-in gives an empty
        // list.
        return keys == null ? Enumerable.Empty<TtsProject>() : await GetTtsProjects(keys.AccessKey, keys.SecretKey, hostName);
    }

    public string GetCurrentTtsProject() => _ttsSettings.CurrentValue.ProjectId ?? string.Empty;

    public void SaveTtsProjectId(string projectId) => _ttsSettingsManager.UpdateTtsProjectId(projectId);

    public bool IsUserLogged()
    {
        var settings = _ttsSettings.CurrentValue;
        return !string.IsNullOrEmpty(settings.LegacyAccessKey) && !string.IsNullOrEmpty(settings.LegacySecretKey);
    }

    /// <summary>
    /// Signs in and stores the account's key pair; false when the service refuses the sign-in.
    /// </summary>
    public async Task<bool> TtsLogin(string username, string password)
    {
        var keys = await Login(username, password, _ttsSettings.CurrentValue.HostName ?? string.Empty);
        if (keys == null)
        {
            return false;
        }

        _ttsSettingsManager.UpdateTtsAccessKey(keys.AccessKey);
        _ttsSettingsManager.UpdateTtsSecretKey(keys.SecretKey);
        return true;
    }

    public void TtsLogout() => _ttsSettingsManager.TtsLogout();

    private async Task<KeyPair?> Login(string username, string password, string hostName)
    {
        // No keys are passed, so the sign-in request carries no key headers.
        using var request = TtsApi.Request(HttpMethod.Post, hostName, "v1/login", null, null);
        request.Content = JsonContent.Create(new { username, password });
        using var response = await TtsApi.Client.SendAsync(request);
        // Only 401 and 403 count as a refusal; other failures throw at EnsureSuccessStatusCode.
        if (response.StatusCode is HttpStatusCode.Unauthorized or HttpStatusCode.Forbidden)
        {
            _logger.LogInformation("The cloud speech service refused the sign-in of {user}", username);
            return null;
        }

        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<KeyPair>();
    }

    private sealed class KeyPair
    {
        /// <summary>
        /// The service's snake_case field names map onto these properties; a missing field leaves
        /// an empty string.
        /// </summary>
        [JsonPropertyName("access_key")]
        public string AccessKey { get; set; } = string.Empty;

        [JsonPropertyName("secret_key")]
        public string SecretKey { get; set; } = string.Empty;
    }
}

/// <summary>
/// Requests to the cloud speech service: its host name ("api.example.net", reached over HTTPS)
/// or base address ("http://127.0.0.1:5000"), and the account's key pair in headers.
/// </summary>
public static class TtsApi
{
    /// <summary>
    /// One client is shared by all requests, and the ten-minute timeout applies to every call
    /// through it.
    /// </summary>
    public static readonly HttpClient Client = new() { Timeout = TimeSpan.FromMinutes(10) };

    public static Uri BaseUri(string hostName)
    {
        if (string.IsNullOrWhiteSpace(hostName))
        {
            throw new InvalidOperationException("No host of the cloud speech service is set.");
        }

        var address = hostName.Contains("://") ? hostName : "https://" + hostName;
        return new Uri(address.TrimEnd('/') + "/");
    }

    public static HttpRequestMessage Request(HttpMethod method, string hostName, string path, string? accessKey, string? secretKey)
    {
        var request = new HttpRequestMessage(method, new Uri(BaseUri(hostName), path));
        // Key headers are added only when there is an access key; the secret is then sent as
        // given, or as empty when null. The caller owns the returned request and disposes it.
        if (!string.IsNullOrEmpty(accessKey))
        {
            request.Headers.Add("X-Access-Key", accessKey);
            request.Headers.Add("X-Secret-Key", secretKey ?? string.Empty);
        }

        return request;
    }
}
