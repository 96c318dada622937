/*
 * Starts the Stanza server as a separate process through StanzaHost and ProgramHost, then checks
 * it over HTTP, SignalR hubs and the files in its data folder. StanzaStartTests shares one
 * signed-in server, which the Server fixture creates once and disposes after the class, so users,
 * roles, projects and settings added by one test stay for the others. Tests that need a fresh,
 * restarted or differently configured server start their own. StanzaOpenIdConnectTests first
 * starts an identity provider process and waits for its discovery document, then starts Stanza
 * pointed at it and walks the redirect flow by hand.
 */
using System.IO.Compression;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.SignalR.Client;
using Xunit;

namespace Obratia.Tests;

/// <summary>
/// Obratia.Stanza as started from out/: start on a fresh data folder, settings migration, the worker
/// node, sign-in (form, JWT, API token, OpenID Connect through stubs/oidc), users and roles, API tokens,
/// settings, backups, sessions and the support endpoints. One signed-in server serves the class.
/// </summary>
public class StanzaStartTests(StanzaStartTests.Server server) : IClassFixture<StanzaStartTests.Server>
{
    /// <summary>
    /// xUnit builds one Server per test class, calls InitializeAsync before the first test and
    /// DisposeAsync after the last; Host stays null until InitializeAsync finishes.
    /// </summary>
    public sealed class Server : IAsyncLifetime
    {
        public StanzaHost Host { get; private set; } = null!;
        /// <summary>
        /// The tests call administrator endpoints through Host without signing in first, so they
        /// rely on the signed-in session this start sets up.
        /// </summary>
        public async Task InitializeAsync() => Host = await StanzaHost.StartSignedInAsync();
        public Task DisposeAsync()
        {
            Host.Dispose();
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// All tests share this host, so later tests see what earlier ones created; lookups by name use
    /// Single, which throws on a missing or repeated name.
    /// </summary>
    private StanzaHost Host => server.Host;

    /// <summary>
    /// GetProperty throws when the reply has no resultType, so a malformed reply fails the test
    /// rather than comparing null.
    /// </summary>
    private static string ResultType(JsonElement result) => result.GetProperty("resultType").GetString()!;

    // T1: a fresh data folder gets its settings files, the migrated database and the built-in administrator.
    [Fact]
    public async Task StartsOnAFreshDataPathWithTheDefaultAdministrator()
    {
        Assert.True(File.Exists(Path.Combine(Host.DataPath, "appsettings.general.json")));
        Assert.True(File.Exists(Path.Combine(Host.DataPath, "stanza.db")));
        var me = await Host.GetJsonAsync("/api/users/me");
        Assert.True(me.GetProperty("isAuthenticated").GetBoolean());
        Assert.Equal(StanzaHost.AdminName, me.GetProperty("name").GetString());
        var users = await Host.GetJsonAsync("/api/users");
        // Single fails the test unless exactly one user carries the administrator's name.
        var admin = users.EnumerateArray().Single(u => u.GetProperty("name").GetString() == StanzaHost.AdminName);
        Assert.Equal("Administrator", admin.GetProperty("userRole").GetProperty("name").GetString());
    }

    // T1: a second start on the same data folder keeps the HTTPS certificate the first start wrote.
    [Fact]
    public async Task ASecondStartKeepsTheCertificate()
    {
        // Only first.Program is disposed here; the second start then reuses first.DataPath.
        var first = await StanzaHost.StartAsync();
        first.Program.Dispose();
        using var second = await StanzaHost.StartAsync(first.DataPath);
        // No file matching *.replaced-* anywhere under the folder is taken as proof the second
        // start kept the first start's files in place.
        Assert.Empty(Directory.GetFiles(first.DataPath, "*.replaced-*", SearchOption.AllDirectories));
    }

    // T2: migrate-settings writes the current settings files into the data folder and exits.
    [Fact]
    public async Task MigrateSettingsWritesCurrentSettings()
    {
        var dataPath = ProgramHost.ScratchDir();
        // ProgramHost runs the executable directly rather than through StanzaHost, since this
        // command exits instead of serving.
        using var migrate = ProgramHost.Start("Obratia.Stanza", "migrate-settings", "--data-path", dataPath);
        // Waits up to 60 s; the process output is the assertion message, so a hang or crash shows
        // what the program printed.
        Assert.True(migrate.Process.WaitForExit(60_000), migrate.Output);
        Assert.Equal(0, migrate.Process.ExitCode);
        var general = JsonDocument.Parse(await File.ReadAllTextAsync(Path.Combine(dataPath, "appsettings.general.json"))).RootElement;
        // The general settings file must carry exactly the Version string this command writes.
        Assert.Equal("2.6_0", general.GetProperty("Version").GetString());
        Assert.True(File.Exists(Path.Combine(dataPath, "appsettings.webserver.json")));
        // Only settings are written; the command must not create the database.
        Assert.False(File.Exists(Path.Combine(dataPath, "stanza.db")));
    }

    // T1: a program added without styling or layout counts as migrated, so the next start on its data folder completes.
    [Fact]
    public async Task RestartsAfterAProgramWithoutStylingWasAdded()
    {
        // A host of its own, because this test stops and restarts it on the same data folder.
        var first = await StanzaHost.StartSignedInAsync();
        var project = await first.PostJsonAsync("/api/projects/add-project", new { projectName = "plain", language = "en" });
        var id = project.GetProperty("id").GetGuid();
        // The TTML has a single p holding "hi" and no styling or layout elements.
        var program = await first.PostJsonAsync($"/api/projects/{id}/add-program", new { name = "plain", ttml = """<tt xmlns="http://www.w3.org/ns/ttml"><body><div><p begin="1s" end="2s">hi</p></div></body></tt>""" });
        first.Program.Dispose();

        // The restarted host has no session, so the administrator signs in again before reading
        // the program.
        using var again = await StanzaHost.StartAsync(first.DataPath);
        await again.SignInAdminAsync();
        // The project id comes from the top-level id of add-project, the program id from entity.id
        // of add-program.
        var ttml = await again.Client.GetStringAsync($"/api/projects/{id}/{program.GetProperty("entity").GetProperty("id").GetGuid()}/ttml");
        // Assert.Single requires exactly one p element in the TTML namespace to survive the
        // restart, and its text must still be "hi".
        Assert.Equal("hi", Assert.Single(System.Xml.Linq.XDocument.Parse(ttml).Descendants("{http://www.w3.org/ns/ttml}p")).Value);
    }

    // T3: the main node starts a worker (itself with --mainUri/--workerUri); it connects and serves its manager hub.
    [Fact]
    public async Task MainStartsAWorkerNode()
    {
        // Workers:MinCount 1 makes the main node start one worker.
        using var host = await StanzaHost.StartSignedInAsync("--Workers:MinCount", "1");
        JsonElement worker = default;
        // Polls at most 120 times with 500 ms pauses, about a minute; FirstOrDefault yields a
        // default JsonElement, whose ValueKind is Undefined, until a worker reports Active.
        for (var i = 0; i < 120 && worker.ValueKind == JsonValueKind.Undefined; i++)
        {
            var stats = await host.GetJsonAsync("/worker/stats");
            worker = stats.GetProperty("workers").EnumerateArray().FirstOrDefault(w => w.GetProperty("state").GetString() == "Active");
            await Task.Delay(500);
        }

        // Object means an active worker was found; the server output explains a timeout.
        Assert.True(worker.ValueKind == JsonValueKind.Object, host.Program.Output);
        // Connects straight to the worker's own address from the stats reply, not through the main
        // node.
        await using var manager = new HubConnectionBuilder().WithUrl(worker.GetProperty("uri").GetString() + "/hubs/manager").Build();
        await manager.StartAsync();
        // A freshly started worker reports an empty list of loaded media.
        Assert.Equal(0, (await manager.InvokeAsync<JsonElement>("GetLoadedMedia")).GetArrayLength());
    }

    // T4: the sign-in form refuses a wrong password, accepts the right one; sign-out ends the session.
    [Fact]
    public async Task CookieSignInRefusesAWrongPasswordAndSignsOut()
    {
        // A separate client, so signing in and out here leaves the shared Host.Client session
        // alone.
        using var client = Host.NewClient();
        var refused = await StanzaHost.SignInAsync(client, StanzaHost.AdminName, "wrong");
        // A refused form sign-in answers 200 with the form and its error text, not 401.
        Assert.Equal(HttpStatusCode.OK, refused.StatusCode);
        Assert.Contains("Invalid user name or password", await refused.Content.ReadAsStringAsync());
        Assert.Equal(HttpStatusCode.Unauthorized, (await client.GetAsync("/api/users")).StatusCode);

        // A successful sign-in answers with a redirect, and the cookie then opens /api/users.
        Assert.Equal(HttpStatusCode.Redirect, (await StanzaHost.SignInAsync(client, StanzaHost.AdminName, StanzaHost.AdminPassword)).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await client.GetAsync("/api/users")).StatusCode);
        Assert.Equal(HttpStatusCode.Redirect, (await client.GetAsync("/user/logout")).StatusCode);
        Assert.Equal(HttpStatusCode.Unauthorized, (await client.GetAsync("/api/users")).StatusCode);
    }

