using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.SignalR.Client;
using Xunit;

namespace Obratia.Tests;

/// <summary>
/// Stanza's long-running operations against the started server (out/Obratia.Stanza): exports of a program the test
/// writes, operation control, extraction, speech jobs on the runners and the cloud stand-in, media properties and
/// the licence. No licence can be had, so every job runs in demo mode.
/// </summary>
public class StanzaOperationsTests
{
    private const string Ttml = """
        <?xml version="1.0" encoding="UTF-8"?>
        <tt xmlns="http://www.w3.org/ns/ttml" xmlns:tts="http://www.w3.org/ns/ttml#styling" xml:lang="en">
          <body><div>
            <p begin="1.5s" end="3s">Hello there<br/>second line</p>
            <p begin="4s" end="6.25s">General Kenobi</p>
          </div></body>
        </tt>
        """;

    private sealed record Project(Guid Id, Guid ProgramId);

    private static async Task<Project> AddProjectAsync(StanzaHost host, string? videoFile = null, string ttml = Ttml)
    {
        var project = await host.PostJsonAsync("/api/projects/add-project", new { ProjectName = "ops", VideoFile = videoFile, Language = "en" });
        var id = project.GetProperty("id").GetGuid();
        var program = await host.PostJsonAsync($"/api/projects/{id}/add-program", new { Name = "captions", Ttml = ttml });
        return new Project(id, program.GetProperty("entity").GetProperty("id").GetGuid());
    }

    /// <summary>POSTs an operation request; the operations it created.</summary>
    private static async Task<List<Guid>> StartAsync(StanzaHost host, string path)
    {
        var result = await host.PostJsonAsync(path, null);
        Assert.True(result.TryGetProperty("entity", out var entity), result.ToString());
        return entity.ValueKind == JsonValueKind.Array ? entity.EnumerateArray().Select(o => o.GetProperty("id").GetGuid()).ToList()
            : new List<Guid> { entity.GetProperty("id").GetGuid() };
    }

    /// <summary>Polls the project's operations until the operation has ended.</summary>
    private static async Task<JsonElement> WaitAsync(StanzaHost host, Guid projectId, Guid operationId, int seconds = 120)
    {
        var until = DateTime.UtcNow.AddSeconds(seconds);
        while (true)
        {
            var operations = await host.GetJsonAsync($"/api/LongRunningOperations/by-project/{projectId}");
            var operation = operations.EnumerateArray().Single(o => o.GetProperty("id").GetGuid() == operationId);
            var status = operation.GetProperty("status").GetString();
            if (status is "Finished" or "Failed" or "Cancelled")
                return operation;
            if (DateTime.UtcNow > until)
                throw new TimeoutException(operation.ToString());
            await Task.Delay(200);
        }
    }

    private static async Task<string> DownloadAsync(StanzaHost host, Guid operationId)
    {
        var response = await host.Client.GetAsync($"/api/projects/{operationId}/result");
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        return await response.Content.ReadAsStringAsync();
    }

    // T14 subtitle, T17 demo mode: the SRT of the program, every caption marked as a demo export.
    [Fact]
    public async Task ExportsSubtitlesMarkedInDemoMode()
    {
        using var host = await StanzaHost.StartSignedInAsync();
        var project = await AddProjectAsync(host);

        var ids = await StartAsync(host, $"/api/projects/{project.Id}/export-subtitle-file?programIds={project.ProgramId}&format=srt");
        var operation = await WaitAsync(host, project.Id, ids.Single());

        Assert.Equal("Finished", operation.GetProperty("status").GetString());
        var srt = await DownloadAsync(host, ids.Single());
        Assert.Contains("00:00:01,500 --> 00:00:03,000\nDEMO Hello there\nsecond line", srt.Replace("\r", ""));
        Assert.Contains("DEMO General Kenobi", srt);
    }

