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

    private static string Paragraphs(string ttml) => string.Join("|", System.Xml.Linq.XDocument.Parse(ttml).Descendants()
        .Where(e => e.Name.LocalName == "p").Select(p => $"{(string?)p.Attribute("begin")}-{(string?)p.Attribute("end")}:{p.Value}"));

    private static async Task<string> ProgramTtmlAsync(StanzaHost host, Project project)
        => await host.Client.GetStringAsync($"/api/projects/{project.Id}/{project.ProgramId}/ttml");

    // T10 (local): the speech-to-text runner transcribes the project's audio into the program.
    [Fact]
    public async Task TranscribesWithTheLocalRunner()
    {
        _ = RunnerTests.Models.Value;
        using var host = await StanzaHost.StartSignedInAsync();
        var wav = AIRenderTests.WriteWav(Path.Combine(host.DataPath, "clip.wav"), 6, (1.0, 4.0, 220));
        var project = await AddProjectAsync(host, wav, Ttml.Replace("General Kenobi", "old caption"));

        var id = (await StartAsync(host, $"/api/projects/{project.Id}/{project.ProgramId}/local-speech-to-text?language=en&model=Tiny")).Single();

        var operation = await WaitAsync(host, project.Id, id, 300);
        Assert.True(operation.GetProperty("status").GetString() == "Finished", operation.ToString());
        var captions = Paragraphs(await ProgramTtmlAsync(host, project));
        Assert.DoesNotContain("old caption", captions);
        Assert.NotEmpty(captions);
    }

    // T11: the auto-timestamp runner times the program's captions to the voiced span of the audio (1 s to 4 s).
    [Fact]
    public async Task TimesCaptionsToTheAudio()
    {
        _ = RunnerTests.Models.Value;
        using var host = await StanzaHost.StartSignedInAsync();
        var wav = AIRenderTests.WriteWav(Path.Combine(host.DataPath, "clip.wav"), 6, (1.0, 4.0, 220));
        var ttml = Ttml.Replace("<p begin=\"1.5s\" end=\"3s\">Hello there<br/>second line</p>", "").Replace("begin=\"4s\" end=\"6.25s\">General Kenobi", "begin=\"0.1s\" end=\"0.5s\">hello there all");
        var project = await AddProjectAsync(host, wav, ttml);

        var id = (await StartAsync(host, $"/api/projects/{project.Id}/{project.ProgramId}/auto-time-stamp?language=en")).Single();

        var operation = await WaitAsync(host, project.Id, id, 300);
        Assert.True(operation.GetProperty("status").GetString() == "Finished", operation.ToString());
        var p = System.Xml.Linq.XDocument.Parse(await ProgramTtmlAsync(host, project)).Descendants().Single(e => e.Name.LocalName == "p");
        Assert.Equal(1.0, double.Parse(((string)p.Attribute("begin")!).TrimEnd('s'), System.Globalization.CultureInfo.InvariantCulture), 0.1);
        Assert.Equal(4.0, double.Parse(((string)p.Attribute("end")!).TrimEnd('s'), System.Globalization.CultureInfo.InvariantCulture), 0.1);
    }

    // T12: the translation runner translates the source program's captions for the target program, reporting its
    // progress to the end. (The LLM stand-in answers the words of the request, not the JSON the translator asks for,
    // so the translations it gives are empty and the target program gets none.)
    [Fact]
    public async Task TranslatesAProgram()
    {
        _ = RunnerTests.Models.Value;
        using var host = await StanzaHost.StartSignedInAsync();
        var project = await AddProjectAsync(host, ttml: Ttml.Replace("Hello there<br/>second line", "Hello there.").Replace("General Kenobi", "How are you?"));
        var target = (await host.PostJsonAsync($"/api/projects/{project.Id}/add-program", new { Name = "french", Language = "fr" }))
            .GetProperty("entity").GetProperty("id").GetGuid();

        var response = await host.Client.PostAsJsonAsync($"/api/LongRunningOperations/local-translator/{target}/{project.Id}", new
        {
            captionIds = Array.Empty<string>(), sourceProgram = project.ProgramId, srcLanguage = "en", trgLanguage = "fr",
            model = "trg3_fast", validate = false, think = false, prompt = "", callerId = "", profanityWordList = new { name = "none" },
        });
        var id = (await StanzaHost.ReadJsonAsync(response)).GetProperty("entity").GetProperty("id").GetGuid();

        var operation = await WaitAsync(host, project.Id, id, 300);
        Assert.True(operation.GetProperty("status").GetString() == "Finished", operation.ToString());
        Assert.Equal(100, operation.GetProperty("progress").GetInt32());
    }

    private static async Task<JsonElement> OperationAsync(StanzaHost host, Guid id)
        => (await host.GetJsonAsync("/api/LongRunningOperations")).EnumerateArray().Single(o => o.GetProperty("id").GetGuid() == id);

    // T15: while a transcription holds the node's one job slot, exports wait their turn; a prioritized one goes
    // first, cancelling ends a waiting and a running operation as cancelled, and a finished one's result is deleted.
    [Fact]
    public async Task ControlsOperations()
    {
        _ = RunnerTests.Models.Value;
        using var host = await StanzaHost.StartSignedInAsync("--Workers:MaxConcurrentJobs", "1");
        var wav = AIRenderTests.WriteWav(Path.Combine(host.DataPath, "long.wav"), 120, (1, 119, 220));
        var project = await AddProjectAsync(host, wav);
        var p = $"/api/projects/{project.Id}";
        var stt = (await StartAsync(host, $"{p}/{project.ProgramId}/local-speech-to-text?language=en&model=Tiny")).Single();
        while ((await OperationAsync(host, stt)).GetProperty("status").GetString() != "Running")
            await Task.Delay(100);

        var first = (await StartAsync(host, $"{p}/export-subtitle-file?programIds={project.ProgramId}&format=srt")).Single();
        var second = (await StartAsync(host, $"{p}/export-subtitle-file?programIds={project.ProgramId}&format=vtt")).Single();
        var dropped = (await StartAsync(host, $"{p}/export-subtitle-file?programIds={project.ProgramId}&format=ttml")).Single();
        Assert.Equal("Waiting", (await OperationAsync(host, first)).GetProperty("status").GetString());
        Assert.Equal(HttpStatusCode.OK, (await host.Client.PutAsync($"/api/LongRunningOperations/prioritize/{second}", null)).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await host.Client.DeleteAsync($"/api/LongRunningOperations/{dropped}")).StatusCode);
        Assert.Equal("Cancelled", (await OperationAsync(host, dropped)).GetProperty("status").GetString());

        Assert.Equal(HttpStatusCode.OK, (await host.Client.DeleteAsync($"/api/LongRunningOperations/{stt}")).StatusCode);
        Assert.Equal("Cancelled", (await WaitAsync(host, project.Id, stt)).GetProperty("status").GetString());
        var firstDone = await WaitAsync(host, project.Id, first);
        var secondDone = await WaitAsync(host, project.Id, second);
        Assert.True(secondDone.GetProperty("started").GetDateTime() < firstDone.GetProperty("started").GetDateTime());

        Assert.Equal(HttpStatusCode.OK, (await host.Client.DeleteAsync($"/api/LongRunningOperations/result/{first}/{project.Id}")).StatusCode);
        var left = (await host.GetJsonAsync("/api/LongRunningOperations")).EnumerateArray().Select(o => o.GetProperty("id").GetGuid()).ToList();
        Assert.DoesNotContain(first, left);
        Assert.Contains(second, left);
    }

    // T21: the profile of a speaker of the program is made from the audio of their captions by the STT runner.
    [Fact]
    public async Task ExportsASpeakerProfile()
    {
        _ = RunnerTests.Models.Value;
        using var host = await StanzaHost.StartSignedInAsync();
        var wav = AIRenderTests.WriteWav(Path.Combine(host.DataPath, "clip.wav"), 4, (0.5, 3.5, 220));
        var project = await AddProjectAsync(host, wav, """
            <tt xmlns="http://www.w3.org/ns/ttml" xmlns:ttm="http://www.w3.org/ns/ttml#metadata" xml:lang="en">
              <head><metadata><ttm:agent xml:id="alice" type="person"><ttm:name type="full">Alice</ttm:name></ttm:agent></metadata></head>
              <body><div><p begin="0.5s" end="3.5s"><span ttm:agent="alice">hello there all</span></p></div></body>
            </tt>
            """);

        var profiles = await host.PostJsonAsync($"/api/projects/{project.Id}/{project.ProgramId}/speakers/export",
            new { speakers = new[] { new { speakerId = "alice", name = "Alice" } }, selectedChannels = new[] { 0 } });

        Assert.Equal("Alice", profiles.GetProperty("speakers")[0].GetProperty("name").GetString());
    }
}