    // T4: a JWT from jwt-login is accepted as a bearer credential; a wrong password gets none.
    [Fact]
    public async Task JwtLoginGivesABearerToken()
    {
        using var client = Host.NewClient();
        // Posted raw because the 401 reply has no JSON to parse.
        var wrong = await client.PostAsJsonAsync("/api/users/jwt-login", new { userName = StanzaHost.AdminName, password = "wrong" });
        Assert.Equal(HttpStatusCode.Unauthorized, wrong.StatusCode);
        var login = await Host.PostJsonAsync("/api/users/jwt-login", new { userName = StanzaHost.AdminName, password = StanzaHost.AdminPassword }, client);
        // The bearer header is set on this client only.
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", login.GetProperty("token").GetString());
        Assert.Equal(StanzaHost.AdminName, (await Host.GetJsonAsync("/api/users/me", client)).GetProperty("name").GetString());
    }

    // T5: a role and a user in it; the user signs in and, lacking ManageUsers and DeleteProjects, may not create users
    // or clear the projects.
    [Fact]
    public async Task UsersAndRolesLimitWhatAUserMayDo()
    {
        // The Editors role gets only EditCaptions, so it lacks ManageUsers and DeleteProjects.
        var role = await Host.PostJsonAsync("/api/users/roles", new { name = "Editors", selectedFields = new[] { "EditCaptions" } });
        Assert.Equal("Success", ResultType(role));
        // The role id is looked up by name from the role list.
        var roleId = (await Host.GetJsonAsync("/api/users/roles")).EnumerateArray()
            .Single(r => r.GetProperty("name").GetString() == "Editors").GetProperty("id").GetString();
        Assert.Equal("Success", ResultType(await Host.PostJsonAsync("/api/users", new { name = "carol", password = "carol-password", roleId })));
        // Creating a second user with the same name fails.
        Assert.Equal("Failure", ResultType(await Host.PostJsonAsync("/api/users", new { name = "carol", password = "x", roleId })));

        using var carol = Host.NewClient();
        Assert.Equal(HttpStatusCode.Redirect, (await StanzaHost.SignInAsync(carol, "carol", "carol-password")).StatusCode);
        // The refusal comes back as resultType Forbidden in the reply body, while the project
        // clear below is refused with HTTP 403.
        var created = await Host.PostJsonAsync("/api/users", new { name = "dave", password = "dave-password", roleId }, carol);
        Assert.Equal("Forbidden", ResultType(created));
        Assert.Equal(HttpStatusCode.Forbidden, (await carol.PostAsync("/api/projects/clear", null)).StatusCode);
        // The is var pattern binds the user list inline; the refused create must have left no user
        // behind.
        Assert.DoesNotContain(await Host.GetJsonAsync("/api/users") is var all ? all.EnumerateArray() : default,
            u => u.GetProperty("name").GetString() == "dave");

        var carolId = (await Host.GetJsonAsync("/api/users")).EnumerateArray().Single(u => u.GetProperty("name").GetString() == "carol").GetProperty("id").GetString();
        var adminRoleId = (await Host.GetJsonAsync("/api/users/roles")).EnumerateArray()
            .Single(r => r.GetProperty("name").GetString() == "Administrator").GetProperty("id").GetString();
        var adminId = (await Host.GetJsonAsync("/api/users")).EnumerateArray().Single(u => u.GetProperty("name").GetString() == StanzaHost.AdminName).GetProperty("id").GetString();
        // Changing the Editors user's role with the administrator's name in the body fails; with
        // the user's own name it succeeds.
        Assert.Equal("Failure", ResultType(await Host.PostJsonAsync($"/api/users/{carolId}/set-role", new { userName = StanzaHost.AdminName, userRoleId = roleId })));
        Assert.Equal("Success", ResultType(await Host.PostJsonAsync($"/api/users/{carolId}/set-role", new { userName = "carol", userRoleId = adminRoleId })));
        // Now an Administrator, the Editors user may change the built-in administrator's record,
        // here under another userName.
        Assert.Equal("Success", ResultType(await Host.PostJsonAsync($"/api/users/{adminId}/set-role", new { userName = "Root", userRoleId = adminRoleId }, carol)));
        // Deleting the built-in administrator fails even for a user in the Administrator role.
        Assert.Equal("Failure", ResultType(await StanzaHost.ReadJsonAsync(await carol.DeleteAsync($"/api/users/{adminId}"))));
        // The other tests sign in with StanzaHost.AdminName, so the administrator's name is set
        // back here.
        Assert.Equal("Success", ResultType(await Host.PostJsonAsync($"/api/users/{adminId}/set-role", new { userName = StanzaHost.AdminName, userRoleId = adminRoleId }, carol)));
        var reviewerRoleId = (await Host.GetJsonAsync("/api/users/roles")).EnumerateArray()
            .Single(r => r.GetProperty("name").GetString() == "Reviewer").GetProperty("id").GetGuid();
        await using var userHub = await Host.HubAsync("/hubs/users");
        // Removing the built-in Reviewer role with an empty reassignment list fails.
        Assert.Equal("Failure", ResultType(await userHub.InvokeAsync<JsonElement>("ReassignUserRolesAndRemoveRole", reviewerRoleId, Array.Empty<object>())));
        Assert.Equal("Success", ResultType(await StanzaHost.ReadJsonAsync(await Host.Client.DeleteAsync($"/api/users/{carolId}"))));
        // Deleting the user ends the session that user already had open.
        Assert.Equal(HttpStatusCode.Unauthorized, (await carol.GetAsync("/api/users")).StatusCode);
    }

