// Stand-in for the Vantage workflow server that a Stanza export location of the Vantage kind hands its exports to
// (011 VantageWorkflowSubmit). It is not Vantage: a plain REST server on 127.0.0.1 with the workflows named on the
// command line. Submitting a job to a workflow delivers the job's original media file into the output folder (a
// file that can't be read refuses the job); the jobs of a workflow can be listed.
//
//   vantage-stub --urls http://127.0.0.1:P --workflow GUID [--workflow GUID ...] --output DIR [--token T]

using System.Collections.Concurrent;
using System.Text.Json;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();

var workflows = new HashSet<Guid>();
for (var i = 0; i < args.Length - 1; i++)
{
    if (args[i] == "--workflow") workflows.Add(Guid.Parse(args[i + 1]));
}

var output = app.Configuration["output"] ?? Path.Combine(Path.GetTempPath(), "vantage-stub");
var token = app.Configuration["token"];
Directory.CreateDirectory(output);
var jobs = new ConcurrentDictionary<Guid, Job>();

bool Authorized(HttpRequest request) =>
    string.IsNullOrEmpty(token) || request.Headers.Authorization.ToString() == "Bearer " + token;

app.MapPost("/Rest/Workflows/{workflow:guid}/Submit", async (Guid workflow, HttpRequest request) =>
{
    if (!Authorized(request)) return Results.Unauthorized();
    if (!workflows.Contains(workflow)) return Results.NotFound($"No workflow {workflow}");

    var body = await JsonDocument.ParseAsync(request.Body);
    var media = body.RootElement.GetProperty("JobMedia");
    var files = media.GetProperty("Files").EnumerateArray().Select(f => f.GetString() ?? "").ToList();
    var name = body.RootElement.TryGetProperty("Name", out var n) ? n.GetString() ?? "" : "";
    if (files.Count == 0 || files.Any(f => !File.Exists(f)))
        return Results.BadRequest($"The job's media can't be read: {string.Join(", ", files)}");

    var job = new Job(Guid.NewGuid(), workflow, name, files.Select(f => Path.Combine(output, Path.GetFileName(f))).ToList());
    for (var i = 0; i < files.Count; i++) File.Copy(files[i], job.Delivered[i], overwrite: true);
    jobs[job.Identifier] = job;
    return Results.Ok(new { JobIdentifier = job.Identifier });
});

app.MapGet("/Rest/Workflows/{workflow:guid}/Jobs", (Guid workflow, HttpRequest request) =>
    !Authorized(request) ? Results.Unauthorized()
    : !workflows.Contains(workflow) ? Results.NotFound($"No workflow {workflow}")
    : Results.Ok(new { Jobs = jobs.Values.Where(j => j.Workflow == workflow).Select(j => new { j.Identifier, j.Name, State = "Complete", Files = j.Delivered }) }));

app.Run();

record Job(Guid Identifier, Guid Workflow, string Name, List<string> Delivered);
