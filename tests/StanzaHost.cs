using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.SignalR.Client;

namespace Obratia.Tests;

/// <summary>
/// Starts out/Obratia.Stanza with a fresh --data-path on free loopback ports (the HTTP and HTTPS endpoints
/// of the web server settings are overridden on the command line), waits until it answers, and signs in
/// as the built-in administrator (replacing the default password on first sign-in). Client keeps the
/// sign-in cookie; Hub connects a SignalR client with it.
/// </summary>
public sealed class StanzaHost : IDisposable
{
    public const string AdminName = "Administrator";
    public const string AdminPassword = "stanza-test-password";

    public ProgramHost Program { get; }
    public string DataPath { get; }
    public string BaseUrl { get; }
    public string HttpsUrl { get; }
    public CookieContainer Cookies { get; } = new();
    public HttpClient Client { get; }

    private StanzaHost(ProgramHost program, string dataPath, string baseUrl, string httpsUrl)
    {
        Program = program;
        DataPath = dataPath;
        BaseUrl = baseUrl;
        HttpsUrl = httpsUrl;
        Client = NewClient(Cookies);
    }

    /// <summary>An HTTP client of this server that keeps cookies, follows no redirects and accepts the server's own certificate.</summary>
    public HttpClient NewClient(CookieContainer? cookies = null) => new(new HttpClientHandler
    {
        CookieContainer = cookies ?? new CookieContainer(),
        AllowAutoRedirect = false,
        ServerCertificateCustomValidationCallback = HttpClientHandler.DangerousAcceptAnyServerCertificateValidator
    })
    { BaseAddress = new Uri(BaseUrl), Timeout = TimeSpan.FromSeconds(60) };

    /// <summary>
    /// Starts the server. Authentication is BuiltIn and no worker process is kept running unless the
    /// arguments say otherwise (later "--Section:Key value" pairs override earlier ones).
    /// </summary>
    public static async Task<StanzaHost> StartAsync(string? dataPath = null, params string[] args)
    {
        dataPath ??= ProgramHost.ScratchDir();
        var port = ProgramHost.FreePort();
        var httpsPort = ProgramHost.FreePort();
        var baseUrl = $"http://127.0.0.1:{port}";
        var httpsUrl = $"https://127.0.0.1:{httpsPort}";
        var program = ProgramHost.Start("Obratia.Stanza", new[]
        {
            "--data-path", dataPath,
            "--Kestrel:Endpoints:Default:Url", baseUrl,
            "--Kestrel:Endpoints:Https:Url", httpsUrl,
            "--Authentication:Type", "BuiltIn",
            "--Workers:MinCount", "0"
        }.Concat(args).ToArray());
        var host = new StanzaHost(program, dataPath, baseUrl, httpsUrl);
        try
        {
            await host.WaitUpAsync();
        }
        catch
        {
            host.Dispose();
            throw;
        }

        return host;
    }

    /// <summary>
    /// Polls /api/users/me until the server answers it, or redirects it to HTTPS as OpenID Connect mode does.
    /// </summary>
    private async Task WaitUpAsync()
    {
        var until = DateTime.UtcNow.AddSeconds(120);
        while (DateTime.UtcNow < until && !Program.Process.HasExited)
        {
            try
            {
                var response = await Client.GetAsync("/api/users/me");
                if (response.StatusCode is HttpStatusCode.OK or HttpStatusCode.TemporaryRedirect)
                    return;
            }
            catch (HttpRequestException) { }
            catch (TaskCanceledException) { }
            await Task.Delay(250);
        }

        throw new Exception($"Obratia.Stanza did not start; output:\n{Program.Output}");
    }

    /// <summary>Starts the server and signs the client in as the administrator.</summary>
    public static async Task<StanzaHost> StartSignedInAsync(params string[] args)
    {
        var host = await StartAsync(null, args);
        try
        {
            await host.SignInAdminAsync();
        }
        catch
        {
            host.Dispose();
            throw;
        }

        return host;
    }

    /// <summary>POST /user/login; on the first sign-in the default password is replaced through /user/change-default-password.</summary>
    public async Task SignInAdminAsync()
    {
        var login = await SignInAsync(Client, AdminName, AdminPassword);
        if (login.StatusCode == HttpStatusCode.Redirect)
            return;

        var forced = await SignInAsync(Client, AdminName, "admin");
        var page = await forced.Content.ReadAsStringAsync();
        if (!page.Contains("change-default-password"))
            throw new Exception("The default administrator sign-in did not ask for a new password:\n" + page);
        var changed = await Client.PostAsync("/user/change-default-password", new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["UserName"] = AdminName,
            ["OldPassword"] = "admin",
            ["NewPassword"] = AdminPassword,
            ["ConfirmPassword"] = AdminPassword
        }));
        if (changed.StatusCode != HttpStatusCode.Redirect)
            throw new Exception("The default password was not replaced:\n" + await changed.Content.ReadAsStringAsync());
    }

    public static Task<HttpResponseMessage> SignInAsync(HttpClient client, string user, string password) =>
        client.PostAsync("/user/login", new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["UserName"] = user,
            ["Password"] = password
        }));

    /// <summary>GET and read JSON; fails with the body when the status is not 200.</summary>
    public async Task<JsonElement> GetJsonAsync(string path, HttpClient? client = null)
    {
        var response = await (client ?? Client).GetAsync(path);
        return await ReadJsonAsync(response);
    }

    public async Task<JsonElement> PostJsonAsync(string path, object? body, HttpClient? client = null)
    {
        var response = await (client ?? Client).PostAsJsonAsync(path, body);
        return await ReadJsonAsync(response);
    }

    public static async Task<JsonElement> ReadJsonAsync(HttpResponseMessage response)
    {
        var text = await response.Content.ReadAsStringAsync();
        if (response.StatusCode != HttpStatusCode.OK)
            throw new Exception($"{(int)response.StatusCode} {response.RequestMessage?.RequestUri}: {text}");
        return JsonDocument.Parse(text).RootElement;
    }

    /// <summary>A started SignalR connection to a hub of this server, signed in with the client's cookies.</summary>
    public async Task<HubConnection> HubAsync(string path, CookieContainer? cookies = null)
    {
        var connection = new HubConnectionBuilder()
            .WithUrl(BaseUrl + path, options => options.Cookies = cookies ?? Cookies)
            .Build();
        await connection.StartAsync();
        return connection;
    }

    public void Dispose()
    {
        Client.Dispose();
        Program.Dispose();
        try { Directory.Delete(DataPath, recursive: true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
    }
}