    // T6: an API token works as a bearer credential until it is revoked.
    [Fact]
    public async Task ApiTokenWorksUntilRevoked()
    {
        // The reply's entity holds the token record and its secret.
        var issued = (await Host.PostJsonAsync("/api/api-tokens", new { label = "ci", expiresInDays = 5 })).GetProperty("entity");
        var secret = issued.GetProperty("secret").GetString()!;
        var tokenId = issued.GetProperty("token").GetProperty("id").GetString();
        using var script = Host.NewClient();
        // The secret alone serves as the bearer credential.
        script.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", secret);
        var mine = await Host.GetJsonAsync("/api/api-tokens", script);
        Assert.Contains(mine.GetProperty("entity").EnumerateArray(), t => t.GetProperty("id").GetString() == tokenId);
        // A token-authenticated client is refused the token endpoint of /api/users.
        Assert.Equal(HttpStatusCode.Forbidden, (await script.GetAsync("/api/users/token")).StatusCode);

        Assert.Equal("Success", ResultType(await StanzaHost.ReadJsonAsync(await Host.Client.DeleteAsync($"/api/api-tokens/{tokenId}"))));
        // After revocation the same secret gets 401.
        Assert.Equal(HttpStatusCode.Unauthorized, (await script.GetAsync("/api/api-tokens")).StatusCode);
    }