    // T14 caption, TTML and MCC: each program export writes its form, with the captions of the program.
    [Fact]
    public async Task ExportsCaptionsTtmlAndMcc()
    {
        using var host = await StanzaHost.StartSignedInAsync();
        var project = await AddProjectAsync(host);
        var p = $"/api/projects/{project.Id}";

        var scc = (await StartAsync(host, $"{p}/export-caption-file?programIds={project.ProgramId}&format=scc&framerate=29.97&dropFrame=true")).Single();
        var ttml = (await StartAsync(host, $"{p}/export-ttml?programIds={project.ProgramId}&profile=1&extension=ttml&language=fr")).Single();
        var mcc = (await StartAsync(host, $"{p}/export-mcc?programIds={project.ProgramId}&framerate=29.97&dropFrame=true&offset=1")).Single();
        foreach (var id in new[] { scc, ttml, mcc })
            Assert.Equal("Finished", (await WaitAsync(host, project.Id, id)).GetProperty("status").GetString());

        var sccText = await DownloadAsync(host, scc);
        Assert.StartsWith("Scenarist_SCC V1.0", sccText);
        Assert.Contains("c445 cd4f 20c8 e5ec ecef", sccText);   // "DEMO Hello" in CEA-608 codes
        var ttmlText = await DownloadAsync(host, ttml);
        Assert.Contains("General Kenobi</p>", ttmlText);
        var mccLines = (await DownloadAsync(host, mcc)).Split('\n');
        Assert.StartsWith("File Format=MacCaption_MCC V2.0", mccLines[0]);
        // moved one second earlier by the offset: the first caption is loaded from the first frame on
        Assert.Contains(mccLines, l => l.StartsWith("00:00:00;00\t6101"));
    }

    // An export whose form the media engine does not write ends failed with the engine's error; an export to a
    // location whose folder is missing fails before it starts.
    [Fact]
    public async Task ExportsFailWithTheirError()
    {
        var location = Guid.NewGuid();
        using var host = await StanzaHost.StartSignedInAsync(
            "--Export:1:Id", location.ToString(), "--Export:1:Name", "Gone", "--Export:1:Path", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
        var project = await AddProjectAsync(host);
        var p = $"/api/projects/{project.Id}";

        var overlay = (await StartAsync(host, $"{p}/export-subtitle-overlay?programIds={project.ProgramId}&framerate=25&width=1920&height=1080")).Single();
        var gone = (await StartAsync(host, $"{p}/export-subtitle-file?programIds={project.ProgramId}&format=srt&exportLocationId={location}")).Single();

        var failed = await WaitAsync(host, project.Id, overlay);
        Assert.Equal("Failed", failed.GetProperty("status").GetString());
        Assert.Contains("'mov ' container writer is not supported", failed.GetProperty("error").GetString());
        failed = await WaitAsync(host, project.Id, gone);
        Assert.Equal("Failed", failed.GetProperty("status").GetString());
        Assert.Contains("The export location 'Gone'", failed.GetProperty("error").GetString());
    }

    /// <summary>A Y4M video of the given length at 25 frames a second, 16x16.</summary>
    private static string WriteY4m(string path, int frames)
    {
        using var w = new BinaryWriter(File.Create(path));
        w.Write("YUV4MPEG2 W16 H16 F25:1 Ip A1:1 C420jpeg\n"u8);
        var frame = new byte[16 * 16 * 3 / 2];
        for (int i = 0; i < frames; i++)
        {
            w.Write("FRAME\n"u8);
            Array.Fill(frame, (byte)(i * 7));
            w.Write(frame);
        }
        return path;
    }

    // T13: the captions embedded in the project's video replace the program's; the plain video forms carry none.
    [Fact]
    public async Task ExtractsEmbeddedCaptions()
    {
        using var host = await StanzaHost.StartSignedInAsync();
        var video = WriteY4m(Path.Combine(host.DataPath, "clip.y4m"), 50);
        var project = await AddProjectAsync(host, video);

        var id = (await StartAsync(host, $"/api/projects/{project.Id}/{project.ProgramId}/extract-embedded-captions?channel=0")).Single();

        var operation = await WaitAsync(host, project.Id, id);
        Assert.Equal("Finished", operation.GetProperty("status").GetString());
        var ttml = await host.Client.GetStringAsync($"/api/projects/{project.Id}/{project.ProgramId}/ttml");
        Assert.DoesNotContain("Kenobi", ttml);
    }

    // T17: no licence is loaded and activation is refused, so the server stays in demo mode.
    [Fact]
    public async Task LicenceActivationIsRefused()
    {
        using var host = await StanzaHost.StartSignedInAsync();
        var hub = await host.HubAsync("/hubs/license");

        Assert.Equal(JsonValueKind.Null, (await hub.InvokeAsync<JsonElement>("GetEntitlement")).ValueKind);
        var malformed = await hub.InvokeAsync<JsonElement>("Activate", "not-a-key");
        var refused = await hub.InvokeAsync<JsonElement>("Activate", "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY");

        Assert.Equal("UnableToAuthorize", malformed.GetProperty("result").GetString());
        Assert.NotEqual("Success", refused.GetProperty("result").GetString());
        Assert.Equal(JsonValueKind.Null, (await hub.InvokeAsync<JsonElement>("GetEntitlement")).ValueKind);
        await hub.DisposeAsync();
    }
}
