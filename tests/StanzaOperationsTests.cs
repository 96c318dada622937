using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.SignalR.Client;
using Obratia.Glimpse.Core.Extensions;
using Xunit;

namespace Obratia.Tests;

/// <summary>
/// Stanza's long-running operations against the started server (out/Obratia.Stanza): exports of a program the test
/// writes, operation control, extraction, speech jobs on the runners and the cloud stand-in, media properties and
/// the licence. No licence can be had, so every job runs in demo mode.
/// </summary>
[Collection(nameof(GlimpseFixture))]
public class StanzaOperationsTests(GlimpseFixture storage)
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
        // The player's cache database is in the data folder, not in the folder the server was started from.
        Assert.True(File.Exists(Path.Combine(host.DataPath, "CacheDb", "cache.db")));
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

    // A caption that ends shortly before the next is loaded keeps its end: an SCC export imported back gives each
    // caption's begin and end at its frame (29.97 a second: 1.2 s is frame 36, 1.201 s); a drop-frame export writes
    // drop-frame time codes (';', 70 s is frame 2098, 00:01:10;00) that import back to the same frames.
    [Theory]
    [InlineData(false, ':')]
    [InlineData(true, ';')]
    public async Task ExportsSccCaptionsWithTheirEnds(bool dropFrame, char separator)
    {
        using var host = await StanzaHost.StartSignedInAsync();
        var project = await AddProjectAsync(host, ttml: """
            <tt xmlns="http://www.w3.org/ns/ttml"><body><div>
              <p begin="0.6s" end="1.2s">Harbour lights</p>
              <p begin="1.5s" end="2.3s">Zebra crossing</p>
              <p begin="2.5s" end="2.95s">Last one</p>
              <p begin="70s" end="71s">A minute on</p>
            </div></body></tt>
            """);
        var export = (await StartAsync(host, $"/api/projects/{project.Id}/export-caption-file?programIds={project.ProgramId}&format=scc&framerate=29.97&dropFrame={dropFrame}")).Single();
        Assert.Equal("Finished", (await WaitAsync(host, project.Id, export)).GetProperty("status").GetString());
        var scc = await DownloadAsync(host, export);
        Assert.Matches($"\n00:01:\\d\\d{separator}\\d\\d\t", scc);

        var target = await AddProjectAsync(host, ttml: "");
        using var form = new MultipartFormDataContent
        {
            { new StringContent("SCC"), "type" },
            { new StringContent(scc), "file", "captions.scc" }
        };
        var import = await host.Client.PostAsync($"/api/projects/{target.Id}/{target.ProgramId}/import-from-local", form);
        Assert.Equal(HttpStatusCode.OK, import.StatusCode);

        var ttml = await host.Client.GetStringAsync($"/api/projects/{target.Id}/{target.ProgramId}/ttml");
        Assert.Matches("begin=\"0.6s\" end=\"1.201s\"[^>]*><span>DEMO DEMO Harbour lights</span>", ttml);
        Assert.Matches("begin=\"1.501s\" end=\"2.302s\"[^>]*><span>DEMO DEMO Zebra crossing</span>", ttml);
        Assert.Matches("begin=\"2.502s\" end=\"2.936s\"[^>]*><span>DEMO DEMO Last one</span>", ttml);
        Assert.Matches("begin=\"70.003s\" end=\"71.004s\"[^>]*><span>DEMO DEMO A minute on</span>", ttml);
    }

    // T8 MCC: the program's MCC export, imported into another program, gives its captions at their caption frames
    // (29.97 a second), marked again in demo mode.
    [Fact]
    public async Task ImportsItsOwnMccExport()
    {
        using var host = await StanzaHost.StartSignedInAsync();
        var project = await AddProjectAsync(host, ttml: Ttml.Replace("end=\"3s\"", "end=\"2.5s\""));
        var mcc = (await StartAsync(host, $"/api/projects/{project.Id}/export-mcc?programIds={project.ProgramId}&framerate=29.97&dropFrame=true")).Single();
        Assert.Equal("Finished", (await WaitAsync(host, project.Id, mcc)).GetProperty("status").GetString());
        var target = (await host.PostJsonAsync($"/api/projects/{project.Id}/add-program", new { Name = "imported", Language = "en" }))
            .GetProperty("entity").GetProperty("id").GetGuid();

        using var form = new MultipartFormDataContent { { new StringContent("MCC"), "type" },
            { new StringContent(await DownloadAsync(host, mcc)), "file", "captions.mcc" } };
        await StanzaHost.ReadJsonAsync(await host.Client.PostAsync($"/api/projects/{project.Id}/{target}/import-from-local", form));

        var ttml = await host.Client.GetStringAsync($"/api/projects/{project.Id}/{target}/ttml");
        Assert.Matches("begin=\"1.501s\" end=\"2.502s\"[^>]*><span>DEMO DEMO Hello there</span><br /><span>second line</span></p>", ttml);
        Assert.Matches("begin=\"4.004s\" end=\"6.239s\"[^>]*><span>DEMO DEMO General Kenobi</span></p>", ttml);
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

        var video = WriteY4m(Path.Combine(host.DataPath, "clip.y4m"), 5);
        var mxf = (await StartAsync(host, $"{p}/export-subtitle-burn-in?programIds={project.ProgramId}&video={Uri.EscapeDataString(video)}&width=32&height=32&format=mxf&bitrate=0")).Single();
        var gone = (await StartAsync(host, $"{p}/export-subtitle-file?programIds={project.ProgramId}&format=srt&exportLocationId={location}")).Single();

        var failed = await WaitAsync(host, project.Id, mxf);
        Assert.Equal("Failed", failed.GetProperty("status").GetString());
        Assert.Contains("'mxf ' container writer is not supported", failed.GetProperty("error").GetString());
        failed = await WaitAsync(host, project.Id, gone);
        Assert.Equal("Failed", failed.GetProperty("status").GetString());
        Assert.Contains("The export location 'Gone'", failed.GetProperty("error").GetString());
    }

    /// <summary>A Y4M video of the given length at 25 frames a second, 16x16.</summary>
    internal static string WriteY4m(string path, int frames)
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

    // T13: the captions embedded in the project's video replace the program's: those of an embed-CC export's
    // transport stream, at their caption frames (29.97 a second: 1.5 s is frame 45, 1.501 s), marked again in demo mode.
    [Fact]
    public async Task ExtractsEmbeddedCaptions()
    {
        using var host = await StanzaHost.StartSignedInAsync();
        var project = await AddProjectAsync(host, await EmbedCaptionsAsync(host, Ttml.Replace("General Kenobi", "Embedded words")));

        var id = (await StartAsync(host, $"/api/projects/{project.Id}/{project.ProgramId}/extract-embedded-captions?channel=0")).Single();

        var operation = await WaitAsync(host, project.Id, id);
        Assert.Equal("Finished", operation.GetProperty("status").GetString());
        var ttml = await host.Client.GetStringAsync($"/api/projects/{project.Id}/{project.ProgramId}/ttml");
        Assert.DoesNotContain("Kenobi", ttml);
        Assert.Matches("begin=\"1.501s\" end=\"3.003s\"[^>]*>DEMO DEMO Hello there<br />second line</p>", ttml);
        Assert.Matches("begin=\"4.004s\" end=\"6.239s\"[^>]*>DEMO DEMO Embedded words</p>", ttml);
    }

    /// <summary>An embed-CC export of the program to a transport stream (an 8 s video at 25 frames a second), in the data folder.</summary>
    private static async Task<string> EmbedCaptionsAsync(StanzaHost host, string ttml)
    {
        var video = WriteY4m(Path.Combine(host.DataPath, "clip.y4m"), 200);
        var source = await AddProjectAsync(host, video, ttml);
        var export = (await StartAsync(host, $"/api/projects/{source.Id}/export-embed-cc?programIds={source.ProgramId}&video={Uri.EscapeDataString(video)}&format=m2ts&type=c608")).Single();
        Assert.Equal("Finished", (await WaitAsync(host, source.Id, export)).GetProperty("status").GetString());
        var ts = Path.Combine(host.DataPath, "embedded.ts");
        await File.WriteAllBytesAsync(ts, await host.Client.GetByteArrayAsync($"/api/projects/{export}/result"));
        return ts;
    }

    // T16: an embed-CC export's transport stream in a remote location plays: its master playlist lists the video and
    // its captions' subtitles, its first video segment carries the frames of its first second, and a subtitle segment
    // (1 s, 25 frames) gives the WebVTT of the captions its video carries, after the timestamp map the player sets; a
    // caption shown past the segment's end is cut there.
    [Fact]
    public async Task PlaysEmbeddedCaptionsAsWebVtt()
    {
        using (var host = await StanzaHost.StartSignedInAsync())
            File.Copy(await EmbedCaptionsAsync(host, Ttml), Path.Combine(storage.Root, "gcs", "media", "embedded.ts"), true);
        using var client = new HttpClient { BaseAddress = new Uri(storage.Url + "/play/") };
        const string query = "?path=::gcs/embedded.ts&startFrame=0&frameCount=0";

        var master = await client.GetStringAsync("master.m3u8" + query);
        var segment = ReadTs(await client.GetByteArrayAsync("segment00000.ts" + query + "&width=16&bitrate=100000"));
        var vtt = await client.GetStringAsync("subtitle00001.vtt" + query + "&format=CEA608&channel=1");

        Assert.Contains("#EXT-X-MEDIA:TYPE=SUBTITLES", master);
        Assert.Contains("RESOLUTION=16x16", master);
        // a PES of each 16x16 4:2:0 frame, every byte of frame n being 7n
        var frames = segment.Units.Values.Single(u => u[0].Length == 9 + u[0][8] + 16 * 16 * 3 / 2);
        Assert.Equal(Enumerable.Range(0, 25).Select(i => (byte)(i * 7)), frames.Select(f => f[^1]));
        Assert.Equal("WEBVTT\nX-TIMESTAMP-MAP=MPEGTS:0,LOCAL:00:00:00.000\r\n\r\n00:00:01.501 --> 00:00:02.000\nDEMO Hello there\nsecond line\n\n", vtt);
    }

    /// <summary>The payloads (PES packets, or sections after their pointer field) of a transport stream by PID, and
    /// the streams of its PMT: PID, stream type and descriptors.</summary>
    private static (Dictionary<int, List<byte[]>> Units, List<(int Pid, int Type, byte[] Descriptors)> Streams) ReadTs(byte[] ts)
    {
        var units = new Dictionary<int, List<List<byte>>>();
        for (int at = 0; at + 188 <= ts.Length; at += 188)
        {
            Assert.Equal(0x47, ts[at]);
            int pid = (ts[at + 1] & 0x1F) << 8 | ts[at + 2], start = at + 4 + ((ts[at + 3] & 0x20) != 0 ? 1 + ts[at + 4] : 0);
            var list = units.TryGetValue(pid, out var l) ? l : units[pid] = new();
            if ((ts[at + 1] & 0x40) != 0) list.Add(new());
            list[^1].AddRange(ts.AsSpan(start, at + 188 - start).ToArray());
        }
        var result = units.ToDictionary(u => u.Key, u => u.Value.Select(b => b.ToArray()).ToList());
        byte[] Section(int pid) => result[pid][0][(1 + result[pid][0][0])..];
        var pat = Section(0);
        var pmt = Section((pat[10] & 0x1F) << 8 | pat[11]);
        var streams = new List<(int, int, byte[])>();
        for (int i = 12 + ((pmt[10] & 0x0F) << 8 | pmt[11]), end = 3 + ((pmt[1] & 0x0F) << 8 | pmt[2]) - 4; i < end;)
        {
            int length = (pmt[i + 3] & 0x0F) << 8 | pmt[i + 4];
            streams.Add((((pmt[i + 1] & 0x1F) << 8) | pmt[i + 2], pmt[i], pmt[(i + 5)..(i + 5 + length)]));
            i += 5 + length;
        }
        return (result, streams);
    }

    private static byte Reverse(byte b) => (byte)Enumerable.Range(0, 8).Sum(i => ((b >> i) & 1) << (7 - i));

    // T14 embed CC: the captions go into a transport stream beside the video, as CEA-608 cc_data in their own stream.
    [Fact]
    public async Task EmbedsCaptionsInATransportStream()
    {
        using var host = await StanzaHost.StartSignedInAsync();
        var video = WriteY4m(Path.Combine(host.DataPath, "clip.y4m"), 200);
        var project = await AddProjectAsync(host, video);

        var id = (await StartAsync(host, $"/api/projects/{project.Id}/export-embed-cc?programIds={project.ProgramId}&video={Uri.EscapeDataString(video)}&format=m2ts&type=c608")).Single();

        var operation = await WaitAsync(host, project.Id, id);
        Assert.Equal("Finished", operation.GetProperty("status").GetString());
        var (units, streams) = ReadTs(await host.Client.GetByteArrayAsync($"/api/projects/{id}/result"));
        Assert.Equal(2, streams.Count);
        Assert.Equal(16 * 16 * 3 / 2 + 14, units[streams[0].Pid][0].Length);   // a raw frame after its PES header
        var captions = streams.Single(s => s.Descriptors.Take(6).SequenceEqual(new byte[] { 0x05, 4, (byte)'G', (byte)'A', (byte)'9', (byte)'4' }));
        var text = new System.Text.StringBuilder();
        foreach (var pes in units[captions.Pid])
        {
            var data = pes[(9 + pes[8])..];
            Assert.Equal("GA94", System.Text.Encoding.ASCII.GetString(data, 0, 4));
            if ((data[8] & 0x7F) >= 0x20)   // characters, not a control code
                text.Append((char)(data[8] & 0x7F)).Append((char)(data[9] & 0x7F));
        }
        Assert.Contains("DEMO Hello there", text.ToString());
    }

    // T14 DVB: each program becomes an STL file and then teletext pages 801 on in a transport stream with the video.
    [Fact]
    public async Task ExportsDvbTeletext()
    {
        using var host = await StanzaHost.StartSignedInAsync();
        var video = WriteY4m(Path.Combine(host.DataPath, "clip.y4m"), 200);
        var project = await AddProjectAsync(host, video);

        var id = (await StartAsync(host, $"/api/projects/{project.Id}/export-dvb-teletext?programIds={project.ProgramId}&video={Uri.EscapeDataString(video)}&offset=0.5")).Single();

        var operation = await WaitAsync(host, project.Id, id);
        Assert.Equal("Finished", operation.GetProperty("status").GetString());
        var (units, streams) = ReadTs(await host.Client.GetByteArrayAsync($"/api/projects/{id}/result"));
        var teletext = streams.Single(s => s.Descriptors.Length > 0 && s.Descriptors[0] == 0x56);
        Assert.Equal(new byte[] { 0x10, 0x01 }, teletext.Descriptors[5..7]);   // subtitle page, magazine 8, page 01
        int Unham(byte b) => (Reverse(b) >> 1 & 1) | (Reverse(b) >> 3 & 1) << 1 | (Reverse(b) >> 5 & 1) << 2 | (Reverse(b) >> 7 & 1) << 3;
        var rows = new List<(long Pts, int Row, string Text)>();
        foreach (var pes in units[teletext.Pid])
        {
            Assert.Equal(0, pes.Length % 184);   // whole transport packets
            long pts = (long)(pes[9] & 0x0E) << 29 | (long)pes[10] << 22 | (long)(pes[11] & 0xFE) << 14 | (long)pes[12] << 7 | (long)pes[13] >> 1;
            for (int at = 9 + pes[8] + 1; at + 46 <= pes.Length; at += 46)
            {
                if (pes[at] != 0x03) continue;
                int row = Unham(pes[at + 4]) >> 3 | Unham(pes[at + 5]) << 1;
                if (row > 0)
                    rows.Add((pts, row, new string(pes[(at + 6)..(at + 46)].Select(b => (char)(Reverse(b) & 0x7F)).Where(c => c >= ' ').ToArray()).Trim()));
            }
        }
        // moved half a second earlier by the offset, in double height on rows 20 and 22
        Assert.Contains((90000L, 20, "DEMO Hello there"), rows);
        Assert.Contains((90000L, 22, "second line"), rows);
        Assert.Contains(rows, r => r.Text == "DEMO General Kenobi" && r.Row == 22);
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

    // T11 (selection): with one caption of two selected, only that one is timed to the audio; the other keeps its times.
    [Fact]
    public async Task TimesOnlyTheSelectedCaption()
    {
        _ = RunnerTests.Models.Value;
        using var host = await StanzaHost.StartSignedInAsync();
        var wav = AIRenderTests.WriteWav(Path.Combine(host.DataPath, "clip.wav"), 6, (1.0, 4.0, 220));
        var project = await AddProjectAsync(host, wav, Ttml.Replace("begin=\"4s\" end=\"6.25s\">General Kenobi", "begin=\"0.1s\" end=\"0.5s\">hello there all"));
        var selected = System.Xml.Linq.XDocument.Parse(await ProgramTtmlAsync(host, project)).Descendants().Single(e => e.Name.LocalName == "p" && e.Value == "hello there all");

        var response = await host.Client.PostAsJsonAsync($"/api/LongRunningOperations/auto-time-stamp/{project.ProgramId}/{project.Id}", new
        {
            channels = Array.Empty<int>(), trackNumber = -1, captionIds = new[] { (string)selected.Attribute("id")! }, language = "en", isOffsetted = false, callerId = "",
        });
        var id = (await StanzaHost.ReadJsonAsync(response)).GetProperty("entity").GetProperty("id").GetGuid();

        var operation = await WaitAsync(host, project.Id, id, 300);
        Assert.True(operation.GetProperty("status").GetString() == "Finished", operation.ToString());
        var captions = Paragraphs(await ProgramTtmlAsync(host, project));
        Assert.Contains("1.5s-3s:Hello there", captions);
        Assert.DoesNotContain("0.1s-0.5s:", captions);
    }

    // T12: the translation runner fills the target program with the source program's captions, translated, at their
    // times, reporting its progress to the end.
    [Fact]
    public async Task TranslatesAProgram()
    {
        _ = RunnerTests.Models.Value;
        using var host = await StanzaHost.StartSignedInAsync();
        var project = await AddProjectAsync(host, ttml: Ttml.Replace("Hello there<br/>second line", "Hello there.").Replace("General Kenobi", "How are you?"));
        var target = (await host.PostJsonAsync($"/api/projects/{project.Id}/add-program", new { Name = "french", Language = "fr" }))
            .GetProperty("entity").GetProperty("id").GetGuid();

        // a body without its model is refused
        var noModel = await host.Client.PostAsJsonAsync($"/api/LongRunningOperations/local-translator/{target}/{project.Id}", new
        {
            captionIds = Array.Empty<string>(), sourceProgram = project.ProgramId, srcLanguage = "en", trgLanguage = "fr",
            validate = false, think = false, prompt = "", callerId = "", profanityWordList = new { name = "none" },
        });
        Assert.Equal(HttpStatusCode.BadRequest, noModel.StatusCode);

        var response = await host.Client.PostAsJsonAsync($"/api/LongRunningOperations/local-translator/{target}/{project.Id}", new
        {
            captionIds = Array.Empty<string>(), sourceProgram = project.ProgramId, srcLanguage = "en", trgLanguage = "fr",
            model = "trg3_fast", validate = false, think = false, prompt = "", callerId = "", profanityWordList = new { name = "none" },
        });
        var id = (await StanzaHost.ReadJsonAsync(response)).GetProperty("entity").GetProperty("id").GetGuid();

        var operation = await WaitAsync(host, project.Id, id, 300);
        Assert.True(operation.GetProperty("status").GetString() == "Finished", operation.ToString());
        Assert.Equal(100, operation.GetProperty("progress").GetInt32());
        var captions = Paragraphs(await host.Client.GetStringAsync($"/api/projects/{project.Id}/{target}/ttml"));
        Assert.Contains("1.5s-3s:", captions);
        Assert.Contains("4s-6.25s:", captions);
        // Translated: the source text is gone (the stand-in LLM spells each word backwards).
        Assert.DoesNotContain("Hello", captions);
        Assert.DoesNotContain("are you", captions);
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

        // cancelled once the runner is transcribing
        while ((await OperationAsync(host, stt)).GetProperty("progress").GetInt32() == 0)
            await Task.Delay(100);
        Assert.Equal(HttpStatusCode.OK, (await host.Client.DeleteAsync($"/api/LongRunningOperations/{stt}")).StatusCode);
        Assert.Equal("Cancelled", (await WaitAsync(host, project.Id, stt)).GetProperty("status").GetString());
        // the runner answered the cancel and was let go, not killed
        Assert.Contains("Stt Runner normal exit", host.Program.Output);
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

    // T16: with the media under a location alias, its properties come from a worker process through the manager
    // hub, and it plays through /play.
    [Fact]
    public async Task ReadsMediaPropertiesAndPlays()
    {
        using var host = await StanzaHost.StartSignedInAsync("--Workers:MinCount", "1");
        var media = Directory.CreateDirectory(Path.Combine(host.DataPath, "media")).FullName;
        var video = WriteY4m(Path.Combine(media, "clip.y4m"), 50);
        // the settings file the server and its worker reload: two aliases, as paths are taken by alias once there are two
        File.WriteAllText(Path.Combine(host.DataPath, "appsettings.locations.json"), JsonSerializer.Serialize(new
        {
            Version = "1.0",
            LocationAliases = new[]
            {
                new { PhysicalAlias = new { Id = Guid.NewGuid(), Name = "media", Path = media } },
                new { PhysicalAlias = new { Id = Guid.NewGuid(), Name = "data", Path = host.DataPath } },
            },
        }));
        var hub = await host.HubAsync("/hubs/manager");

        var properties = await hub.InvokeAsync<JsonElement>("GetMediaProperties", video, null, false);
        HttpResponseMessage playlist;
        var until = DateTime.UtcNow.AddSeconds(30);
        while ((playlist = await host.Client.GetAsync("/play/master.m3u8?path=::media/clip.y4m&startFrame=0&frameCount=0")).StatusCode != HttpStatusCode.OK && DateTime.UtcNow < until)
            await Task.Delay(250);

        Assert.True(properties.GetProperty("videoProperties").GetArrayLength() == 1, properties.ToString());
        Assert.Equal(HttpStatusCode.OK, playlist.StatusCode);
        Assert.StartsWith("#EXTM3U", await playlist.Content.ReadAsStringAsync());
        // the engine logs that it cannot open a missing file: the worker refuses it and lives on
        Assert.Equal(HttpStatusCode.Forbidden, (await host.Client.GetAsync("/play/segment00000.ts?path=::media/missing.y4m&width=64&bitrate=100000")).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await host.Client.GetAsync("/play/master.m3u8?path=::media/clip.y4m&startFrame=0&frameCount=0")).StatusCode);
        await hub.DisposeAsync();
    }

    // T16: a file the main node unloads on its worker (/play/unload) plays again: the worker's removal of the file
    // drops the main node's cached key of it, so the next request asks the worker for a new one.
    [Fact]
    public async Task PlaysAFileAgainAfterUnloadingIt()
    {
        using var host = await StanzaHost.StartSignedInAsync("--Workers:MinCount", "1");
        // the settings file the server and its worker reload
        File.WriteAllText(Path.Combine(host.DataPath, "appsettings.locations.json"), Newtonsoft.Json.JsonConvert.SerializeObject(
            new { Version = "1.0", LocationAliases = new[] { Glimpse.Locations.Aliases.Alias.Wrap(storage.Aliases["gcs"]) } }));
        const string path = "?path=::gcs/clips/clip.y4m&open=false&startFrame=0&frameCount=0";
        async Task<HttpStatusCode> PlayAsync(string route, int seconds)
        {
            var until = DateTime.UtcNow.AddSeconds(seconds);
            HttpStatusCode status;
            while ((status = (await host.Client.GetAsync("/play/" + route + path)).StatusCode) != HttpStatusCode.OK && DateTime.UtcNow < until)
                await Task.Delay(250);
            return status;
        }

        Assert.Equal(HttpStatusCode.OK, await PlayAsync("master.m3u8", 60));
        Assert.Equal(HttpStatusCode.OK, await PlayAsync("unload", 0));
        Assert.Equal(HttpStatusCode.OK, await PlayAsync("master.m3u8", 20));
    }

    // T14 to a remote location: the export is handed to the Vantage workflow of its export location (the stand-in
    // delivers the file it was given).
    [Fact]
    public async Task ExportsToAVantageWorkflow()
    {
        var workflow = Guid.NewGuid();
        var location = Guid.NewGuid();
        var delivered = ProgramHost.ScratchDir();
        var port = ProgramHost.FreePort();
        using var vantage = ProgramHost.Start("vantage-stub", "--urls", $"http://127.0.0.1:{port}", "--workflow", workflow.ToString(), "--output", delivered);
        await vantage.WaitHealthyAsync($"http://127.0.0.1:{port}/Rest/Workflows/{workflow}/Jobs");
        using var host = await StanzaHost.StartSignedInAsync("--Export:1:Id", location.ToString(), "--Export:1:Name", "Vantage",
            "--Export:1:Path", ProgramHost.ScratchDir(), "--Export:1:IsVantageWorkflow", "true",
            "--Export:1:Host", $"http://127.0.0.1:{port}", "--Export:1:WorkflowId", workflow.ToString());
        var project = await AddProjectAsync(host);

        var id = (await StartAsync(host, $"/api/projects/{project.Id}/export-subtitle-file?programIds={project.ProgramId}&format=vtt&fileName=handover&exportLocationId={location}")).Single();

        var operation = await WaitAsync(host, project.Id, id);
        Assert.True(operation.GetProperty("status").GetString() == "Finished", operation.ToString());
        Assert.Contains("DEMO General Kenobi", File.ReadAllText(Path.Combine(delivered, "handover.vtt")));
    }

    private static async Task<(ProgramHost Stub, string Url)> SpeechCloudAsync(params string[] args)
    {
        _ = RunnerTests.Models.Value;
        var url = $"http://127.0.0.1:{ProgramHost.FreePort()}";
        var stub = ProgramHost.Start("speech-cloud-stub", new[] { "--urls", url, "--model", ProgramHost.OutPath(Path.Combine("models", "ggml-tiny.bin")) }.Concat(args).ToArray());
        await stub.WaitHealthyAsync(url + "/health");
        return (stub, url);
    }

    // T10 (cloud): signed in to the cloud speech service through the project hub, the program is transcribed by it.
    [Fact]
    public async Task TranscribesWithTheCloudService()
    {
        var (stub, url) = await SpeechCloudAsync("--user", "alice=secret", "--project", "p1=News");
        using var _ = stub;
        using var host = await StanzaHost.StartSignedInAsync("--TtsCredentials:HostName", url);
        var wav = AIRenderTests.WriteWav(Path.Combine(host.DataPath, "clip.wav"), 6, (1.0, 4.0, 220));
        var project = await AddProjectAsync(host, wav);
        var hub = await host.HubAsync("/hubs/projects");

        Assert.False(await hub.InvokeAsync<bool>("TtsLogin", "alice", "wrong"));
        Assert.True(await hub.InvokeAsync<bool>("TtsLogin", "alice", "secret"));
        while (!await hub.InvokeAsync<bool>("IsUserLogged"))
            await Task.Delay(100);
        var projects = await hub.InvokeAsync<JsonElement>("GetTtsProjects");
        Assert.Equal("News", projects[0].GetProperty("name").GetString());

        var id = (await StartAsync(host, $"/api/projects/{project.Id}/{project.ProgramId}/speech-to-text?trackNumber=0&selectedSttProjectId=p1")).Single();

        var operation = await WaitAsync(host, project.Id, id, 300);
        Assert.True(operation.GetProperty("status").GetString() == "Finished", operation.ToString());
        var captions = Paragraphs(await ProgramTtmlAsync(host, project));
        Assert.DoesNotContain("Kenobi", captions);
        Assert.NotEmpty(captions);
        await hub.DisposeAsync();
    }

    // T10 (Speechmatics): with Speechmatics set up, the program is transcribed by its batch API instead.
    [Fact]
    public async Task TranscribesWithSpeechmatics()
    {
        var (stub, url) = await SpeechCloudAsync("--token", "sm-token");
        using var _ = stub;
        using var host = await StanzaHost.StartSignedInAsync("--Speechmatics:Url", url, "--Speechmatics:Token", "sm-token");
        var wav = AIRenderTests.WriteWav(Path.Combine(host.DataPath, "clip.wav"), 6, (1.0, 4.0, 220));
        var project = await AddProjectAsync(host, wav);

        var id = (await StartAsync(host, $"/api/projects/{project.Id}/{project.ProgramId}/speech-to-text?trackNumber=0")).Single();

        var operation = await WaitAsync(host, project.Id, id, 300);
        Assert.True(operation.GetProperty("status").GetString() == "Finished", operation.ToString());
        var captions = Paragraphs(await ProgramTtmlAsync(host, project));
        Assert.DoesNotContain("Kenobi", captions);
        Assert.NotEmpty(captions);
    }

    // T14 to a network share: a UNC location signs in with its stored (encrypted) credentials before the export is
    // written there; one that names no username fails with its error.
    [Fact]
    public async Task ExportsToANetworkShare()
    {
        var share = ProgramHost.ScratchDir();
        Guid signed = Guid.NewGuid(), anonymous = Guid.NewGuid();
        using var host = await StanzaHost.StartSignedInAsync(
            "--Export:1:Id", signed.ToString(), "--Export:1:Name", "Share", "--Export:1:Path", share, "--Export:1:IsUncPath", "true",
            "--Export:1:Username", "editor".Encrypt(), "--Export:1:Password", "secret".Encrypt(),
            "--Export:2:Id", anonymous.ToString(), "--Export:2:Name", "Open", "--Export:2:Path", share, "--Export:2:IsUncPath", "true");
        var project = await AddProjectAsync(host);
        var p = $"/api/projects/{project.Id}/export-subtitle-file?programIds={project.ProgramId}&format=srt&fileName=shared";

        var exported = await WaitAsync(host, project.Id, (await StartAsync(host, $"{p}&exportLocationId={signed}")).Single());
        var refused = await WaitAsync(host, project.Id, (await StartAsync(host, $"{p}&exportLocationId={anonymous}")).Single());

        Assert.True(exported.GetProperty("status").GetString() == "Finished", exported.ToString());
        Assert.Contains("DEMO General Kenobi", File.ReadAllText(Path.Combine(share, "shared.srt")));
        Assert.Equal("Failed", refused.GetProperty("status").GetString());
        Assert.Contains("Open is a UNC path, but the username property is empty.", refused.GetProperty("error").GetString());
    }

    // T14 with the media in remote storage: an export reads its video through the remote alias kinds from the storage
    // servers (stubs/storage): generic S3 through a signed URL, WebDAV by its URL, Azure and Google Cloud as a
    // temporary copy. (AWS S3 signs https URLs, which the plain-http S3 server does not serve.)
    [Fact]
    public async Task ExportsMediaFromRemoteStorage()
    {
        string[] kinds = ["generics3", "dav", "azure", "gcs"];
        var aliases = kinds.SelectMany((kind, i) => GlimpseFixture.AliasSettings(Glimpse.Locations.Aliases.Alias.Wrap(storage.Aliases[kind]))
            .SelectMany(setting => new[] { $"--LocationAliases:{i}:{setting.Item1}", setting.Item2! }));
        using var host = await StanzaHost.StartSignedInAsync(aliases.ToArray());
        var project = await AddProjectAsync(host);

        foreach (var kind in kinds)
        {
            var id = (await StartAsync(host, $"/api/projects/{project.Id}/export-embed-cc?programIds={project.ProgramId}&video={Uri.EscapeDataString($"::{kind}/clips/clip.y4m")}&format=m2ts&type=c608")).Single();
            var operation = await WaitAsync(host, project.Id, id);
            Assert.True(operation.GetProperty("status").GetString() == "Finished", kind + ": " + operation);
            var (units, streams) = ReadTs(await host.Client.GetByteArrayAsync($"/api/projects/{id}/result"));
            Assert.Equal(GlimpseFixture.Frames, units[streams[0].Pid].Count);
            Assert.Equal((byte)1, units[streams[0].Pid][1][^1]);   // the second frame of the stored video
        }
    }

    // Load balancing: with a worker node started by the main node, an export queued on the main node runs on the
    // worker, which reports it back; its result downloads through the main node. Of two exports of one request under
    // one file name, one runs on the worker and one on the main node, and each keeps its own file.
    [Fact]
    public async Task RunsAnExportOnAWorkerNode()
    {
        using var host = await StanzaHost.StartSignedInAsync("--LoadBalance:Enabled", "true", "--Workers:MinCount", "1");
        var project = await AddProjectAsync(host);
        var second = (await host.PostJsonAsync($"/api/projects/{project.Id}/add-program", new { Name = "second", Ttml = Ttml.Replace("General Kenobi", "Second program") }))
            .GetProperty("entity").GetProperty("id").GetGuid();
        string? worker = null;
        for (var i = 0; i < 240 && worker == null; i++, await Task.Delay(500))
            worker = (await host.GetJsonAsync("/worker/stats")).GetProperty("workers").EnumerateArray()
                .Where(w => w.GetProperty("state").GetString() == "Active").Select(w => w.GetProperty("uri").GetString()).FirstOrDefault();
        Assert.True(worker != null, host.Program.Output);

        var ids = await StartAsync(host, $"/api/projects/{project.Id}/export-ttml?programIds={project.ProgramId}&programIds={second}&profile=1&extension=ttml&fileName=pair");

        var hosts = new List<string?>();
        foreach (var id in ids)
        {
            var operation = await WaitAsync(host, project.Id, id, 180);
            Assert.True(operation.GetProperty("status").GetString() == "Finished", operation.ToString());
            var text = operation.GetProperty("programs")[0].GetString() == "second" ? "Second program</p>" : "General Kenobi</p>";
            Assert.Contains(text, await DownloadAsync(host, id));
            hosts.Add(operation.GetProperty("processingHost").GetString());
            if (hosts[^1] != worker)
                continue;
            // the worker serves it where the main node fetches the result of a worker on another machine
            using var client = new HttpClient();
            Assert.Contains(text, await client.GetStringAsync($"{worker}/api/LongRunningOperations/result/{id}"));
        }

        Assert.Contains(worker, hosts);
    }

    /// <summary>The sample description format and the sample count of the first track of a QuickTime/MP4 file.</summary>
    private static (string Format, int Samples) MovieTrack(byte[] movie)
    {
        var text = System.Text.Encoding.Latin1.GetString(movie);
        int stsd = text.LastIndexOf("stsd", StringComparison.Ordinal), stsz = text.LastIndexOf("stsz", StringComparison.Ordinal);
        return (text.Substring(stsd + 16, 4), System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(movie.AsSpan(stsz + 12)));
    }

    // T14 overlay: the captions as a transparent QuickTime video in ProRes 4444, a frame at 25 a second up to the last caption's end.
    [Fact]
    public async Task ExportsASubtitleOverlay()
    {
        using var host = await StanzaHost.StartSignedInAsync();
        var project = await AddProjectAsync(host);

        var id = (await StartAsync(host, $"/api/projects/{project.Id}/export-subtitle-overlay?programIds={project.ProgramId}&framerate=25&width=320&height=180")).Single();

        var operation = await WaitAsync(host, project.Id, id);
        Assert.True(operation.GetProperty("status").GetString() == "Finished", operation.ToString());
        var movie = await host.Client.GetByteArrayAsync($"/api/projects/{id}/result");
        Assert.Equal("ftypqt  ", System.Text.Encoding.ASCII.GetString(movie, 4, 8));
        Assert.Equal(("ap4h", 157), MovieTrack(movie));
    }

    // T14 burn-in: the video, resized, with its captions drawn in, as H.264 in an MP4 file, frame for frame.
    [Fact]
    public async Task BurnsSubtitlesIntoTheVideo()
    {
        using var host = await StanzaHost.StartSignedInAsync();
        var video = WriteY4m(Path.Combine(host.DataPath, "clip.y4m"), 50);
        var project = await AddProjectAsync(host, video);

        var id = (await StartAsync(host, $"/api/projects/{project.Id}/export-subtitle-burn-in?programIds={project.ProgramId}&video={Uri.EscapeDataString(video)}&width=160&height=90&format=mp4&bitrate=200000")).Single();

        var operation = await WaitAsync(host, project.Id, id);
        Assert.True(operation.GetProperty("status").GetString() == "Finished", operation.ToString());
        var movie = await host.Client.GetByteArrayAsync($"/api/projects/{id}/result");
        Assert.Equal("ftyp", System.Text.Encoding.ASCII.GetString(movie, 4, 4));
        Assert.Equal(("avc1", 50), MovieTrack(movie));
    }

    /// <summary>The field-1 CEA-608 characters of the CEA-708 caption packets an MXF file carries as SMPTE 436 ANC data,
    /// and the number of ANC elements (one an edit unit).</summary>
    private static (string Text, int Frames) AncCaptions(byte[] mxf)
    {
        var text = new System.Text.StringBuilder();
        int frames = 0;
        byte[] element = { 0x06, 0x0E, 0x2B, 0x34, 0x01, 0x02, 0x01, 0x01, 0x0D, 0x01, 0x03, 0x01, 0x17 };
        for (int at = 0; at + 17 <= mxf.Length;)
        {
            int ber = mxf[at + 16], lengthBytes = ber >= 0x80 ? ber & 0x7F : 0;
            long length = ber >= 0x80 ? 0 : ber;
            for (int i = 0; i < lengthBytes; i++) length = length << 8 | mxf[at + 17 + i];
            int value = at + 17 + lengthBytes;
            if (mxf.AsSpan(at, 13).SequenceEqual(element) && mxf[at + 14] == 0x02)
            {
                frames++;
                if ((mxf[value] << 8 | mxf[value + 1]) > 0)   // a packet: line, wrapping, coding, count, array header, then DID SDID DC CDP
                {
                    var packet = mxf.AsSpan(value + 16);
                    Assert.Equal(new byte[] { 0x61, 0x01 }, packet[..2].ToArray());
                    var cdp = packet[3..];
                    for (int i = 0; i < (cdp[8] & 0x1F); i++)
                        if (cdp[9 + 3 * i] == 0xFC && (cdp[10 + 3 * i] & 0x7F) >= 0x20)
                            text.Append((char)(cdp[10 + 3 * i] & 0x7F)).Append((char)(cdp[11 + 3 * i] & 0x7F));
                }
            }
            at = value + (int)length;
        }
        return (text.ToString(), frames);
    }

    private static readonly byte[] HeaderPartitionKey = { 0x06, 0x0E, 0x2B, 0x34, 0x02, 0x05, 0x01, 0x01, 0x0D, 0x01, 0x02, 0x01, 0x01, 0x02 };

    // T14 Avid: the program becomes an MCC file and then an Avid folder, zipped, with an MXF file of the captions as ANC data.
    [Fact]
    public async Task ExportsAnAvidFolder()
    {
        using var host = await StanzaHost.StartSignedInAsync();
        var project = await AddProjectAsync(host);

        var id = (await StartAsync(host, $"/api/projects/{project.Id}/export-avid?programIds={project.ProgramId}&framerate=29.97&dropFrame=true")).Single();

        var operation = await WaitAsync(host, project.Id, id);
        Assert.True(operation.GetProperty("status").GetString() == "Finished", operation.ToString());
        using var zip = new System.IO.Compression.ZipArchive(new MemoryStream(await host.Client.GetByteArrayAsync($"/api/projects/{id}/result")));
        using var mxf = new MemoryStream();
        using (var entry = zip.Entries.Single(e => e.FullName.EndsWith(".mxf")).Open())
            entry.CopyTo(mxf);
        Assert.Equal(HeaderPartitionKey, mxf.ToArray()[..14]);
        Assert.Contains("DEMO Hello there", AncCaptions(mxf.ToArray()).Text);
    }

    // T14 teletext: the program's pages go with the video into an MXF OP1a file, the captions as ANC data of each frame.
    [Fact]
    public async Task ExportsTeletextInAnMxfFile()
    {
        using var host = await StanzaHost.StartSignedInAsync();
        var video = WriteY4m(Path.Combine(host.DataPath, "clip.y4m"), 200);
        var project = await AddProjectAsync(host, video);
        var settings = Uri.EscapeDataString("""[{ "Page": 801, "CharacterSet": "Latin", "NationalOption": 0 }]""");

        var id = (await StartAsync(host, $"/api/projects/{project.Id}/export-teletext?programIds={project.ProgramId}&video={Uri.EscapeDataString(video)}&settings={settings}")).Single();

        var operation = await WaitAsync(host, project.Id, id);
        Assert.True(operation.GetProperty("status").GetString() == "Finished", operation.ToString());
        var mxf = await host.Client.GetByteArrayAsync($"/api/projects/{id}/result");
        Assert.Equal(HeaderPartitionKey, mxf[..14]);
        var (text, frames) = AncCaptions(mxf);
        Assert.Equal(200, frames);
        Assert.Contains("DEMO Hello there", text);
    }
}