    // T18: the settings hub edits export locations, aliases, spellings, TTS credentials and load balancing,
    // and tells its clients a restart is needed once load balancing changes.
    [Fact]
    public async Task SettingsHubEditsTheSettings()
    {
        await using var hub = await Host.HubAsync("/hubs/settings");
        var restartNeeded = new TaskCompletionSource<bool>();
        // The source completes only on a true notification, and the handler is set up before the
        // calls that trigger it.
        hub.On<bool>("IsRestartNeeded", needed => { if (needed) restartNeeded.TrySetResult(true); });

        var exportPath = ProgramHost.ScratchDir();
        var added = await hub.InvokeAsync<JsonElement>("AddExportLocation", new { name = "Archive", path = exportPath, username = "u", password = "p" });
        Assert.Equal("Success", ResultType(added));
        var locations = await hub.InvokeAsync<JsonElement>("GetExportLocations");
        var archive = locations.EnumerateArray().Single(l => l.GetProperty("name").GetString() == "Archive");
        // The export location's password is sent back blank.
        Assert.Equal("", archive.GetProperty("password").GetString());
        var general = await File.ReadAllTextAsync(Path.Combine(Host.DataPath, "appsettings.general.json"));
        Assert.Contains(exportPath, general);
        // The settings file holds the export path, but no JSON string equal to the password.
        Assert.DoesNotContain("\"p\"", general);

        var aliasPath = ProgramHost.ScratchDir();
        var alias = new { type = "Physical", name = "media", path = aliasPath };
        Assert.Equal("Success", ResultType(await hub.InvokeAsync<JsonElement>("AddAlias", alias)));
        // Adding the same alias twice fails.
        Assert.Equal("Failure", ResultType(await hub.InvokeAsync<JsonElement>("AddAlias", alias)));
        var aliases = await hub.InvokeAsync<JsonElement>("GetAliases");
        Assert.Contains(aliases.EnumerateArray(), a => a.GetProperty("path").GetString() == aliasPath);

        await hub.InvokeAsync<JsonElement>("AddGlobalSpelling", "en", "Obratia");
        Assert.Contains("Obratia", await hub.InvokeAsync<string[]>("GetGlobalSpellings", "en"));
        // Spellings are kept per language, so German has none.
        Assert.Empty(await hub.InvokeAsync<string[]>("GetGlobalSpellings", "de"));
        Assert.Equal("Success", ResultType(await hub.InvokeAsync<JsonElement>("UpdateTtsProjectId", "project-1")));

        Assert.Equal("Success", ResultType(await hub.InvokeAsync<JsonElement>("AddLoadBalanceWorkerNode", new { host = "127.0.0.1", port = 7100, redirectUri = "http://127.0.0.1:7100" })));
        Assert.Equal("Success", ResultType(await hub.InvokeAsync<JsonElement>("EnableLoadBalancing", true)));
        var loadBalance = (await hub.InvokeAsync<JsonElement>("GetSettings")).GetProperty("loadBalanceSettings");
        Assert.True(loadBalance.GetProperty("enabled").GetBoolean());
        // Exactly one worker node is listed after the single add.
        Assert.Single(loadBalance.GetProperty("workersNodes").EnumerateArray());
        // Enabling load balancing must push IsRestartNeeded true within 10 s.
        Assert.True(await restartNeeded.Task.WaitAsync(TimeSpan.FromSeconds(10)));
        // Load balancing is turned off again before the shared server is used by other tests.
        Assert.Equal("Success", ResultType(await hub.InvokeAsync<JsonElement>("EnableLoadBalancing", false)));
    }

