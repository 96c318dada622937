/*
 * Builds one shared test environment and runs the Glimpse file browser, data cache and playback
 * routes against it. GlimpseFixture writes generated media (random bytes, a YUV4MPEG2 video and a
 * WAV tone) into a temporary root and starts node storage servers on free ports. It uploads the
 * same objects to the S3 and Azure servers, describes every location as an alias, flattens the
 * aliases into configuration keys and starts an in-process web host with the SignalR file-browser
 * hub and the play controllers. ManagerModels supplies that host with one media model per file.
 * The tests call the hub and the HTTP routes, and check listings, chunked reads, playlists and the
 * transport-stream payloads that Pes splits out by PID.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using Amazon.S3;
using Amazon.S3.Model;
using Azure.Storage.Blobs;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Newtonsoft.Json.Linq;
using Obratia.Glimpse;
using Obratia.Glimpse.Auth;
using Obratia.Glimpse.Caching;
using Obratia.Glimpse.Controllers;
using Obratia.Glimpse.Core;
using Obratia.Glimpse.Core.DataAccess;
using Obratia.Glimpse.ExternalStorage;
using Obratia.Glimpse.Core.IndexerNotifications;
using Obratia.Glimpse.Core.Models;
using Obratia.Glimpse.Core.Settings;
using Obratia.Glimpse.Locations;
using Obratia.Glimpse.Locations.Aliases;
using Obratia.Glimpse.SignalR;
using Xunit;

namespace Obratia.Tests;

/// <summary>
/// The storage servers of the remote alias kinds (stubs/storage, installed by .ci/run) on 127.0.0.1,
/// each holding clips/clip.bin and clips/clip.y4m (GCS and Azure also shared.y4m, with frames of their own), and a
/// local folder; the Glimpse services hosted as Stanza's Startup registers them, with aliases for all of them.
/// </summary>
public sealed class GlimpseFixture : IAsyncLifetime
{
    /// <summary>
    /// Used as both the access key and the secret key, for the uploads and for the s3 and generics3
    /// aliases.
    /// </summary>
    public const string S3Key = "S3RVER";
    /// <summary>
    /// Tests derive their expected sizes from these: 50 frames at 25 fps make two seconds, and Rate
    /// is both the WAV sample rate and the basis of its sample count.
    /// </summary>
    public const int Width = 64, Height = 36, Frames = 50, Rate = 8000;

    /// <summary>
    /// Two seconds of 64x36 4:2:0 video at 25 fps; every byte of frame n is n (first + n for Y4mFrom(first)).
    /// </summary>
    public static readonly byte[] Y4m = Y4mFrom(0);

    /// <summary>
    /// Each frame is "FRAME\n" followed by Width*Height*3/2 = 3456 bytes (2304 of luma and two
    /// 576-byte chroma planes), all set to (byte)n; Y4mFrom(150) therefore ends with frame value
    /// 199, which still fits in a byte.
    /// </summary>
    public static byte[] Y4mFrom(int first) => [.. "YUV4MPEG2 W64 H36 F25:1 Ip A1:1 C420jpeg\n"u8,
        .. Enumerable.Range(first, Frames).SelectMany(n => "FRAME\n"u8.ToArray().Concat(Enumerable.Repeat((byte)n, Width * Height * 3 / 2)))];

    /// <summary>
    /// Two seconds of 16-bit stereo PCM at 8 kHz.
    /// </summary>
    public static readonly byte[] Wav = WavFile(Enumerable.Range(0, 2 * Rate * 2).Select(i => (short)(i % 2 == 0 ? i / 2 : -i / 2)).ToArray());

    /// <summary>
    /// Writes the 44-byte PCM header and then the samples, little-endian as BinaryWriter writes
    /// them: RIFF size 36 + data bytes, a 16-byte fmt chunk, format 1, 2 channels, byte rate Rate*4
    /// and block align 4 (two 16-bit channels), 16 bits per sample. The Wav field passes 32,000
    /// interleaved shorts, which are 16,000 stereo frames or two seconds; even indexes give the
    /// left channel 0, 1, 2… and odd ones give the right channel 0, -1, -2….
    /// </summary>
    private static byte[] WavFile(short[] samples)
    {
        using var stream = new MemoryStream();
        using var w = new BinaryWriter(stream);
        w.Write("RIFF"u8); w.Write(36 + samples.Length * 2); w.Write("WAVEfmt "u8); w.Write(16); w.Write((short)1); w.Write((short)2);
        w.Write(Rate); w.Write(Rate * 4); w.Write((short)4); w.Write((short)16); w.Write("data"u8); w.Write(samples.Length * 2);
        foreach (var sample in samples) w.Write(sample);
        return stream.ToArray();
    }
    /// <summary>
    /// Account key that goes into the Azure connection string, for both the uploads and the azure
    /// alias.
    /// </summary>
    public const string AzureKey = "Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==";
    /// <summary>
    /// 200,000 random bytes, so any chunk read out of place shows up as a mismatch. With the 64 KiB
    /// chunk size set below, it spans four chunks, the last holding 200,000 - 196,608 = 3,392
    /// bytes.
    /// </summary>
    public static readonly byte[] Clip = RandomNumberGenerator.GetBytes(200_000);

    /// <summary>
    /// Every node process that Start launches, killed with its child processes in DisposeAsync.
    /// </summary>
    private readonly List<Process> _servers = new();
    /// <summary>
    /// Temporary root under which Put creates the local, media, indexed, dav, gcs and s3 folders;
    /// DisposeAsync deletes it recursively.
    /// </summary>
    public string Root { get; } = Directory.CreateTempSubdirectory("glimpse").FullName;
    public string Local => Path.Combine(Root, "local");
    public string Indexed => Path.Combine(Root, "indexed");
    /// <summary>
    /// Keyed by alias name; the loop in Initialize numbers the LocationAliases entries in this
    /// dictionary's enumeration order.
    /// </summary>
    public Dictionary<string, Alias> Aliases { get; } = new();
    /// <summary>
    /// Null until Initialize starts the host, which is why DisposeAsync checks it.
    /// </summary>
    public WebApplication Host { get; private set; } = null!;
    public string Url { get; private set; } = null!;

    /// <summary>
    /// CallerFilePath fills in this source file's path at compile time, so the stubs folder is
    /// found beside the tests folder of the source tree and not under the build output.
    /// </summary>
    private static string Stubs([System.Runtime.CompilerServices.CallerFilePath] string file = "") =>
        Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file)!, "..", "stubs", "storage"));

    /// <summary>
    /// Binding port 0 lets the operating system pick a free loopback port; the listener is disposed
    /// on return so that the child server can bind the same number.
    /// </summary>
    private static int FreePort()
    {
        using var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        return ((IPEndPoint)listener.LocalEndpoint).Port;
    }

    /// <summary>
    /// Starts a node script, replaces "{port}" in its arguments with a freshly chosen port, and
    /// polls a TCP connect up to 300 times 100 ms apart (about 30 seconds) until the server
    /// accepts, then returns that port.
    /// </summary>
    private async Task<int> Start(string script, params string[] args)
    {
        var port = FreePort();
        var start = new ProcessStartInfo("node") { RedirectStandardOutput = true, RedirectStandardError = true };
        start.ArgumentList.Add(Path.Combine(Stubs(), script));
        foreach (var arg in args)
        {
            start.ArgumentList.Add(arg.Replace("{port}", port.ToString()));
        }

        var process = Process.Start(start)!;
        // Reading the redirected output and error streams asynchronously keeps their pipes
        // drained, so a chatty server cannot block on a full pipe.
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        // Recorded before the wait so that a server which never answers is still killed when the
        // fixture is disposed.
        _servers.Add(process);
        for (var i = 0; i < 300; i++)
        {
            try
            {
                using var client = new TcpClient();
                await client.ConnectAsync(IPAddress.Loopback, port);
                return port;
            }
            catch (SocketException)
            {
                await Task.Delay(100);
            }
        }

        throw new TimeoutException(script + " did not start: " + (process.HasExited ? "exited " + process.ExitCode : "no answer"));
    }

    /// <summary>
    /// The key may contain slashes (clips/clip.bin); the parent folders are created before the
    /// bytes are written.
    /// </summary>
    private void Put(string folder, string key, byte[] data)
    {
        var file = Path.Combine(Root, folder, key);
        Directory.CreateDirectory(Path.GetDirectoryName(file)!);
        File.WriteAllBytes(file, data);
    }

    /// <summary>
    /// When Initialize throws, this cleans up whatever had started (servers, host, temporary root)
    /// and rethrows the exception.
    /// </summary>
    public async Task InitializeAsync()
    {
        try
        {
            await Initialize();
        }
        catch
        {
            // xunit disposes no fixture that failed to start
            await DisposeAsync();
            throw;
        }
    }

    /// <summary>
    /// The files come first because the WebDAV and GCS stubs serve the dav and gcs folders
    /// directly. The servers must be up before the uploads, and the aliases before the
    /// configuration that lists them, which the host reads when it starts.
    /// </summary>
    private async Task Initialize()
    {
        Put("local", "clips/clip.bin", Clip);
        Put("local", "a.txt", "a"u8.ToArray());
        Put("media", "clip.y4m", Y4m);
        Put("media", "tone.wav", Wav);
        Put("indexed", "first.txt", "1"u8.ToArray());
        Put("dav", "clips/clip.bin", Clip);
        Put("dav", "clips/clip.y4m", Y4m);
        Put("gcs/media", "clips/clip.bin", Clip);
        Put("gcs/media", "clips/clip.y4m", Y4m);
        // Frames starting at 100; the Azure copy of the same key starts at 150, so the two aliases
        // give different bytes.
        Put("gcs/media", "shared.y4m", Y4mFrom(100));
        // s3rver gets this folder as its data directory through -d, so the folder is created
        // before it starts.
        Directory.CreateDirectory(Path.Combine(Root, "s3"));

        // --configure-bucket creates the media bucket that the uploads below and both S3 aliases
        // use.
        var s3 = await Start("node_modules/s3rver/bin/s3rver.js", "-d", Path.Combine(Root, "s3"), "-a", "127.0.0.1", "-p", "{port}", "--silent", "--configure-bucket", "media");
        var azure = await Start("node_modules/azurite/dist/src/blob/main.js", "--blobHost", "127.0.0.1", "--blobPort", "{port}", "--inMemoryPersistence",
            "--disableTelemetry", "--skipApiVersionCheck", "--loose", "--silent");
        var dav = await Start("webdav.js", Path.Combine(Root, "dav"), "{port}");
        var gcs = await Start("gcs.js", Path.Combine(Root, "gcs"), "{port}");

        // The settings that point the storage clients at this machine.
        Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_S3", $"http://127.0.0.1:{s3}");
        Environment.SetEnvironmentVariable("STORAGE_EMULATOR_HOST", $"127.0.0.1:{gcs}");

        using (var client = GenericS3Loader.CreateS3Client(S3Key, S3Key, $"http://127.0.0.1:{s3}"))
        {
            // UseChunkEncoding = false makes the SDK send a plainly signed payload instead of
            // aws-chunked encoding.
            await client.PutObjectAsync(new PutObjectRequest { BucketName = "media", Key = "clips/clip.bin", InputStream = new MemoryStream(Clip), UseChunkEncoding = false });
            await client.PutObjectAsync(new PutObjectRequest { BucketName = "media", Key = "clips/clip.y4m", InputStream = new MemoryStream(Y4m), UseChunkEncoding = false });
        }

        // The BlobEndpoint carries the account name in its path (path-style addressing on the
        // emulator port), and the same string later serves as the azure alias's connection string.
        var azureConnection = $"DefaultEndpointsProtocol=http;AccountName=devstoreaccount1;AccountKey={AzureKey};BlobEndpoint=http://127.0.0.1:{azure}/devstoreaccount1;";
        var container = new BlobServiceClient(azureConnection).GetBlobContainerClient("media");
        await container.CreateIfNotExistsAsync();
        await container.GetBlobClient("clips/clip.bin").UploadAsync(new BinaryData(Clip), overwrite: true);
        await container.GetBlobClient("clips/clip.y4m").UploadAsync(new BinaryData(Y4m), overwrite: true);
        await container.GetBlobClient("shared.y4m").UploadAsync(new BinaryData(Y4mFrom(150)), overwrite: true);

        // A generated key so that the service-account file parses; its token_uri points token
        // requests at the GCS stub and not at a public endpoint.
        using var rsa = RSA.Create(2048);
        var credential = Path.Combine(Root, "gcs-credential.json");
        File.WriteAllText(credential, new JObject
        {
            ["type"] = "service_account", ["project_id"] = "glimpse", ["private_key_id"] = "1", ["private_key"] = rsa.ExportPkcs8PrivateKeyPem(),
            ["client_email"] = "glimpse@glimpse.iam.gserviceaccount.com", ["client_id"] = "1", ["token_uri"] = $"http://127.0.0.1:{gcs}/token"
        }.ToString());

        // Inserted first, so "::local" heads the configured aliases that the drive-listing test
        // checks.
        Aliases["local"] = new PhysicalAlias { Name = "local", Path = Local };
        Aliases["media"] = new PhysicalAlias { Name = "media", Path = Path.Combine(Root, "media") };
        // BackgroundCaching with a CacheExpiration of 1 is what
        // Background_indexing_refreshes_an_alias_listing relies on to see a new file within 2.5 s.
        Aliases["indexed"] = new PhysicalAlias { Name = "indexed", Path = Indexed, BackgroundCaching = true, CacheExpiration = 1 };
        // Unlike generics3, this alias names only a region and no service URL.
        Aliases["s3"] = new S3BucketAlias { Name = "s3", Path = "", Bucket = "media", Region = "us-east-1", AccessKey = S3Key, SecretAccessKey = S3Key, Delimiter = "/" };
        Aliases["generics3"] = new GenericS3Alias { Name = "generics3", Path = "", Bucket = "media", AccessKey = S3Key, SecretAccessKey = S3Key, ServiceUrl = $"http://127.0.0.1:{s3}", Delimiter = "/" };
        Aliases["azure"] = new AzureContainerAlias { Name = "azure", Path = "", Container = "media", ConnectionString = azureConnection, Delimiter = "/" };
        // For this alias kind the ConnectionString holds the path of the credential file written
        // above.
        Aliases["gcs"] = new GoogleCloudBucketAlias { Name = "gcs", Path = "", Bucket = "media", ConnectionString = credential, Delimiter = "/" };
        // A WebDAV alias's Path is the server URL itself.
        Aliases["dav"] = new WebDAVAlias { Name = "dav", Path = $"http://127.0.0.1:{dav}" };

        // A 65,536-byte chunk size is what the chunked-read test counts on, and 1-second video
        // segments hold 25 frames at 25 fps; the disk cache is switched off.
        var settings = new Dictionary<string, string?>
        {
            ["Cache:ChunkSize"] = "65536",
            ["Cache:Disk:Enabled"] = "false",
            ["Encode:VideoSegmentDuration"] = "1",
        };
        var index = 0;
        foreach (var alias in Aliases.Values)
        {
            // Each setting becomes a key such as LocationAliases:2:S3BucketAlias:Bucket, with
            // index counting the aliases.
            foreach (var (key, value) in AliasSettings(Alias.Wrap(alias)))
            {
                settings[$"LocationAliases:{index}:{key}"] = value;
            }

            index++;
        }

        Host = await StartHost(settings);
        // Host.Urls reports the port actually bound in place of the 0 requested, which is why the
        // URL is read only after the host has started.
        Url = Host.Urls.First();
    }

    /// <summary>
    /// The wrapper as settings keys, e.g. "S3BucketAlias:AccessKeyEncrypted".
    /// </summary>
    public static IEnumerable<(string, string?)> AliasSettings(AliasWrapper wrapper)
    {
        // Serialises the wrapper and turns each object-valued property into a key prefix. Within
        // it, null values and nested objects are skipped, so only the scalar values that are set
        // become "Prefix:Name" pairs, with values written as text.
        var json = JObject.FromObject(wrapper);
        foreach (var property in json.Properties().Where(p => p.Value.Type == JTokenType.Object))
        {
            foreach (var value in ((JObject)property.Value).Properties().Where(v => v.Value.Type is not JTokenType.Null and not JTokenType.Object))
            {
                yield return ($"{property.Name}:{value.Name}", value.Value.ToString());
            }
        }
    }

    /// <summary>
    /// The Glimpse part of Stanza's worker: services and routes as its Startup registers them.
    /// </summary>
    public static async Task<WebApplication> StartHost(Dictionary<string, string?> settings)
    {
        var builder = WebApplication.CreateBuilder();
        // Port 0 lets the host take any free loopback port.
        builder.WebHost.UseUrls("http://127.0.0.1:0");
        builder.Logging.ClearProviders();
        builder.Configuration.AddInMemoryCollection(settings);
        var services = builder.Services;
        // The AliasConverter lets alias objects travel through hub payloads in both directions.
        services.AddSignalR().AddNewtonsoftJsonProtocol(options => options.PayloadSerializerSettings.Converters.Add(new AliasConverter()));
        // Adds the assembly that holds PlayController, so its controllers are discovered even
        // though the entry assembly is the test assembly.
        services.AddControllers().AddApplicationPart(typeof(PlayController).Assembly);
        services.AddIndexerProgressNotifications();
        services.ConfigureLocations(builder.Configuration);
        services.AddDataAccessFacade();
        services.AddSingleton<IDirectoryIndexerService, DirectoryIndexerService>();
        services.Configure<ContainerSettings>(builder.Configuration.GetSection("Container"));
        services.Configure<EncodeSettings>(builder.Configuration.GetSection("Encode"));
        services.Configure<OverlaySettings>(builder.Configuration.GetSection("Overlay"));
        services.Configure<CacheSettings>(builder.Configuration.GetSection("Cache"));
        services.Configure<Dictionary<string, SurroundChannelMapping>>(builder.Configuration.GetSection("SurroundChannelMappings"));
        services.AddSingleton<SurroundChannelMapper>();
        services.AddSingleton<IUserAuthorizer, UserAuthorizer>();
        services.AddSingleton<IManagerModelProvider, ManagerModels>();
        var app = builder.Build();
        app.MapHub<FileBrowserHub>("/hubs/file-browser");
        app.MapControllers();
        await app.StartAsync();
        return app;
    }

    /// <summary>
    /// Opens a new hub connection on each call; callers own it and dispose it with await using.
    /// </summary>
    public async Task<HubConnection> FileBrowser()
    {
        var connection = new HubConnectionBuilder().WithUrl(Url + "/hubs/file-browser").AddNewtonsoftJsonProtocol().Build();
        await connection.StartAsync();
        return connection;
    }

    /// <summary>
    /// The host is stopped first, then the servers, then the temporary root is deleted; a failed
    /// start reaches this with Host still null.
    /// </summary>
    public async Task DisposeAsync()
    {
        if (Host != null)
        {
            await Host.DisposeAsync();
        }

        foreach (var server in _servers)
        {
            // Kill(true) also ends the child processes of each server.
            server.Kill(true);
            server.Dispose();
        }

        Directory.Delete(Root, true);
    }
}

/// <summary>
/// Hands out one ManagerModel per file, created as Stanza's worker creates them, and drops it when
/// it goes idle or is unloaded.
/// </summary>
public sealed class ManagerModels(ILogger<ManagerModel> logger, IOptionsMonitor<EncodeSettings> encodeSettings,
    IOptionsMonitor<OverlaySettings> overlaySettings, IOptionsMonitor<ContainerSettings> containerSettings, IPhysicalPathResolver resolver,
    SurroundChannelMapper mapper, IIndexerProgressNotificationQueue queue, IDataAccessFacade dataAccess) : IManagerModelProvider
{
    private readonly ConcurrentDictionary<FileIdentifier, ManagerModel> _models = new();

    /// <summary>
    /// GetOrAdd returns the stored model for a file, or builds one. Encode and container settings
    /// are read once at creation through CurrentValue, while overlay settings stay a monitor; the
    /// model runs on the CPU and opens the file's path as resolved through the alias resolver.
    /// </summary>
    public IManagerModel GetManagerModelForFile(FileIdentifier file) => _models.GetOrAdd(file, f =>
    {
        var model = new ManagerModel(logger, resolver, encodeSettings.CurrentValue, overlaySettings, containerSettings.CurrentValue, mapper, queue,
            Device.CPU, dataAccess, resolver.ResolvePath(f.Path), fileOpen: f.Open);
        // On idle the model leaves the dictionary and is disposed; TryRemove makes only the call
        // that actually removes it do the disposing.
        model.OnIdle += idle =>
        {
            if (_models.TryRemove(idle, out var removed))
            {
                removed.Dispose();
            }
        };
        return model;
    });

    /// <summary>
    /// Returns false when no model is loaded for the file; a null callback becomes a no-op, and the
    /// entry is not removed here.
    /// </summary>
    public bool TryUnloadFile(FileIdentifier file, Action<FileIdentifier>? unloaded = null)
    {
        if (_models.TryGetValue(file, out var model))
        {
            model.Unload(unloaded ?? (_ => { }));
            return true;
        }

        return false;
    }
}

/// <summary>
/// One set of storage servers for the process: the fixture points the storage clients at them through process-wide
/// settings (environment variables), which a second set would take over.
/// </summary>
[CollectionDefinition(nameof(GlimpseFixture))]
public class GlimpseCollection : ICollectionFixture<GlimpseFixture>;

/// <summary>
/// Tests in this collection share the one GlimpseFixture, so the files and aliases they read are
/// those Initialize set up.
/// </summary>
[Collection(nameof(GlimpseFixture))]
public class GlimpseTests(GlimpseFixture fixture)
{
    /// <summary>
    /// Fails with the whole hub result as the message unless resultKind is Success, then returns
    /// its entity object.
    /// </summary>
    private static JObject Entity(JToken result)
    {
        Assert.True(result["resultKind"]!.Value<int>() == (int)ResultKind.Success, result.ToString());
        return (JObject)result["entity"]!;
    }

    /// <summary>
    /// The token passed last cancels the hub invocation after 20 seconds, so a stuck listing fails
    /// the test instead of hanging it.
    /// </summary>
    private static Task<JObject> List(HubConnection hub, string path, string searchPattern, int skip, int take,
        FileBrowserHub.FileSortKey sortKey, FileBrowserHub.SortOrder sortOrder) =>
        hub.InvokeAsync<JObject>("GetFilteredContents", path, searchPattern, skip, take, sortKey, sortOrder, new CancellationTokenSource(TimeSpan.FromSeconds(20)).Token);

    private static string[] Names(JObject contents) => contents["items"]!.Select(i => i["name"]!.Value<string>()!).ToArray();

    [Fact]
    public async Task File_browser_lists_drives_and_aliases_and_reports_location_status()
    {
        await using var hub = await fixture.FileBrowser();
        var drives = await hub.InvokeAsync<JArray>("GetDrives");
        var paths = drives.Select(d => d["physicalPath"]!.Value<string>()).ToArray();
        // Configured aliases first, then the machine's drives (no one signs in here).
        Assert.Equal("::local", paths[0]);
        Assert.Contains("/", paths);

        var status = await hub.InvokeAsync<JObject>("GetLocationStatus", "::local");
        Assert.Equal((int)ResultKind.Success, status["resultKind"]!.Value<int>());
    }

    [Fact]
    public async Task File_browser_lists_a_local_alias_folder()
    {
        await using var hub = await fixture.FileBrowser();
        // Sorting by name in ascending order puts the file a.txt before the folder clips.
        var contents = Entity(await List(hub, "::local", "", 0, 10, FileBrowserHub.FileSortKey.Name, FileBrowserHub.SortOrder.Asc));
        Assert.Equal(new[] { "a.txt", "clips" }, Names(contents));
        // Items report their paths in the alias form "::alias/…", not as paths on disk.
        Assert.Equal("::local/clips", contents["items"]![1]!["physicalPath"]!.Value<string>());

        var clips = Entity(await List(hub, "::local/clips", "*.bin", 0, 10, FileBrowserHub.FileSortKey.Name, FileBrowserHub.SortOrder.Asc));
        Assert.Equal(GlimpseFixture.Clip.Length, clips["items"]![0]!["length"]!.Value<long>());
    }

    [Theory]
    [InlineData("s3")]
    [InlineData("generics3")]
    [InlineData("azure")]
    [InlineData("gcs")]
    [InlineData("dav")]
    public async Task File_browser_lists_a_remote_alias_folder(string alias)
    {
        // Both spellings of the folder path must list clip.bin with the same length and physical
        // path.
        await using var hub = await fixture.FileBrowser();
        // with a trailing slash first: its listing must not be empty, nor stand for the plain path's
        foreach (var path in new[] { $"::{alias}/clips/", $"::{alias}/clips" })
        {
            var clips = Entity(await List(hub, path, "", 0, 10, FileBrowserHub.FileSortKey.Name, FileBrowserHub.SortOrder.Asc));
            // Picked out by name, since the folder also holds clip.y4m.
            var clip = clips["items"]!.Single(i => i["name"]!.Value<string>() == "clip.bin");
            Assert.Equal(GlimpseFixture.Clip.Length, clip["length"]!.Value<long>());
            Assert.Equal($"::{alias}/clips/clip.bin", clip["physicalPath"]!.Value<string>());
        }

        // a search picks the page out of its matches, and the total counts them
        var found = Entity(await List(hub, $"::{alias}/clips", "*.y4m", 0, 1, FileBrowserHub.FileSortKey.Name, FileBrowserHub.SortOrder.Asc));
        // A page of one from a match set of one: the pattern has to exclude clip.bin and the total
        // has to count only the matches.
        Assert.Equal(new[] { "clip.y4m" }, Names(found));
        Assert.Equal(1, found["total"]!.Value<int>());
    }

    [Fact]
    public async Task File_browser_refuses_a_path_outside_every_alias()
    {
        await using var hub = await fixture.FileBrowser();
        // "etc" is a relative path under no alias, and "::nowhere" names an alias that is not
        // configured; both must fail rather than list anything.
        var result = await List(hub, "etc", "", 0, 10, FileBrowserHub.FileSortKey.Name, FileBrowserHub.SortOrder.Asc);
        Assert.Equal((int)ResultKind.Failure, result["resultKind"]!.Value<int>());
        var missingAlias = await List(hub, "::nowhere/x", "", 0, 10, FileBrowserHub.FileSortKey.Name, FileBrowserHub.SortOrder.Asc);
        Assert.Equal((int)ResultKind.Failure, missingAlias["resultKind"]!.Value<int>());

        // In Stanza, a signed-in user without ManageAliases lists the aliases but not the machine's own folders,
        // which the administrator lists.
        using var stanza = await StanzaHost.StartSignedInAsync(new[] { "local", "media" }.SelectMany((name, i) => GlimpseFixture.AliasSettings(Alias.Wrap(fixture.Aliases[name]))
            .SelectMany(setting => new[] { $"--LocationAliases:{i}:{setting.Item1}", setting.Item2! })).ToArray());
        // The role is given EditCaptions only, so a user with it lacks ManageAliases.
        await stanza.PostJsonAsync("/api/users/roles", new { name = "Editors", selectedFields = new[] { "EditCaptions" } });
        var roleId = (await stanza.GetJsonAsync("/api/users/roles")).EnumerateArray().Single(r => r.GetProperty("name").GetString() == "Editors").GetProperty("id").GetString();
        await stanza.PostJsonAsync("/api/users", new { name = "carol", password = "carol-password", roleId });
        var carol = new CookieContainer();
        // Signing in fills carol's own cookie container, which the hub connection below then
        // presents.
        using (var client = stanza.NewClient(carol)) await StanzaHost.SignInAsync(client, "carol", "carol-password");
        // Carol lists an alias but not the temporary root on disk; the administrator's cookies
        // list that root.
        foreach (var (cookies, path, listed) in new[] { (carol, "::local", true), (carol, fixture.Root, false), (stanza.Cookies, fixture.Root, true) })
        {
            await using var user = await stanza.HubAsync("/hubs/file-browser", cookies);
            // Sort key and order travel as 0 and 0 here, and this hub answers with resultKind as a
            // string.
            var listing = await user.InvokeAsync<System.Text.Json.JsonElement>("GetFilteredContents", path, "", 0, 10, 0, 0);
            Assert.True(listing.GetProperty("resultKind").GetString() == (listed ? "Success" : "Failure"), path + ": " + listing);
        }
    }

    [Fact]
    public async Task Alias_connection_test_reaches_each_alias_kind_and_fails_for_a_dead_server()
    {
        foreach (var alias in fixture.Aliases.Values)
        {
            // Every fixture alias, one per kind, must report success; the failure reasons are
            // added to the assertion message.
            var result = await FileBrowserHub.TestAliasConnection(alias, 10);
            Assert.True(result is Success, alias.Name + ": " + (result as Failure)?.ReasonConcatenated());
        }

        // No stub server is started on port 9, so the connection test has nothing to reach.
        var dead = await FileBrowserHub.TestAliasConnection(new GenericS3Alias { Name = "dead", Bucket = "media", ServiceUrl = "http://127.0.0.1:9", AccessKey = "x", SecretAccessKey = "x" }, 10);
        Assert.IsType<Failure>(dead);
    }

    [Fact]
    public async Task Background_indexing_refreshes_an_alias_listing()
    {
        await using var hub = await fixture.FileBrowser();
        var before = Entity(await List(hub, "::indexed", "", 0, 10, FileBrowserHub.FileSortKey.Name, FileBrowserHub.SortOrder.Asc));
        Assert.Equal(new[] { "first.txt" }, Names(before));

        // The listing of a background-cached alias is kept a day; only its timer (every
        // CacheExpiration = 1 s) brings the new file in.
        File.WriteAllText(Path.Combine(fixture.Indexed, "second.txt"), "2");
        // 2.5 seconds covers at least two runs of the 1-second timer.
        await Task.Delay(2500);
        var after = Entity(await List(hub, "::indexed", "", 0, 10, FileBrowserHub.FileSortKey.Name, FileBrowserHub.SortOrder.Asc));
        Assert.Equal(new[] { "first.txt", "second.txt" }, Names(after));
    }

    [Fact]
    public async Task Data_access_cache_reads_a_remote_file_in_chunks()
    {
        var services = fixture.Host.Services;
        var path = (PreloadablePath)services.GetRequiredService<IPhysicalPathResolver>().ResolvePath("::generics3/clips/clip.bin");
        var dataAccess = services.GetRequiredService<IDataAccessFacade>();
        Assert.True(dataAccess.Exists(path));
        // an object whose name only begins another's (clips/clip.bin) is not there
        Assert.False(dataAccess.Exists((PreloadablePath)services.GetRequiredService<IPhysicalPathResolver>().ResolvePath("::gcs/clips/clip")));

        // 64 KiB chunks: the reads cross chunk borders and each chunk is fetched once.
        var read = new byte[GlimpseFixture.Clip.Length];
        // Requests of 50,000 bytes read 0–50,000, 50,000–100,000 and so on, four reads in all; the
        // second one crosses the chunk border at 65,536. A failed slice leaves position where it
        // was, so the same read is requested again.
        var position = 0;
        while (position < read.Length)
        {
            using var slice = dataAccess.RequestData(path, position, Math.Min(50_000, read.Length - position));
            if (!slice.Success)
            {
                continue;
            }

            slice.CopyTo(read.AsSpan(position));
            // A slice may be shorter than requested, so the position advances by the length
            // actually returned.
            position += slice.Length;
        }

        Assert.Equal(GlimpseFixture.Clip, read);

        // A read whose load fails gets a failed slice, and the read after it loads the chunk again.
        var late = (PreloadablePath)services.GetRequiredService<IPhysicalPathResolver>().ResolvePath("::dav/clips/late.bin");
        // Reads the first 10 bytes without the cache; a failed slice yields null and a successful
        // one its bytes.
        byte[]? ReadLate()
        {
            using var slice = dataAccess.RequestUncachedData(late, 0, 10);
            var bytes = new byte[slice.Length];
            slice.CopyTo(bytes);
            return slice.Success ? bytes : null;
        }

        // Task.Run with WaitAsync bounds each attempt at 20 seconds; late.bin does not exist yet,
        // so the first read must fail.
        Assert.Null(await Task.Run(ReadLate).WaitAsync(TimeSpan.FromSeconds(20)));
        // Once the file exists, the next read must load it again and return its first 10 bytes.
        File.WriteAllBytes(Path.Combine(fixture.Root, "dav", "clips", "late.bin"), GlimpseFixture.Clip);
        Assert.Equal(GlimpseFixture.Clip[..10], await Task.Run(ReadLate).WaitAsync(TimeSpan.FromSeconds(20)));
    }

    /// <summary>
    /// A new client for each request, with a 60-second timeout for slow segment encodes.
    /// </summary>
    private async Task<HttpResponseMessage> Play(string route)
    {
        using var client = new HttpClient { BaseAddress = new Uri(fixture.Url), Timeout = TimeSpan.FromSeconds(60) };
        return await client.GetAsync("/play/" + route);
    }

    private async Task<string> PlayText(string route)
    {
        var response = await Play(route);
        var text = await response.Content.ReadAsStringAsync();
        // The route, the status and the body go into the assertion message when the request fails.
        Assert.True(response.IsSuccessStatusCode, route + ": " + response.StatusCode + " " + text);
        return text;
    }

    [Fact]
    public async Task Playback_media_properties_describe_the_tracks()
    {
        var video = JObject.Parse(await PlayText("media-properties?path=::media/clip.y4m"));
        var items = video["videoProperties"]![0]!.ToString();
        Assert.Contains("\"video_width\"", items);
        // The 64 is the video width from the Y4M header, reported as a string value.
        Assert.Contains("\"64\"", items);
        Assert.Empty(video["audioProperties"]!);

        var audio = JObject.Parse(await PlayText("media-properties?path=::media/tone.wav"));
        Assert.Equal(new[] { "L", "R" }, audio["audioInformation"]![0]!["channelLabels"]!.Values<string>());

        // a 64-bit value past the 32-bit range, such as a byte count, is shown whole
        using var bag = new Obratia.Dib.CProperties();
        // 3,000,000,000 is larger than int.MaxValue (2,147,483,647), so a conversion through 32
        // bits would change the digits.
        using (var name = Obratia.Dib.PropertyName.Create("bytes"))
        using (var value = new Obratia.Dib.CVariant(3_000_000_000L))
        {
            bag.SetProperty(name, value).Check();
        }

        Assert.Equal("3000000000", PropertiesExt.GetProperties(null, bag).Single().Value);
    }

    [Fact]
    public async Task Playback_playlists_of_video_and_audio()
    {
        var master = await PlayText("master.m3u8?path=::media/clip.y4m&startFrame=0&frameCount=0");
        Assert.Contains("#EXT-X-STREAM-INF:PROGRAM-ID=1", master);
        Assert.Contains("RESOLUTION=64x36", master);
        // The first playlist line naming index.m3u8 is the variant URL, query string included.
        var variant = master.Split('\n').First(l => l.StartsWith("index.m3u8")).Trim();

        // 50 frames in 1 s segments of 25 frames
        var index = await PlayText(variant);
        // 50 frames in segments of 25 frames (1 second at 25 fps) make two segment lines.
        Assert.Equal(2, index.Split('\n').Count(l => l.StartsWith("segment")));
        Assert.Contains("#EXT-X-ENDLIST", index);

        var subtitles = await PlayText("subtitle.m3u8?path=::media/clip.y4m&format=CEA608&channel=1&startFrame=0&frameCount=0");
        Assert.Equal(2, subtitles.Split('\n').Count(l => l.StartsWith("subtitle")));

        var audioMaster = await PlayText("master.m3u8?path=::media/tone.wav&startFrame=0&frameCount=0");
        Assert.Contains("#EXT-X-MEDIA:TYPE=AUDIO", audioMaster);
        var audio = await PlayText("audio.m3u8?path=::media/tone.wav&track=0&soundfield=Stereo&left=0&right=1&startFrame=0&frameCount=0");
        // segments start on 1024-sample boundaries: samples 0, 7168 and 15360 of 16000
        Assert.Equal(3, audio.Split('\n').Count(l => l.StartsWith("audio")));
    }

    [Fact]
    public async Task Playback_clip_gives_the_requested_frames()
    {
        // Two frames starting at frame 10, so the bytes must be frame values 10 and 11.
        var response = await Play("clip.y4m?path=::media/clip.y4m&startFrame=10&frameCount=2");
        var clip = await response.Content.ReadAsByteArrayAsync();
        Assert.True(response.IsSuccessStatusCode, response.StatusCode.ToString());
        var header = System.Text.Encoding.ASCII.GetString(clip, 0, clip.AsSpan().IndexOf((byte)'\n'));
        Assert.StartsWith("YUV4MPEG2 W64 H36", header);
        var frameSize = GlimpseFixture.Width * GlimpseFixture.Height * 3 / 2;
        // Header, its newline, then two frames of "FRAME\n" (6 bytes) plus 3456 bytes each: header
        // length + 1 + 6,924.
        Assert.Equal(header.Length + 1 + 2 * (6 + frameSize), clip.Length);
        // The first byte after the first "FRAME\n" is frame 10's value.
        Assert.Equal(10, clip[header.Length + 1 + 6]);
        Assert.Equal(11, clip[^1]);
    }

    [Fact]
    public async Task Playback_refuses_missing_files_and_paths_outside_the_aliases()
    {
        // A missing file under a valid alias gets a segment request answered 403 with a
        // forbiddanceReason, while its master playlist is answered 404, as is a path under no
        // alias.
        var segment = await Play("segment00000.ts?path=::media/missing.y4m&width=64&bitrate=100000");
        Assert.Equal(HttpStatusCode.Forbidden, segment.StatusCode);
        Assert.NotNull(JObject.Parse(await segment.Content.ReadAsStringAsync())["forbiddanceReason"]);

        Assert.Equal(HttpStatusCode.NotFound, (await Play("master.m3u8?path=elsewhere/clip.y4m")).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await Play("master.m3u8?path=::media/missing.y4m")).StatusCode);
    }

    /// <summary>
    /// The payloads of a transport stream's PES packets, per PID.
    /// </summary>
    private static Dictionary<int, List<byte[]>> Pes(byte[] ts)
    {
        // Splits 188-byte transport packets, each starting with sync byte 0x47, and groups
        // payloads by PID. A payload_unit_start flag opens a new unit, and following packets of
        // that PID append to it.
        Assert.Equal(0, ts.Length % 188);
        var streams = new Dictionary<int, List<List<byte>>>();
        for (var at = 0; at < ts.Length; at += 188)
        {
            Assert.Equal(0x47, ts[at]);
            // The PID is the low 5 bits of byte 1 followed by all of byte 2: 13 bits.
            var pid = (ts[at + 1] & 0x1F) << 8 | ts[at + 2];
            var start = (ts[at + 1] & 0x40) != 0;
            // With the adaptation-field flag (0x20) set, byte 4 gives the field's length, and the
            // payload starts after that length byte and the field; a field length of 7 puts it at
            // packet offset 12.
            var payload = at + 4 + ((ts[at + 3] & 0x20) != 0 ? 1 + ts[at + 4] : 0);
            var list = streams.TryGetValue(pid, out var l) ? l : streams[pid] = new();
            if (start)
            {
                list.Add(new());
            }

            list[^1].AddRange(ts[payload..(at + 188)]);
        }

        // PES packets (start code 00 00 01) lose their header; PAT and PMT sections are left out.
        return streams.Where(s => s.Value[0].Count > 3 && s.Value[0][0] == 0 && s.Value[0][2] == 1)
            .ToDictionary(s => s.Key, s => s.Value.Select(p => p.Skip(9 + p[8]).ToArray()).ToList());
    }

    [Fact]
    public async Task Playback_video_segments_carry_their_frames_and_time_codes()
    {
        var frameSize = GlimpseFixture.Width * GlimpseFixture.Height * 3 / 2;
        for (var segment = 0; segment < 2; segment++)
        {
            // The segment number is padded to five digits, as in segment00001.ts.
            var response = await Play($"segment{segment:00000}.ts?path=::media/clip.y4m&width=64&bitrate=100000&startFrame=0&frameCount=0");
            Assert.Equal("video/MP2T", response.Content.Headers.ContentType!.MediaType);
            var pes = Pes(await response.Content.ReadAsByteArrayAsync());
            // no codec here: the 25 frames of the 1 s segment travel raw
            var frames = pes.Values.Single(p => p[0].Length == frameSize);
            Assert.Equal(25, frames.Count);
            // Segment s holds frames 25s to 25s + 24, and the first byte of each frame is its
            // frame number.
            Assert.Equal(Enumerable.Range(25 * segment, 25).Select(n => (byte)n), frames.Select(f => f[0]));
            // each frame's time code goes beside it as an ID3 tag
            var tags = pes.Values.Single(p => p[0].Length != frameSize);
            Assert.Equal(25, tags.Count);
            // At 25 fps the first frame of segment 1 is frame 25, one second in.
            Assert.Contains(segment == 0 ? "00:00:00;00" : "00:00:01;00", System.Text.Encoding.UTF8.GetString(tags[0]));
        }
    }

    [Fact]
    public async Task Playback_of_a_webdav_alias_clip()
    {
        var properties = JObject.Parse(await PlayText("media-properties?path=::dav/clips/clip.y4m"));
        Assert.Contains("\"64\"", properties["videoProperties"]![0]!.ToString());
        var response = await Play("segment00001.ts?path=::dav/clips/clip.y4m&width=64&bitrate=100000&startFrame=0&frameCount=0");
        var frames = Pes(await response.Content.ReadAsByteArrayAsync()).Values.Single(p => p[0].Length == GlimpseFixture.Width * GlimpseFixture.Height * 3 / 2);
        // The second segment of the WebDAV copy holds frames 25 to 49, as the local copy does.
        Assert.Equal(Enumerable.Range(25, 25).Select(n => (byte)n), frames.Select(f => f[0]));
    }

    [Fact]
    public async Task Playback_tells_apart_files_of_one_key_on_two_aliases()
    {
        // gcs holds shared.y4m with frames from 100, azure with frames from 150
        foreach (var (alias, first) in new[] { ("gcs", 100), ("azure", 150) })
        {
            var response = await Play($"clip.y4m?path=::{alias}/shared.y4m&startFrame=10&frameCount=1");
            var clip = await response.Content.ReadAsByteArrayAsync();
            Assert.True(response.IsSuccessStatusCode, alias + ": " + response.StatusCode);
            // The last byte of a one-frame clip at frame 10 is that copy's first frame value plus
            // 10, 110 or 160, which tells the two objects apart.
            Assert.Equal(first + 10, clip[^1]);
        }
    }

    [Fact]
    public async Task Playback_caption_segment_of_a_video_without_captions_is_empty()
    {
        // The source video holds no captions, so the caption segment comes back as an empty body.
        Assert.Equal("", await PlayText("subtitle00000.vtt?path=::media/clip.y4m&format=CEA608&channel=1&startFrame=0&frameCount=0"));
    }

    [Fact]
    public async Task Playback_sidecar_subtitle_file_as_webvtt()
    {
        // The sequence numbers are dropped, and the comma in each SRT time becomes a dot in
        // WebVTT; each cue ends with a blank line.
        File.WriteAllText(Path.Combine(fixture.Root, "media", "clip.srt"), "1\n00:00:00,500 --> 00:00:01,250\nHello there\n\n2\n00:00:01,500 --> 00:00:02,000\nGeneral Kenobi\n");
        var vtt = await PlayText("sidecar-subtitle.vtt?path=::media/clip.srt&videoPath=::media/clip.y4m");
        Assert.Equal("WEBVTT\n\n00:00:00.500 --> 00:00:01.250\nHello there\n\n00:00:01.500 --> 00:00:02.000\nGeneral Kenobi\n\n", vtt);

        // a missing sidecar file fails without the error's details (its stack trace) in the answer
        var missing = await Play("sidecar-subtitle.vtt?path=::media/missing.srt&videoPath=::media/clip.y4m");
        Assert.Equal(HttpStatusCode.InternalServerError, missing.StatusCode);
        // Stack-trace lines contain " at ", so its absence shows that the error details were not
        // sent in the response.
        Assert.DoesNotContain(" at ", await missing.Content.ReadAsStringAsync());

        // a sidecar file without a subtitle track fails too, and its reader lets go of the file
        var sound = Path.Combine(fixture.Root, "media", "sound.wav");
        File.WriteAllBytes(sound, GlimpseFixture.Wav);
        Assert.Equal(HttpStatusCode.InternalServerError, (await Play("sidecar-subtitle.vtt?path=::media/sound.wav&videoPath=::media/clip.y4m")).StatusCode);
        // On Linux, /proc/self/fd holds one link per open descriptor of this process; none may
        // still point at sound.wav.
        Assert.DoesNotContain(sound, Directory.GetFiles("/proc/self/fd").Select(fd => new FileInfo(fd).LinkTarget));
    }

    [Fact]
    public async Task Playback_audio_segment_carries_its_samples_and_meters()
    {
        var response = await Play("audio00000.ts?path=::media/tone.wav&track=0&soundfield=Stereo&left=0&right=1&startFrame=0&frameCount=0");
        Assert.Equal("audio/MP2T", response.Content.Headers.ContentType!.MediaType);
        var pes = Pes(await response.Content.ReadAsByteArrayAsync());
        // the first segment runs to sample 7168: 16-bit stereo PCM, left counting up from 0
        var audio = pes.Values.Single(p => p.All(b => !b.AsSpan().StartsWith("ID3"u8))).SelectMany(b => b).ToArray();
        // 7168 stereo sample frames of 4 bytes each make 28,672 bytes.
        Assert.Equal(7168 * 4, audio.Length);
        // Offset 44 skips the WAV header, so the segment must match the file's own first 28,672
        // sample bytes.
        Assert.Equal(GlimpseFixture.Wav[44..(44 + 7168 * 4)], audio);
        var meters = pes.Values.Single(p => p[0].AsSpan().StartsWith("ID3"u8));
        Assert.Contains("AudioMeter", System.Text.Encoding.UTF8.GetString(meters[0]));
    }
}
