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
}