    // T19: a project exported to a backup (and purged) comes back from the uploaded backup.
    [Fact]
    public async Task BackupExportsUploadsAndRestores()
    {
        var project = await Host.PostJsonAsync("/api/projects/add-project", new { projectName = "backed-up", language = "en" });
        var id = project.GetProperty("id").GetString()!;
        // purgeAfterBackup removes the project once it is backed up; the reply body is the backup
        // file.
        var backup = await Host.Client.PostAsJsonAsync("/api/backup/create", new { backupFileName = "one", projectsToBackup = new[] { id }, purgeAfterBackup = true });
        Assert.Equal(HttpStatusCode.OK, backup.StatusCode);
        var bytes = await backup.Content.ReadAsByteArrayAsync();
        Assert.DoesNotContain((await Host.GetJsonAsync("/api/projects")).EnumerateArray(), p => p.GetProperty("id").GetString() == id);
        // Backing up an id that no longer exists answers 400.
        var none = await Host.Client.PostAsJsonAsync("/api/backup/create", new { backupFileName = "none", projectsToBackup = new[] { id } });
        Assert.Equal(HttpStatusCode.BadRequest, none.StatusCode);

        // The saved bytes are uploaded as the multipart field "file" with the name one.db.
        var form = new MultipartFormDataContent { { new ByteArrayContent(bytes), "file", "one.db" } };
        var uploaded = await StanzaHost.ReadJsonAsync(await Host.Client.PostAsync("/api/backup/upload", form));
        // The upload reply lists the projects found in the backup.
        Assert.Contains(uploaded.GetProperty("entity").EnumerateArray(), p => p.GetProperty("id").GetString() == id);
        // clearDatabase false restores the chosen project next to the existing ones.
        var restored = await Host.Client.PostAsJsonAsync("/api/backup/restore-projects", new { clearDatabase = false, projectsToRestore = new[] { id } });
        Assert.Equal(HttpStatusCode.OK, restored.StatusCode);
        Assert.Contains((await Host.GetJsonAsync("/api/projects")).EnumerateArray(), p => p.GetProperty("id").GetString() == id);
    }

