/*
 * Submits an export operation's file as a job to a workflow server over REST. It requires the
 * operation to have an export location naming a workflow and an ExportOperationResult, otherwise
 * it throws before any request. It then builds the server's base address from the location, posts
 * the job as JSON, adds a bearer token when one is set, throws on a non-success status, and logs
 * on success.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obratia.Stanza.LongRunningOperations.Operations;

namespace Obratia.Stanza;

/// <summary>
/// Hands an exported file to the workflow of a Vantage export location: the workflow is submitted
/// a job whose original media is the file, over the workflow server's REST interface at the
/// location's host and port.
/// </summary>
public class VantageWorkflowSubmit : IVantageWorkflowSubmit
{
    /// <summary>
    /// A single static client is shared by all instances and calls, and its one-minute timeout
    /// bounds each submit.
    /// </summary>
    private static readonly HttpClient Client = new() { Timeout = TimeSpan.FromMinutes(1) };

    private readonly ILogger<VantageWorkflowSubmit> _logger;

    public VantageWorkflowSubmit(ILogger<VantageWorkflowSubmit> logger)
    {
        _logger = logger;
    }

    public async Task SubmitOperationResult(Operation operation)
    {
        var location = operation.ExportLocation;
        if (location?.WorkflowId == null)
        {
            throw new InvalidOperationException($"The export location '{location?.Name}' names no workflow.");
        }

        if (operation.OperationResult is not ExportOperationResult result)
        {
            throw new InvalidOperationException("The operation has no exported file to submit.");
        }

        var host = location.Host.Contains("://") ? location.Host.TrimEnd('/') : $"http://{location.Host}:{location.Port}";
        // Passing fresh JsonSerializerOptions instead of the web defaults keeps the property names
        // as written (JobMedia, Name, Priority) rather than camel-casing them.
        using var request = new HttpRequestMessage(HttpMethod.Post, $"{host}/Rest/Workflows/{location.WorkflowId}/Submit")
        {
            Content = JsonContent.Create(new
            {
                JobMedia = new { Name = "Original", Files = new[] { result.FilePath } },
                Name = Path.GetFileNameWithoutExtension(result.FileName),
                Priority = 0,
            }, options: new System.Text.Json.JsonSerializerOptions()),
        };
        if (!string.IsNullOrEmpty(location.Token))
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", location.Token);
        }

        using var response = await Client.SendAsync(request);
        if (!response.IsSuccessStatusCode)
        {
            // The status code and the server's response body go into the exception so the caller
            // sees why the job was refused.
            throw new Exception($"The workflow of '{location.Name}' refused the job: {(int)response.StatusCode} {await response.Content.ReadAsStringAsync()}");
        }

        _logger.LogInformation("Submitted {file} to workflow {workflow} of {location}", result.FilePath, location.WorkflowId, location.Name);
    }
}
