/*
 * Drives a running caption-editing server end to end from xUnit, with one signed-in host, started
 * by the nested fixture, shared by every test in the class. Each test makes its own project
 * through the REST add-project call. It then changes the project through REST endpoints, multipart
 * imports or calls on the /hubs/projects SignalR hub, reads the program's TTML back and checks it.
 * ParagraphsAsync turns that TTML into Caption records, so most assertions compare text and begin,
 * end, region and alignment strings. Ok unwraps hub answers and fails unless resultType is
 * Success, and StatusId reads status ids straight from the server's SQLite database file.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Data.Sqlite;
using Xunit;

namespace Obratia.Tests;

/// <summary>
/// Stanza's projects, caption import and caption editing (jobs T7, T8, T9) against the started server:
/// REST calls to api/projects and SignalR calls to /hubs/projects on captions each test makes.
/// </summary>
public class StanzaEditingTests : IClassFixture<StanzaEditingTests.Server>
{
    /// <summary>
    /// Starts one signed-in host before the first test of the class and disposes it after the last,
    /// so all tests here share one server and its data; each test keeps to its own data by making a
    /// fresh project.
    /// </summary>
    public sealed class Server : IAsyncLifetime
    {
        public StanzaHost Host { get; private set; } = null!;
        public async Task InitializeAsync() => Host = await StanzaHost.StartSignedInAsync();
        public Task DisposeAsync()
        {
            // Host is still null when start-up threw before the assignment, hence the null check
            // before disposing.
            Host?.Dispose();
            return Task.CompletedTask;
        }
    }

    private readonly StanzaHost _host;

    public StanzaEditingTests(Server server) => _host = server.Host;

    /// <summary>A project made through api/projects/add-project: its id and its program's id.</summary>
    private async Task<(Guid Project, Guid Program)> NewProjectAsync(string name, int maxLineLength = 32, string mode = "Subtitle")
    {
        // The configuration asks for at most two lines of maxLineLength characters, minDuration 1
        // and maxCPS 15; the validation test reads these values back from the project.
        var project = await _host.PostJsonAsync("/api/projects/add-project", new
        {
            projectName = name,
            language = "en",
            configuration = new { mode, maxLineCount = 2, maxLineLength, minDuration = 1, maxCPS = 15 }
        });
        // A new project comes with one program, named Program A as the listing test shows, so
        // programs[0] is that program.
        return (project.GetProperty("id").GetGuid(), project.GetProperty("programs")[0].GetProperty("id").GetGuid());
    }

    private async Task<string> TtmlAsync(Guid project, Guid program)
    {
        // Reads the program's captions as the server's TTML export; a non-200 answer fails the
        // test here, before any XML parsing.
        var response = await _host.Client.GetAsync($"/api/projects/{project}/{program}/ttml");
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        return await response.Content.ReadAsStringAsync();
    }

    [Fact]
    public async Task ProjectsAndPrograms_AreAddedListedAssignedAndRemoved()
    {
        // An eight-character Guid suffix makes the name unique on the shared server, so filtering
        // by it returns this project alone, and the emptiness check after deletion sees no other
        // test's projects.
        var name = "T7 " + Guid.NewGuid().ToString("N")[..8];
        var (projectId, _) = await NewProjectAsync(name);

        // add-program answers with the new program under entity.
        var added = await _host.PostJsonAsync($"/api/projects/{projectId}/add-program", new { name = "Program B", language = "fr" });
        Assert.Equal("Program B", added.GetProperty("entity").GetProperty("name").GetString());
        var programBPath = $"/api/projects/{projectId}/{added.GetProperty("entity").GetProperty("id").GetGuid()}";
        // Only the language changes; program B's TTML must then carry de as xml:lang on its root.
        await _host.PostJsonAsync(programBPath + "/update-program", new { language = "de" });
        Assert.Equal("de", (string?)System.Xml.Linq.XDocument.Parse(await _host.Client.GetStringAsync(programBPath + "/ttml")).Root!.Attribute(System.Xml.Linq.XNamespace.Xml + "lang"));

        // The name is escaped because it contains a space.
        var listed = await _host.GetJsonAsync($"/api/projects/projects-filtered?name={Uri.EscapeDataString(name)}");
        var project = Assert.Single(listed.EnumerateArray());
        // The program created with the project, plus program B.
        Assert.Equal(2, project.GetProperty("programs").GetArrayLength());

        // The configuration sent holds only maxLineLength; the answer shows 40, and name is
        // updated so that later filters find the renamed project.
        var updated = await _host.PostJsonAsync($"/api/projects/{projectId}/update-project", new { name = name + " renamed", configuration = new { maxLineLength = 40 } });
        Assert.Equal(40, updated.GetProperty("entity").GetProperty("configuration").GetProperty("maxLineLength").GetInt32());
        name += " renamed";

        await using var hub = await _host.HubAsync("/hubs/projects");
        var programB = added.GetProperty("entity");
        // Program B's own TTML is sent back with the new name, so the hub gets its captions along
        // with the rename; the listing below then shows Program C beside Program A.
        await Ok(hub.InvokeAsync<JsonElement>("UpdateProgram", new { id = programB.GetProperty("id").GetGuid(), projectId, name = "Program C", ttml = programB.GetProperty("ttml").GetString() }));
        Assert.Equal(1, await hub.InvokeAsync<int>("GetProjectsCount", new { name }));
        // The filter object narrows the page to the renamed project, so its first row must be this
        // project.
        var page = await hub.InvokeAsync<JsonElement>("GetProjectsPaginated", "name", false, 0, "20", new { name });
        Assert.Equal(projectId, page[0].GetProperty("id").GetGuid());
        // Order sorts the names, so the check doesn't depend on the order in which the server
        // lists programs.
        Assert.Equal(new[] { "Program A", "Program C" }, page[0].GetProperty("programs").EnumerateArray().Select(p => p.GetProperty("name").GetString()).Order());

        // The admin user's id is looked up by name in the user list.
        var admin = (await _host.GetJsonAsync("/api/users")).EnumerateArray().First(u => u.GetProperty("name").GetString() == StanzaHost.AdminName);
        var assign = await _host.Client.PostAsJsonAsync($"/api/projects/{projectId}/set-assignee", new { newAssigneeId = admin.GetProperty("id").GetGuid() });
        Assert.Equal(HttpStatusCode.OK, assign.StatusCode);
        // StatusId(2) reads the id of the status at workflow step 2 from the database, because the
        // REST call takes a status id, not a step number.
        var status = await _host.Client.PostAsJsonAsync($"/api/projects/{projectId}/set-status", new { newStatusId = StatusId(2) });
        Assert.Equal(HttpStatusCode.OK, status.StatusCode);

        var events = await _host.GetJsonAsync($"/api/projects/{projectId}/events");
        // Exactly these two event types are expected, sorted so their order doesn't matter; the
        // renames and program edits above must add no events to this list.
        Assert.Equal(new[] { "ProjectAssigneeChanged", "ProjectStatusChanged" },
            events.EnumerateArray().Select(e => e.GetProperty("type").GetString()).Order().ToArray());
        // The project's statusId must now be the step 2 status set above.
        Assert.Equal(StatusId(2), (await _host.GetJsonAsync($"/api/projects/{projectId}")).GetProperty("statusId").GetGuid());

        // A program's own TTML at 25 frames a second, with no frame rate multiplier, has its frames read at 25.
        var framed = await _host.PostJsonAsync($"/api/projects/{projectId}/add-program", new
        {
            name = "Program D",
            ttml = """<tt xmlns="http://www.w3.org/ns/ttml" xmlns:ttp="http://www.w3.org/ns/ttml#parameter" ttp:frameRate="25"><body><div><p begin="00:00:01:10" end="00:00:02:00">Framed</p></div></body></tt>"""
        });
        // ttp:frameRate 25 turns the frame time code 00:00:01:10 into 1 + 10/25 = 1.4 seconds, and
        // the stored TTML writes its times in seconds.
        var framedP = System.Xml.Linq.XDocument.Parse(framed.GetProperty("entity").GetProperty("ttml").GetString()!).Descendants(Tt + "p").Single();
        Assert.Equal(("1.4s", "2s"), ((string?)framedP.Attribute("begin"), (string?)framedP.Attribute("end")));

        // Deleting the project must also drop it from the filtered list, which is checked under
        // the renamed name.
        var removed = await _host.Client.DeleteAsync($"/api/projects/{projectId}");
        Assert.Equal(HttpStatusCode.OK, removed.StatusCode);
        Assert.Empty((await _host.GetJsonAsync($"/api/projects/projects-filtered?name={Uri.EscapeDataString(name)}")).EnumerateArray());
    }

    [Fact]
    public async Task AddProjectExtractAndExportTtml_AnswersWithTheExportedFile()
    {
        // A 2-second Y4M clip: a video form that carries no embedded captions.
        var video = StanzaOperationsTests.WriteY4m(Path.Combine(_host.DataPath, "clip-" + Guid.NewGuid().ToString("N")[..6] + ".y4m"), 50);

        // Adds a project for the clip and, in the same request, extracts its captions and exports
        // them as TTML; the body of the answer is the exported file itself, not JSON.
        var response = await _host.Client.PostAsJsonAsync("/api/projects/add-project-extract-and-export-ttml", new
        {
            addProject = new { projectName = "T7 extract and export", videoFile = video, language = "en" },
            extractAndExportTtml = new { channel = 0, profile = 0, extension = "ttml" }
        });
        var body = await response.Content.ReadAsStringAsync();
        // The body serves as the failure message, so the text of a server error shows in the test
        // output.
        Assert.True(response.StatusCode == HttpStatusCode.OK, body);
        var exported = System.Xml.Linq.XDocument.Parse(body);
        Assert.Equal(Tt + "tt", exported.Root!.Name);
        // The clip carries no captions, so the exported document has a tt root and no p elements.
        Assert.Empty(exported.Descendants(Tt + "p"));
        var listed = await _host.GetJsonAsync("/api/projects/projects-filtered?name=" + Uri.EscapeDataString("T7 extract and export"));
        // The project is stored with the path of the video it was made from.
        Assert.Equal(video, Assert.Single(listed.EnumerateArray()).GetProperty("videoFile").GetString());
    }

    [Fact]
    public async Task CaptionFileAndPlainText_AreImportedIntoTheProgram()
    {
        var (projectId, programId) = await NewProjectAsync("T8");

        // Two SRT cues: 1.000 to 3.500 seconds, then a two-line caption that must come back with
        // one br between its lines.
        var srt = "1\n00:00:01,000 --> 00:00:03,500\nHello from the file\n\n2\n00:00:04,000 --> 00:00:06,000\nSecond caption\nwith two lines\n";
        var file = await ImportAsync(projectId, programId, "CAPTIONS", "captions.srt", srt, ("options", "{}"), ("language", "en"));
        Assert.Equal(projectId, file.GetProperty("project").GetProperty("id").GetGuid());

        var text = "The first sentence of the plain text is here. A second one follows it.\n";
        // Plain text has no times; the config fields ask for captions of one line of at most 20
        // characters, imported into the same program after the SRT captions.
        await ImportAsync(projectId, programId, "PLAINTEXT", "script.txt", text, ("config.CharactersPerLine", "20"), ("config.LinesPerCaption", "1"));

        // Paragraphs are taken in document order: the two SRT captions first, then those made from
        // the plain text.
        var body = System.Xml.Linq.XDocument.Parse(await TtmlAsync(projectId, programId)).Descendants(Tt + "p").ToList();
        Assert.Equal(("1s", "3.5s"), ((string)body[0].Attribute("begin")!, (string)body[0].Attribute("end")!));
        Assert.Contains("Hello from the file", body[0].Value);
        Assert.Single(body[1].Elements(Tt + "br"));
        var plain = body.Skip(2).Select(p => p.Value).ToList();
        // Joining the plain-text captions with single spaces must give back the trimmed source
        // text, so the split neither loses nor adds words.
        Assert.Equal(text.Trim(), string.Join(" ", plain));
        Assert.All(plain, line => Assert.True(line.Length <= 20, line));

        // SCC with the frame rate options the converter reads, as the hub's import passes them.
        (projectId, programId) = await NewProjectAsync("T8 scc");
        var scc = "Scenarist_SCC V1.0\n\n00:00:01;00\t9420 9420 94ae 94ae 9452 9452 c845 4c4c 4f80 942f 942f\n\n00:00:03;00\t942c 942c\n";
        await ImportAsync(projectId, programId, "SCC", "captions.scc", scc, ("options", """{"framerate":{"framerate":29.97,"dropframe":true}}"""), ("language", "en"));
        Assert.Equal("DEMO HELLO", Assert.Single(await ParagraphsAsync(projectId, programId)).Text);   // no licence: demo mode

        // PAC: a header, then a block for each subtitle (number, time codes in and out as hours * 100 + minutes and
        // seconds * 100 + frames at 25 a second, vertical position, text length, rows begun by 0xFE, 0xE3 an acute accent).
        (projectId, programId) = await NewProjectAsync("T8 pac");
        // Block lays out 16 bytes before the text. The subtitle number sits at byte 1, and the in
        // and out times are little-endian 16-bit values at bytes 6-7 and 10-11, with zeros in the
        // words before them. The vertical position 10 sits at byte 12 and the text length at byte
        // 14, a single byte, so a block's text can't exceed 255 bytes.
        static byte[] Block(int number, int tcIn, int tcOut, byte[] text) =>
            [0, (byte)number, 0, 0, 0, 0, (byte)tcIn, (byte)(tcIn >> 8), 0, 0, (byte)tcOut, (byte)(tcOut >> 8), 10, 0, (byte)text.Length, 0, .. text];
        // The file is byte 1, 23 zero bytes, the two blocks and a closing 0xFF. tcIn 112 reads as
        // 1 second and 12 frames, 1 + 12/25 = 1.48s; in the same way 300 is 3s, 405 is 4.2s and
        // 610 is 6.4s.
        byte[] pac = [1, .. new byte[23], .. Block(0, 112, 300, [0xFE, 2, 3, .. "Harbour lights"u8, 0xFE, 2, 3, .. "at dusk"u8]),
            .. Block(1, 405, 610, [0xFE, 2, 3, .. "Caf"u8, 0xE3, (byte)'e', .. " open"u8]), 0xFF];
        await ImportAsync(projectId, programId, "PAC", "captions.pac", pac, ("options", "{}"), ("language", "en"));
        // The two rows of the first block come back as one caption with a newline between them.
        Assert.Equal(new[] { ("DEMO Harbour lights\nat dusk", "1.48s", "3s"), ("DEMO Café open", "4.2s", "6.4s") },
            (await ParagraphsAsync(projectId, programId)).Select(p => (p.Text, p.Begin, p.End)));
    }

    // A program added with a TTML of its own whose head has no styling or layout (stored as <head /><body>...) takes
    // the captions of an import; the wrapper creates the styling and layout the import adds to.
    [Fact]
    public async Task CaptionFile_IsImportedIntoAProgramWithABodyOnlyTtml()
    {
        var (projectId, _) = await NewProjectAsync("T8 body only");
        // The program's TTML has a body but no head; its caption from 1.5s to 3s must survive the
        // import.
        var programId = (await _host.PostJsonAsync($"/api/projects/{projectId}/add-program", new
        {
            name = "body only",
            ttml = """<tt xmlns="http://www.w3.org/ns/ttml"><body><div><p begin="1.5s" end="3s">Morning tide</p></div></body></tt>"""
        })).GetProperty("entity").GetProperty("id").GetGuid();

        var srt = "1\n00:00:04,000 --> 00:00:06,000\nHarbour lights\n";
        await ImportAsync(projectId, programId, "CAPTIONS", "captions.srt", srt, ("options", "{}"), ("language", "en"));

        var ttml = System.Xml.Linq.XDocument.Parse(await TtmlAsync(projectId, programId));
        // The imported caption follows the existing one in document order.
        Assert.Equal(new[] { ("Morning tide", "1.5s", "3s"), ("DEMO Harbour lights", "4s", "6s") },   // no licence: demo mode
            (await ParagraphsAsync(projectId, programId)).Select(p => (p.Text, p.Begin, p.End)));
        // the styling and layout the import created are stored, in TTML's order
        Assert.Equal(new[] { "styling", "layout" }, ttml.Root!.Element(Tt + "head")!.Elements().Select(e => e.Name.LocalName).Where(n => n != "metadata"));

        // a program added with a TTML that has no body at all takes the import the same way, and before it a caption
        // pasted with a position of its own, which gets a region of that position
        programId = (await _host.PostJsonAsync($"/api/projects/{projectId}/add-program", new { name = "no body", ttml = """<tt xmlns="http://www.w3.org/ns/ttml"/>""" }))
            .GetProperty("entity").GetProperty("id").GetGuid();
        // A source program whose caption has its own tts:origin and tts:extent, to be copied into
        // the program that has no body.
        var placed = (await _host.PostJsonAsync($"/api/projects/{projectId}/add-program", new
        {
            name = "placed",
            ttml = """<tt xmlns="http://www.w3.org/ns/ttml" xmlns:tts="http://www.w3.org/ns/ttml#styling"><body><div><p id="lineFA" begin="1s" end="2s" tts:origin="10% 70%" tts:extent="80% 20%">Placed</p></div></body></tt>"""
        })).GetProperty("entity").GetProperty("id").GetGuid();
        await using var hub = await _host.HubAsync("/hubs/projects");
        // CopyParagraphs returns the clipboard as a string, which PasteParagraphs takes unchanged;
        // the paste comes before the import, so the import must add to a document that the paste
        // has already changed.
        await Ok(hub.InvokeAsync<JsonElement>("PasteParagraphs", projectId, programId, await hub.InvokeAsync<string>("CopyParagraphs", projectId, placed, new[] { "lineFA" })));
        await ImportAsync(projectId, programId, "CAPTIONS", "captions.srt", srt, ("options", "{}"), ("language", "en"));
        // The pasted caption's region name is Bottom followed by its origin and extent, with
        // percent written as p; the imported caption gets plain Bottom.
        Assert.Equal(new[] { ("Placed", "1s", "2s", "Bottom_10p_70p_80p_20p"), ("DEMO Harbour lights", "4s", "6s", "Bottom") },
            (await ParagraphsAsync(projectId, programId)).Select(p => (p.Text, p.Begin, p.End, p.Region)));
    }

    private static readonly System.Xml.Linq.XNamespace Tt = "http://www.w3.org/ns/ttml";

    /// <summary>
    /// The string overload sends the text as UTF-8 bytes through the byte overload.
    /// </summary>
    private Task<JsonElement> ImportAsync(Guid project, Guid program, string type, string fileName, string content, params (string Name, string Value)[] fields) =>
        ImportAsync(project, program, type, fileName, System.Text.Encoding.UTF8.GetBytes(content), fields);

    private async Task<JsonElement> ImportAsync(Guid project, Guid program, string type, string fileName, byte[] content, params (string Name, string Value)[] fields)
    {
        // The form carries the import type in the field type and the content in the field file
        // with its file name; each extra name and value pair becomes one more text field, such as
        // options or config.CharactersPerLine.
        using var form = new MultipartFormDataContent
        {
            { new StringContent(type), "type" },
            { new ByteArrayContent(content), "file", fileName }
        };
        foreach (var (fieldName, value) in fields)
            form.Add(new StringContent(value), fieldName);
        // ReadJsonAsync turns the answer into JSON; only the first SRT import's caller uses it, to
        // check the project id.
        return await StanzaHost.ReadJsonAsync(await _host.Client.PostAsync($"/api/projects/{project}/{program}/import-from-local", form));
    }

    [Fact]
    public async Task TimingAndStructure_AreEditedThroughTheProjectHub()
    {
        var (projectId, programId) = await NewProjectAsync("T9 timing");
        await using var hub = await _host.HubAsync("/hubs/projects");
        // Captions go in as AA, then CA, then BA, out of time order, while the assertions below
        // expect them back in time order.
        await Ok(hub.InvokeAsync<JsonElement>("AddParagraph", projectId, programId, "lineAA", P("lineAA", 1, 2, "First caption")));
        await Ok(hub.InvokeAsync<JsonElement>("InsertParagraph", projectId, programId, "lineCA", P("lineCA", 5, 6, "Third caption"), null));
        await Ok(hub.InvokeAsync<JsonElement>("InsertParagraph", projectId, programId, "lineBA", P("lineBA", 3, 4, "Second caption here"), null));

        // lineAA gets left alignment and the Top region, which are read back as region and
        // tts:textAlign.
        await Ok(hub.InvokeAsync<JsonElement>("Align", projectId, programId, new[] { "lineAA" }, "left", "Top"));
        // Adds 10 seconds to lineAA and lineBA: 1-2 becomes 11-12 and 3-4 becomes 13-14.
        await Ok(hub.InvokeAsync<JsonElement>("AddTime", projectId, programId, new[] { "lineAA", "lineBA" }, 10f));
        // The stretch of lineCA goes unchecked, because ClearTimes below removes its times.
        await Ok(hub.InvokeAsync<JsonElement>("StretchTime", projectId, programId, new[] { "lineCA" }, 0f, 2f));
        // Splitting lineBA at character 7 returns the new paragraph's id, which is checked as the
        // third id below.
        var split = await Ok(hub.InvokeAsync<JsonElement>("SplitParagraph", projectId, programId, "lineBA", 7));
        // Cutting returns the clipboard string, and pasting it back must keep lineAA's id, times,
        // region and alignment.
        var clipboard = await Ok(hub.InvokeAsync<JsonElement>("CutParagraphs", projectId, programId, new[] { "lineAA" }));
        await Ok(hub.InvokeAsync<JsonElement>("PasteParagraphs", projectId, programId, clipboard.GetString()));
        await Ok(hub.InvokeAsync<JsonElement>("ClearTimes", projectId, programId, new[] { "lineCA" }));

        var paragraphs = await ParagraphsAsync(projectId, programId);
        // Sorted by time: the pasted first caption (11-12), the split second (13-13.5, 13.5-14), the
        // untimed third last.
        Assert.Equal(new[] { "First caption", "Second", "caption here", "Third caption" }, paragraphs.Select(p => p.Text));
        Assert.Equal(new[] { "lineAA", "lineBA", split.GetString(), "lineCA" }, paragraphs.Select(p => p.Id));
        Assert.Equal(("11s", "12s", "Top", "left"), (paragraphs[0].Begin, paragraphs[0].End, paragraphs[0].Region, paragraphs[0].Align));
        // 13.368421 is 13 + 7/19: the one-second caption is split in proportion to offset 7 within
        // the 19 characters of Second caption here.
        Assert.Equal(("13s", "13.368421s"), (paragraphs[1].Begin, paragraphs[1].End));
        // ClearTimes leaves lineCA with no begin or end attribute, and it sorts last.
        Assert.Equal((null, null), (paragraphs[3].Begin, paragraphs[3].End));

        // Merging the split part back into lineBA restores the whole text and the full 13-14 span.
        await Ok(hub.InvokeAsync<JsonElement>("MergeParagraph", projectId, programId, "lineBA", new[] { split.GetString() }));
        await Ok(hub.InvokeAsync<JsonElement>("RemoveParagraph", projectId, programId, "lineCA"));
        paragraphs = await ParagraphsAsync(projectId, programId);
        Assert.Equal(new[] { "First caption", "Second caption here" }, paragraphs.Select(p => p.Text));
        Assert.Equal(("13s", "14s"), (paragraphs[1].Begin, paragraphs[1].End));

        // A caption copied from a program with an SMPTE time base at 1000/1001 and a Bottom region of its own is pasted
        // here: it takes a region of its own, and the captions already here keep their region and times.
        var smpte = (await _host.PostJsonAsync($"/api/projects/{projectId}/add-program", new
        {
            name = "smpte",
            ttml = """<tt xmlns="http://www.w3.org/ns/ttml" xmlns:ttp="http://www.w3.org/ns/ttml#parameter" xmlns:tts="http://www.w3.org/ns/ttml#styling" ttp:timeBase="smpte" ttp:frameRate="30" ttp:frameRateMultiplier="1000 1001"><head><layout><region xml:id="Bottom" tts:origin="10% 60%" tts:extent="80% 30%" tts:displayAlign="after"/></layout></head><body><div><p id="lineDA" begin="20s" end="21s" region="Bottom">Copied caption</p></div></body></tt>"""
        })).GetProperty("entity").GetProperty("id").GetGuid();
        // The source's times are clock values, 20s and 21s, so its time base and frame rate must
        // not shift them; its region id Bottom clashes with this program's, hence the expected
        // Bottom_1 for the pasted caption.
        await Ok(hub.InvokeAsync<JsonElement>("PasteParagraphs", projectId, programId, await hub.InvokeAsync<string>("CopyParagraphs", projectId, smpte, new[] { "lineDA" })));
        paragraphs = await ParagraphsAsync(projectId, programId);
        // In time order, index 1 is lineBA at 13s and index 2 the pasted caption at 20s.
        Assert.Equal(("Bottom", "Copied caption", "Bottom_1"), (paragraphs[1].Region, paragraphs[2].Text, paragraphs[2].Region));
        Assert.Equal(("13s", "14s"), (paragraphs[1].Begin, paragraphs[1].End));

        // One copied from a drop-frame SMPTE program at 30 frames a second keeps its times.
        var dropFrame = (await _host.PostJsonAsync($"/api/projects/{projectId}/add-program", new
        {
            name = "drop frame",
            ttml = """<tt xmlns="http://www.w3.org/ns/ttml" xmlns:ttp="http://www.w3.org/ns/ttml#parameter" ttp:timeBase="smpte" ttp:frameRate="30" ttp:frameRateMultiplier="1000 1001" ttp:dropMode="dropNTSC"><body><div><p id="lineEA" begin="30s" end="31s">Drop frame caption</p></div></body></tt>"""
        })).GetProperty("entity").GetProperty("id").GetGuid();
        // The dropNTSC mode must not change clock times either: 30s and 31s must come back as
        // written.
        await Ok(hub.InvokeAsync<JsonElement>("PasteParagraphs", projectId, programId, await hub.InvokeAsync<string>("CopyParagraphs", projectId, dropFrame, new[] { "lineEA" })));
        var pasted = (await ParagraphsAsync(projectId, programId)).Single(p => p.Id == "lineEA");
        Assert.Equal(("30s", "31s"), (pasted.Begin, pasted.End));
    }

    [Fact]
    public async Task Text_IsReplacedRecasedLegalizedAndGivenSpeakers()
    {
        // Mode CEA_608 and 20-character lines are the rules the Legalize step below is checked
        // against.
        var (projectId, programId) = await NewProjectAsync("T9 text", maxLineLength: 20, mode: "CEA_608");
        await using var hub = await _host.HubAsync("/hubs/projects");
        await Ok(hub.InvokeAsync<JsonElement>("AddParagraph", projectId, programId, "lineAA", P("lineAA", 1, 3, "the cat sat on the mat\u2026 and it was a good cat")));
        await Ok(hub.InvokeAsync<JsonElement>("AddParagraph", projectId, programId, "lineBA", P("lineBA", 4, 6, "A cat in the hat")));

        // Offsets count characters in the caption text: the second cat in the first caption starts
        // at 42, counting the ellipsis as one character, with 22 characters before it and 19 after
        // it before cat.
        var found = await hub.InvokeAsync<JsonElement>("FindInProgram", projectId, programId, "cat", false);
        Assert.Equal(new[] { ("lineAA", 4), ("lineAA", 42), ("lineBA", 2) },
            found.EnumerateArray().Select(r => (r.GetProperty("paragraphId").GetString(), r.GetProperty("offset").GetInt32())));
        await Ok(hub.InvokeAsync<JsonElement>("ReplaceAll", projectId, programId, "cat", "dog", false, true));
        // Upper-cases lineBA only, after the replace, so its expected text is A DOG IN THE HAT.
        await Ok(hub.InvokeAsync<JsonElement>("ChangeCase", projectId, programId, new[] { "lineBA" }, "upper"));
        // Legalizing can turn lineAA into several paragraphs, all of them before lineBA in time,
        // so SkipLast(1) takes exactly those below.
        await Ok(hub.InvokeAsync<JsonElement>("Legalize", projectId, programId, new[] { "lineAA" }));
        // The answer's entity is the new speaker's id, which is passed to SetParagraphSpeaker and
        // looked for in the TTML.
        var speaker = await Ok(hub.InvokeAsync<JsonElement>("AddSpeaker", projectId, programId, "Narrator", "#ff0000"));
        await Ok(hub.InvokeAsync<JsonElement>("SetParagraphSpeaker", projectId, programId, new[] { "lineBA" }, speaker.GetString(), false));
        // No paragraph selected: no speaker changes.
        await Ok(hub.InvokeAsync<JsonElement>("SetParagraphSpeaker", projectId, programId, Array.Empty<string>(), null, false));

        var paragraphs = await ParagraphsAsync(projectId, programId);
        // Legalized for CEA-608: the ellipsis spelled out, the caption split into lines of at most 20
        // characters and at most 2 lines.
        Assert.Equal("the dog sat on the mat... and it was a good dog", string.Join(" ", paragraphs.SkipLast(1).Select(p => p.Text.Replace("\n", " "))));
        Assert.All(paragraphs.SkipLast(1), p => Assert.InRange(p.Text.Split('\n').Length, 1, 2));
        // Every line of every paragraph, lineBA included, must fit the 20-character limit.
        Assert.All(paragraphs.SelectMany(p => p.Text.Split('\n')), line => Assert.True(line.Length <= 20, line));
        Assert.Equal("A DOG IN THE HAT", paragraphs[^1].Text);
        var ttml = System.Xml.Linq.XDocument.Parse(await TtmlAsync(projectId, programId));
        System.Xml.Linq.XNamespace ttm = "http://www.w3.org/ns/ttml#metadata";
        // One ttm:agent element for the one speaker added.
        var agent = Assert.Single(ttml.Descendants(ttm + "agent"));
        Assert.Equal("Narrator", agent.Element(ttm + "name")!.Value);
        // The agent reference may sit on the last p or on an element inside it, so the first
        // ttm:agent attribute found on either must contain the speaker id.
        Assert.Contains(speaker.GetString(), (string?)ttml.Descendants(Tt + "p").Last().DescendantsAndSelf().Select(e => (string?)e.Attribute(ttm + "agent")).FirstOrDefault(a => a != null));

        // Replacing inside a paragraph whose only child is a span adds no whitespace to it.
        await Ok(hub.InvokeAsync<JsonElement>("AddParagraph", projectId, programId, "lineDA", P("lineDA", 7, 9, "<span xmlns=\"http://www.w3.org/ns/ttml\">Alpha beta gamma</span>")));
        await Ok(hub.InvokeAsync<JsonElement>("ReplaceAll", projectId, programId, "beta", "delta", false, true));
        // The span is a single node, so ParagraphsAsync yields its text with no joining newlines,
        // and any whitespace added around it would fail the equality.
        Assert.Equal("Alpha delta gamma", (await ParagraphsAsync(projectId, programId)).Single(p => p.Id == "lineDA").Text);

        // The search text is plain text: its dot matches only a dot.
        await Ok(hub.InvokeAsync<JsonElement>("AddParagraph", projectId, programId, "lineEA", P("lineEA", 10, 12, "3.5 or 305")));
        await Ok(hub.InvokeAsync<JsonElement>("ReplaceAll", projectId, programId, "3.5", "three", false, false));
        Assert.Equal("three or 305", (await ParagraphsAsync(projectId, programId)).Single(p => p.Id == "lineEA").Text);
    }

    [Fact]
    public async Task Validation_FindsATooLongLineAndAnOverlap()
    {
        var (projectId, programId) = await NewProjectAsync("T9 validation", maxLineLength: 20);
        await using var hub = await _host.HubAsync("/hubs/projects");
        // The project holds every rule add-project was given.
        var configuration = (await hub.InvokeAsync<JsonElement>("GetProject", projectId)).GetProperty("configuration");
        // minDuration and maxCPS come back as numbers read as doubles, though add-project sent
        // them as whole numbers.
        Assert.Equal((20, 1.0, 15.0), (configuration.GetProperty("maxLineLength").GetInt32(), configuration.GetProperty("minDuration").GetDouble(), configuration.GetProperty("maxCPS").GetDouble()));
        await Ok(hub.InvokeAsync<JsonElement>("AddParagraph", projectId, programId, "lineAA", P("lineAA", 1, 4, "Short enough")));
        await Ok(hub.InvokeAsync<JsonElement>("AddParagraph", projectId, programId, "lineBA", P("lineBA", 5, 8, "This single line is far too long")));
        // lineCA starts at 7, before lineBA ends at 8, so both are expected to report an overlap.
        await Ok(hub.InvokeAsync<JsonElement>("AddParagraph", projectId, programId, "lineCA", P("lineCA", 7, 9, "Overlaps")));

        var validated = new TaskCompletionSource<JsonElement>();
        // The handler is attached before ValidateProgram is invoked, so the notification can't
        // arrive unheard; TrySetResult keeps only the first batch, and disposing the subscription
        // at the end of the test detaches it.
        using var _ = hub.On<JsonElement>("NotifyCaptionBatchValidated", batch => validated.TrySetResult(batch));
        await hub.InvokeAsync("ValidateProgram", projectId, programId);
        // The 30-second limit turns a notification that never comes into a failure instead of a
        // hang; errors are keyed by caption id, each with its list of messages.
        var errors = (await validated.Task.WaitAsync(TimeSpan.FromSeconds(30))).EnumerateArray()
            .ToDictionary(e => e.GetProperty("captionId").GetString()!, e => e.GetProperty("errors").EnumerateArray().Select(x => x.GetProperty("message").GetString()!).ToList());
        Assert.Empty(errors["lineAA"]);
        // This single line is far too long has 32 characters, over the limit of 20 set when the
        // project was made.
        Assert.Contains(errors["lineBA"], m => m.StartsWith("Line too long (line 1 has 32 characters)"));
        Assert.Contains(errors["lineBA"], m => m.Contains("overlaps"));
        Assert.Contains(errors["lineCA"], m => m.Contains("overlaps"));

        // The final check counts only errors and gives the rows (1-based) that have one.
        Assert.Equal(new[] { 2, 3 }, await hub.InvokeAsync<int[]>("FinalCheckProgram", projectId, programId, true, false));
        // With the last flag set, only row 2 is expected.
        Assert.Equal(new[] { 2 }, await hub.InvokeAsync<int[]>("FinalCheckProgram", projectId, programId, true, true));
    }

    [Fact]
    public async Task Undo_RestoresTheParagraphAndRedoReappliesTheEdit()
    {
        var (projectId, programId) = await NewProjectAsync("T9 undo");
        await using var hub = await _host.HubAsync("/hubs/projects");
        await Ok(hub.InvokeAsync<JsonElement>("AddParagraph", projectId, programId, "lineAA", P("lineAA", 1, 2, "Before the edit")));
        // The update changes both the text and the end, from 2s to 3s, so either one tells undo
        // and redo apart.
        await Ok(hub.InvokeAsync<JsonElement>("UpdateParagraph", projectId, programId, "lineAA", P("lineAA", 1, 3, "After the edit")));
        var state = await hub.InvokeAsync<JsonElement>("CanUndoRedo", projectId, programId);
        // After one edit the undo step is of kind EditCaption, and nothing can be redone.
        Assert.Equal(("EditCaption", false), (state.GetProperty("undoKind").GetString(), state.GetProperty("canRedo").GetBoolean()));

        await Ok(hub.InvokeAsync<JsonElement>("Undo", projectId, programId));
        var caption = Assert.Single(await ParagraphsAsync(projectId, programId));
        Assert.Equal(("Before the edit", "2s"), (caption.Text, caption.End));

        await Ok(hub.InvokeAsync<JsonElement>("Redo", projectId, programId));
        caption = Assert.Single(await ParagraphsAsync(projectId, programId));
        Assert.Equal(("After the edit", "3s"), (caption.Text, caption.End));
        state = await hub.InvokeAsync<JsonElement>("CanUndoRedo", projectId, programId);
        // After the redo the edit can be undone again, and nothing is left to redo.
        Assert.Equal((true, false), (state.GetProperty("canUndo").GetBoolean(), state.GetProperty("canRedo").GetBoolean()));
    }

    [Fact]
    public async Task ProfanityFilter_IsPreviewedAndSubstituted()
    {
        var (projectId, programId) = await NewProjectAsync("T9 profanity");
        await using var hub = await _host.HubAsync("/hubs/projects");
        // heck appears inside a span and again within heckler; only the span's word is expected to
        // change.
        await Ok(hub.InvokeAsync<JsonElement>("AddParagraph", projectId, programId, "lineAA", P("lineAA", 1, 2, "What the <span xmlns=\"http://www.w3.org/ns/ttml\">heck</span>, heckler")));
        var list = new { name = "test", words = new object[] { new { pattern = "heck", action = "substitute" }, new { pattern = "d[a4]rn", action = "detect" } } };

        // The preview works on the given text, not the program: Darn matches d[a4]rn, which only
        // detects, so it stays, while heck becomes four asterisks, one per letter.
        var preview = await hub.InvokeAsync<JsonElement>("PreviewProfanityFilter", list, "Darn it, heck!");
        Assert.Equal("Darn it, ****!", preview.GetProperty("text").GetString());
        // Segments run in text order: the detected word, the text up to heck, the substitute, then
        // the closing mark.
        Assert.Equal(new[] { "detected", "text", "substituted", "text" },
            preview.GetProperty("segments").EnumerateArray().Select(x => x.GetProperty("kind").GetString()));

        // An empty id list still reaches the program's caption, as the counts show: one
        // substitution in one caption.
        var applied = await Ok(hub.InvokeAsync<JsonElement>("ApplyProfanitySubstitutes", projectId, programId, Array.Empty<string>(), list));
        Assert.Equal((1, 1), (applied.GetProperty("substitutions").GetInt32(), applied.GetProperty("captions").GetInt32()));
        Assert.Equal("What the ****, heckler", Assert.Single(await ParagraphsAsync(projectId, programId)).Text);
    }

    [Fact]
    public async Task NextSpellingError_FindsTheMisspelledCaption()
    {
        var (projectId, programId) = await NewProjectAsync("T9 spelling");
        await using var hub = await _host.HubAsync("/hubs/projects");
        await Ok(hub.InvokeAsync<JsonElement>("AddParagraph", projectId, programId, "lineAA", P("lineAA", 1, 2, "This caption is spelled well")));
        await Ok(hub.InvokeAsync<JsonElement>("AddParagraph", projectId, programId, "lineBA", P("lineBA", 3, 4, "Thsi one is nto")));
        await Ok(hub.InvokeAsync<JsonElement>("AddParagraph", projectId, programId, "lineCA", P("lineCA", 5, 6, "Fine again")));

        // Searching from lineAA finds lineBA; from lineCA, the last caption, no misspelled caption
        // follows, so the answer is null.
        Assert.Equal("lineBA", await hub.InvokeAsync<string?>("NextSpellingError", projectId, programId, "lineAA", "en-US", StanzaHost.AdminName, false));
        Assert.Null(await hub.InvokeAsync<string?>("NextSpellingError", projectId, programId, "lineCA", "en-US", StanzaHost.AdminName, false));
    }

    /// <summary>
    /// Builds a p in the TTML namespace; P("lineAA", 1, 2, text) gives begin="1s" and end="2s". The
    /// text goes in unescaped, so callers can put markup such as a span inside it.
    /// </summary>
    private static string P(string id, double begin, double end, string text) =>
        $"<p xmlns=\"http://www.w3.org/ns/ttml\" id=\"{id}\" begin=\"{begin}s\" end=\"{end}s\">{text}</p>";

    /// <summary>The hub's answer when it is a success; its payload (entity) when there is one.</summary>
    private static async Task<JsonElement> Ok(Task<JsonElement> call)
    {
        var result = await call;
        // The whole answer is the failure message, so a failed call shows what the hub returned.
        Assert.True(result.GetProperty("resultType").GetString() == "Success", result.ToString());
        // Answers with an entity give it back, such as the clipboard string, the new split id or
        // the speaker id; other answers are returned whole.
        return result.TryGetProperty("entity", out var entity) ? entity : result;
    }

    /// <summary>
    /// Begin, End, Region and Align are null where the p lacks that attribute; Align is
    /// tts:textAlign.
    /// </summary>
    private record Caption(string Id, string Text, string? Begin, string? End, string? Region, string? Align);

    private async Task<List<Caption>> ParagraphsAsync(Guid project, Guid program)
    {
        System.Xml.Linq.XNamespace tts = "http://www.w3.org/ns/ttml#styling";
        // Each child node of a p gives its text, a br gives a newline, and the parts are joined
        // with newlines. A br between two texts thus yields three newlines in a row, which the
        // Replace folds into one, so Second caption, br, with two lines comes out as two lines
        // with a single newline between them.
        return System.Xml.Linq.XDocument.Parse(await TtmlAsync(project, program)).Descendants(Tt + "p")
            .Select(p => new Caption((string)p.Attribute("id")!, string.Join("\n", p.Nodes().Select(n => n is System.Xml.Linq.XElement { Name.LocalName: "br" } ? "\n" : n is System.Xml.Linq.XElement e ? e.Value : ((System.Xml.Linq.XText)n).Value)).Replace("\n\n\n", "\n"),
                (string?)p.Attribute("begin"), (string?)p.Attribute("end"), (string?)p.Attribute("region"), (string?)p.Attribute(tts + "textAlign")))
            .ToList();
    }

    /// <summary>The id of the built-in project status at a workflow step, read from the server's database.</summary>
    private Guid StatusId(int step)
    {
        // Opens the server's stanza.db under its data path read-only, so the test only reads the
        // statuses.
        using var connection = new SqliteConnection($"Data Source={Path.Combine(_host.DataPath, "stanza.db")};Mode=ReadOnly");
        connection.Open();
        using var command = connection.CreateCommand();
        // The step number is bound as a parameter; the Id column is read back as text and parsed
        // into a Guid.
        command.CommandText = "SELECT Id FROM ProjectStatuses WHERE StepNumber = $step";
        command.Parameters.AddWithValue("$step", step);
        return Guid.Parse((string)command.ExecuteScalar()!);
    }
}