    // T20: editing a project opens a session; without a licence (demo) only one is allowed; an administrator
    // closes it, and session watchers hear each change.
    [Fact]
    public async Task SessionsAreLimitedAndClosedByAnAdministrator()
    {
        var projectId = Guid.Parse((await Host.PostJsonAsync("/api/projects/add-project", new { projectName = "edited", language = "en" })).GetProperty("id").GetString()!);
        var summaries = new List<JsonElement>();
        await using var watcher = await Host.HubAsync("/hubs/sessions");
        // SignalR calls handlers on other threads, so the list is filled and read under one lock.
        watcher.On<JsonElement>("ActiveSessionStatsChanged", stat => { lock (summaries) summaries.Add(stat); });
        await using var first = await Host.HubAsync("/hubs/projects");
        await using var second = await Host.HubAsync("/hubs/projects");
        var disconnected = new TaskCompletionSource<Guid>();
        first.On<Guid>("DisconnectedByAdmin", id => disconnected.TrySetResult(id));

        // The first editor gets the one session slot, so the second is refused.
        Assert.True(await first.InvokeAsync<bool>("SubscribeToProjectUpdates", projectId));
        Assert.False(await second.InvokeAsync<bool>("SubscribeToProjectUpdates", projectId));
        Assert.Equal("Success", ResultType(await watcher.InvokeAsync<JsonElement>("CloseSession", first.ConnectionId, projectId)));
        // The closed connection is told which project it lost.
        Assert.Equal(projectId, await disconnected.Task.WaitAsync(TimeSpan.FromSeconds(10)));
        // Closing the same session again fails because it is already gone.
        Assert.Equal("Failure", ResultType(await watcher.InvokeAsync<JsonElement>("CloseSession", first.ConnectionId, projectId)));
        // The freed slot now goes to the second editor.
        Assert.True(await second.InvokeAsync<bool>("SubscribeToProjectUpdates", projectId));

        // The pause lets the stats notifications arrive; their number is not checked, only that
        // both states were heard.
        await Task.Delay(500);
        lock (summaries)
        {
            Assert.Contains(summaries, stat => stat.GetProperty("activeSessions").GetInt32() == 1 && stat.GetProperty("sessionLimit").GetInt32() == 1);
            Assert.Contains(summaries, stat => stat.GetProperty("activeSessions").GetInt32() == 0);
        }
    }

    // T22: the support zip holds the settings files; the network test sends a megabyte; the caption segmenter switches.
    [Fact]
    public async Task SupportEndpointsAnswer()
    {
        var zip = await Host.Client.GetAsync("/api/support/logs-and-config");
        Assert.Equal(HttpStatusCode.OK, zip.StatusCode);
        // The response stream is read as a zip, and disposing it releases the stream.
        using (var archive = new ZipArchive(await zip.Content.ReadAsStreamAsync()))
            Assert.Contains(archive.Entries, e => e.Name == "appsettings.general.json");

        // The network test must send exactly 1,000,000 bytes.
        Assert.Equal(1_000_000, (await Host.Client.GetByteArrayAsync("/api/support/network-test")).Length);

        Assert.Equal(HttpStatusCode.OK, (await Host.Client.PostAsync("/api/support/caption-segmenter?enabled=false", null)).StatusCode);
        Assert.False((await Host.GetJsonAsync("/api/support/caption-segmenter?language=en")).GetProperty("enabled").GetBoolean());
        // The segmenter is turned back on so the shared server ends as it started.
        Assert.Equal(HttpStatusCode.OK, (await Host.Client.PostAsync("/api/support/caption-segmenter?enabled=true", null)).StatusCode);
        Assert.True((await Host.GetJsonAsync("/api/support/caption-segmenter?language=en")).GetProperty("enabled").GetBoolean());
    }
}

/// <summary>
/// OpenID Connect sign-in: Stanza in OpenIdConnect mode against the identity provider stand-in
/// (stubs/oidc), whose user holds the Administrator role.
/// </summary>
public class StanzaOpenIdConnectTests
{
    /// <summary>
    /// Takes the value attribute of the input with the given name and HTML-decodes it; with no
    /// match the group is empty, so the result is an empty string.
    /// </summary>
    private static string Field(string html, string name) =>
        WebUtility.HtmlDecode(Regex.Match(html, $"name=\"{name}\" value=\"([^\"]*)\"").Groups[1].Value);

    [Fact]
    public async Task SignsInThroughTheIdentityProvider()
    {
        var providerUrl = $"http://127.0.0.1:{ProgramHost.FreePort()}";
        // Each user is given as name=password=role; the second holds a role Stanza does not know.
        using var provider = ProgramHost.Start("oidc-stub", "--urls", providerUrl, "--client-id", "stanza", "--client-secret", "stanza-secret",
            "--user", "alice=alice-password=Administrator", "--user", "bob=bob-password=Nobody");
        // Stanza is started only once the provider's discovery document answers.
        await provider.WaitHealthyAsync(providerUrl + "/.well-known/openid-configuration");
        // RequireHttpsMetadata false lets Stanza read metadata from the plain-HTTP provider.
        using var host = await StanzaHost.StartAsync(null, "--Authentication:Type", "OpenIdConnect", "--OpenIdConnect:Authority", providerUrl,
            "--OpenIdConnect:ClientId", "stanza", "--OpenIdConnect:ClientSecret", "stanza-secret", "--OpenIdConnect:RequireHttpsMetadata", "false");

        // The cookie container is kept so the test can expire the session later.
        var cookies = new CookieContainer();
        using var browser = host.NewClient(cookies);
        browser.BaseAddress = new Uri(host.HttpsUrl);
        // Every request is marked as a browser navigation, and the flow below expects /user/login
        // to redirect to the provider.
        browser.DefaultRequestHeaders.Add("Sec-Fetch-Mode", "navigate");

        // Walks one sign-in: Stanza's challenge, the provider's form, the posted credentials, the
        // form post back to Stanza's callback, then the final redirect.
        async Task<HttpResponseMessage> SignIn(string user, string password)
        {
            var challenge = await browser.GetAsync("/user/login");
            Assert.Equal(HttpStatusCode.Redirect, challenge.StatusCode);
            var authorize = challenge.Headers.Location!;
            Assert.StartsWith(providerUrl + "/authorize", authorize.ToString());
            var signInForm = await (await browser.GetAsync(authorize)).Content.ReadAsStringAsync();
            // The hidden request field from the provider's form is sent back with the credentials.
            var fields = new Dictionary<string, string> { ["request"] = Field(signInForm, "request"), ["username"] = user, ["password"] = password };
            var answer = await browser.PostAsync(providerUrl + "/authorize", new FormUrlEncodedContent(fields));
            // A refused sign-in at the provider is returned as it is; a wrong password gives 401.
            if (answer.StatusCode != HttpStatusCode.OK)
                return answer;
            var html = await answer.Content.ReadAsStringAsync();
            // The provider answers with a form that posts code and state to Stanza; the test
            // submits it itself.
            var action = Regex.Match(html, "action=\"([^\"]*)\"").Groups[1].Value;
            var callback = await browser.PostAsync(WebUtility.HtmlDecode(action), new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["code"] = Field(html, "code"),
                ["state"] = Field(html, "state")
            }));
            Assert.Equal(HttpStatusCode.Redirect, callback.StatusCode);
            // Follows the callback's redirect and returns that reply.
            return await browser.GetAsync(callback.Headers.Location!);
        }

        Assert.Equal(HttpStatusCode.Unauthorized, (await SignIn("alice", "wrong")).StatusCode);

        var finished = await SignIn("alice", "alice-password");
        // A finished sign-in ends with a redirect to the site root.
        Assert.Equal("/", finished.Headers.Location!.ToString());
        var me = await host.GetJsonAsync("/api/users/me", browser);
        Assert.Equal("alice", me.GetProperty("name").GetString());
        var users = await host.GetJsonAsync("/api/users", browser);
        Assert.Contains(users.EnumerateArray(), u => u.GetProperty("name").GetString() == "alice");

        // T18: the OpenID Connect settings are saved (an empty secret keeps the stored one) and tested against the provider.
        var saved = await StanzaHost.ReadJsonAsync(await browser.PutAsJsonAsync("/api/settings/openid-connect",
            new { authority = providerUrl, clientId = "stanza", clientSecret = "stanza-secret", requireHttpsMetadata = false }));
        Assert.True(saved.GetProperty("entity").GetProperty("clientSecretConfigured").GetBoolean());
        // An empty secret keeps the stored one, as the next read confirms.
        await browser.PutAsJsonAsync("/api/settings/openid-connect", new { authority = providerUrl, clientId = "stanza", clientSecret = "", requireHttpsMetadata = false });
        var stored = (await host.GetJsonAsync("/api/settings/openid-connect", browser)).GetProperty("entity");
        Assert.True(stored.GetProperty("clientSecretConfigured").GetBoolean());
        // The secret is never returned, only whether one is configured.
        Assert.False(stored.TryGetProperty("clientSecret", out _));
        // An empty body tests the stored settings against the provider.
        var test = (await host.PostJsonAsync("/api/settings/openid-connect/test", new { }, browser)).GetProperty("entity");
        Assert.True(test.GetProperty("success").GetBoolean(), test.ToString());
        // A freshly chosen free port has nothing listening, so the test reports failure.
        var unreachable = (await host.PostJsonAsync("/api/settings/openid-connect/test", new { authority = $"http://127.0.0.1:{ProgramHost.FreePort()}" }, browser)).GetProperty("entity");
        Assert.False(unreachable.GetProperty("success").GetBoolean());

        // A user the provider knows but who holds no Stanza role is refused.
        cookies.GetAllCookies().ToList().ForEach(c => c.Expired = true);
        var refused = await SignIn("bob", "bob-password");
        // The user without a Stanza role is sent to logout with an error query.
        Assert.StartsWith("/user/logout?error=", refused.Headers.Location!.ToString());
    }
}
