/*
 * Runs an HTTP API over one shared ZoidbergRunner and keeps it alive until the host stops. The web
 * host gets Swagger/OpenAPI and lenient JSON settings first, and then the endpoints are mapped.
 * Most POST endpoints translate a request record into a configuration object, hand it to the
 * runner and return the job's Guid. The GET and DELETE endpoints take that Guid back to the same
 * runner for results, progress or cancellation. Speaker enrolment and logo-search refinement run
 * inside the request instead of as jobs. Most handlers catch their own exceptions and return them
 * as a 400 with a ResultError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.OpenApi.Models;
using Serilog;
using Obratia.Llm;

/// <summary>
/// Static host for the API; the nested records define the JSON bodies that some endpoints accept
/// and return.
/// </summary>
internal class ZoidbergServer
{
    /// <summary>
    /// Builds and runs the web host on the calling thread, returning only after the host shuts
    /// down. Every endpoint closure captures the same runner, so all jobs and their lookups share
    /// one job registry.
    /// </summary>
    public static void Run(string[] args)
    {
        // Created before the host so the finally block can dispose it whether setup throws or
        // app.Run returns normally.
        ZoidbergRunner? runner = new ZoidbergRunner();
        try
        {
            // "--server" is this program's switch, not a host setting; left in, it would take the next argument as its value.
            var builder = WebApplication.CreateBuilder(args.Where(a => a != "--server").ToArray());
            // Endpoint metadata from the minimal-API mappings below is what Swagger reads to build
            // its document.
            builder.Services.AddEndpointsApiExplorer();
            builder.Services.AddSwaggerGen(options =>
            {
                options.SchemaFilter<EnumAllNamesSchemaFilter>();
                // Describes DiarizerConfiguration as a bare object with no example, so Swagger UI
                // does not generate a sample body for it.
                options.MapType<DiarizerConfiguration>(() => new OpenApiSchema
                {
                    Type = "object",
                    Example = null
                });
            });
            // These options apply to minimal-API request and response bodies. Trailing commas and
            // JSON comments in a request body are accepted, and enums are read and written by name
            // rather than by number.
            builder.Services.Configure<JsonOptions>(options =>
            {
                options.SerializerOptions.AllowTrailingCommas = true;
                options.SerializerOptions.ReadCommentHandling = System.Text.Json.JsonCommentHandling.Skip;
                options.SerializerOptions.Converters.Add(new JsonStringEnumConverter());
            });
            // Controllers use a separate options object, so the enum-as-string converter is
            // registered again here.
            builder.Services.AddControllers().AddJsonOptions(options =>
            {
                options.JsonSerializerOptions.Converters.Add(new JsonStringEnumConverter());
            });
            var app = builder.Build();

            // Serves the OpenAPI document at its default route, which the Swagger UI below loads.
            app.UseSwagger();
            app.UseSwaggerUI(options =>
            {
                options.EnableTryItOutByDefault();
            });
            // A second Swagger middleware serves the same documents under the openapi/ path as
            // well; requests that match neither template pass through.
            app.UseSwagger(options =>
            {
                options.RouteTemplate = "openapi/{documentName}.json";
            });


            // Configure the HTTP request pipeline.
            if (app.Environment.IsDevelopment())
            {
                // Only exceptions that escape a handler reach this page, because most handlers
                // below catch their own.
                app.UseDeveloperExceptionPage();
            }

            // A temporary redirect, so browsers do not cache it. It is excluded from the OpenAPI
            // document.
            app.MapGet("/", () => Results.Redirect("/swagger", permanent: false, preserveMethod: false))
                .ExcludeFromDescription();

            // Vosk STT
            app.MapPost("/start", (Configuration configuration) =>
            {
                // The null-conditional also covers a body that deserialized to null, which returns
                // the same 400.
                if (string.IsNullOrEmpty(configuration?.videoFile))
                {
                    return Results.BadRequest(new ResultError("videoFile null or empty"));
                }
                try
                {
                    // A fresh token source goes to the runner with each job. This handler keeps no
                    // reference to it after StartTask returns.
                    var cancellationTokenSource = new CancellationTokenSource();
                    // StartTask returns the job id synchronously. The client then uses that id to
                    // poll /progress and fetch /results, /speaker-identities, /vision-results or
                    // /summaries.
                    var id = runner.StartTask(configuration, cancellationTokenSource);
                    return Results.Ok(new NewJobResult(id));
                }
                catch (Exception e)
                {
                    // A failure to start the job, such as an exception from the runner, is
                    // reported as a 400 with the exception message.
                    return Results.BadRequest(new ResultError(e.Message));
                }
            })
            .Accepts<Configuration>("application/json")
            .Produces<NewJobResult>()
            .Produces<ResultError>(400)
            .WithOpenApi();

            // The route constraint is implicit: an id that does not parse as a Guid fails binding
            // before this handler runs.
            app.MapGet("/results/{id}", async (Guid id) =>
            {
                try
                {
                    // Whatever the runner throws for this id, the client receives only the
                    // exception message in a 400.
                    var results = await runner.GetFinalSttResultsFromZoidberg(id);
                    return Results.Ok(results);
                }
                catch (Exception e)
                {
                    return Results.BadRequest(new ResultError(e.Message));
                }
            })
            .Produces<IEnumerable<SttResult>>()
            .Produces<ResultError>(400)
            .WithOpenApi();

            // Reads a finished job's speaker identities from the runner, using the same id from
            // /start.
            app.MapGet("/speaker-identities/{id}", async (Guid id) =>
            {
                try
                {
                    var results = await runner.GetSpeakerIdentitiesFromZoidberg(id);
                    return Results.Ok(results);
                }
                catch (Exception e)
                {
                    return Results.BadRequest(new ResultError(e.Message));
                }
            })
            .Produces<IReadOnlyList<SpeakerIdentity>>()
            .Produces<ResultError>(400)
            .WithOpenApi();

            // Speaker enrolment
            app.MapPost("/speakers/enrol", async (SpeakerEnrolRequest request, CancellationToken token) =>
            {
                // Rejects a missing body or empty videoFile before any enrolment work begins.
                if (string.IsNullOrEmpty(request?.videoFile))
                {
                    return Results.BadRequest(new ResultError("videoFile null or empty"));
                }
                try
                {
                    // Runs to completion inside the request rather than as a runner job, so the
                    // caller waits for the result. The token is the request-aborted token, which
                    // ties the work to the client connection.
                    var result = await SpeakerEnroller.EnrolAsync(request, null, token);
                    return Results.Ok(result);
                }
                catch (Exception e)
                {
                    return Results.BadRequest(new ResultError(e.Message));
                }
            })
            .Accepts<SpeakerEnrolRequest>("application/json")
            .Produces<SpeakerEnrolResult>()
            .Produces<ResultError>(400)
            .WithOpenApi();

            // LLM/VLM
            app.MapGet("/vision-results/{id}", async (Guid id) =>
            {
                try
                {
                    // Returns the vision results held by the runner for a job started by
                    // /video-analysis.
                    var results = await runner.GetFinalVisionResultsFromZoidberg(id);
                    return Results.Ok(results);
                }
                catch (Exception e)
                {
                    return Results.BadRequest(new ResultError(e.Message));
                }
            })
            .Produces<VisionResult>()
            .Produces<ResultError>(400)
            .WithOpenApi();

            app.MapGet("/summaries/{id}", async (Guid id) =>
            {
                try
                {
                    // Reads the summaries the runner has stored for this job id.
                    var results = await runner.GetFinalSummariesFromZoidberg(id);
                    return Results.Ok(results);
                }
                catch (Exception e)
                {
                    return Results.BadRequest(new ResultError(e.Message));
                }
            })
            .Produces<IEnumerable<Summary>>()
            .Produces<ResultError>(400)
            .WithOpenApi();

            app.MapGet("/progress/{id}", async (Guid id) =>
            {
                try
                {
                    // Clients poll this endpoint with the id from a start call until the job
                    // finishes.
                    var progress = await runner.GetProgress(id);
                    return Results.Ok(progress);
                }
                catch (Exception e)
                {
                    return Results.BadRequest(new ResultError(e.Message));
                }
            })
            .Produces<JobProgress>()
            .Produces<ResultError>(400)
            .WithOpenApi();

            // job management
            app.MapGet("/tasks", async () =>
            {
                try
                {
                    // Lists every job the runner knows about, not just the caller's jobs.
                    var tasks = await runner.GetAllTasks();
                    return Results.Ok(tasks);
                }
                catch (Exception e)
                {
                    return Results.BadRequest(new ResultError(e.Message));
                }
            })
            .Produces<IEnumerable<TaskInfo>>()
            .Produces<ResultError>(400)
            .WithOpenApi();

            // Has no try/catch and no 400 path; it only reads static version information.
            app.MapGet("/version", () => new VersionDto
            {
                Version  = Obratia.VersionInfo.Version,
                Platform = Obratia.VersionInfo.Platform
            })
            .Produces<VersionDto>()
            .WithOpenApi();

            app.MapGet("/logs", () =>
            {
                try
                {
                // If no log file name is available yet, one log event is written and the lookup is
                // retried once. If it is still null or empty, File.Open throws and the catch
                // returns a 400.
                var logFileName = SerilogExtensions.GetCurrentLogFileName(Log.Logger);
                if (string.IsNullOrEmpty(logFileName))
                {
                    Log.Information("");
                    logFileName = SerilogExtensions.GetCurrentLogFileName(Log.Logger);
                }
                    // Use read-only + shared access so Serilog can keep writing
                    var fileName = Path.GetFileName(logFileName);
                    // Results.File disposes this stream after the response is written, so the
                    // handler does not close it.
                    var stream = System.IO.File.Open(
                        logFileName,
                        FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                    // Range processing lets a client fetch part of a large log, such as only the
                    // newest bytes.
                    return Results.File(
                        stream,
                        contentType: "text/plain",
                        fileDownloadName: fileName,
                        enableRangeProcessing: true
                    );
                }
                catch(Exception e)
                {
                    return Results.BadRequest(new ResultError(e.Message));
                }
            })
            .Produces<Microsoft.AspNetCore.Mvc.FileResult>()
            .Produces<ResultError>(400)
            .WithOpenApi();

            app.MapGet("/logfilepath", () =>
            {
                try
                {
                    // Uses the same log-then-retry lookup as /logs. Here a name that is still
                    // empty is returned as is with 200, because nothing opens the file.
                    var logFileName = SerilogExtensions.GetCurrentLogFileName(Log.Logger);
                    if (string.IsNullOrEmpty(logFileName))
                    {
                        Log.Information("");
                        logFileName = SerilogExtensions.GetCurrentLogFileName(Log.Logger);
                    }
                    return Results.Ok(new LogFilePath(logFileName));
                }
                catch(Exception e)
                {
                    return Results.BadRequest(new ResultError(e.Message));
                }
            })
            .Produces<LogFilePath>()
            .Produces<ResultError>(400)
            .WithOpenApi();

            app.MapDelete("/cancel/{id}", async (Guid id) =>
            {
                try
                {
                    // Cancellation is delegated to the runner; any exception it throws, for
                    // example for an id it cannot cancel, becomes a 400.
                    await runner.CancelTask(id);
                    return Results.Ok();
                }
                catch (Exception e)
                {
                    return Results.BadRequest(new ResultError(e.Message));
                }
            })
            .Produces(200)
            .Produces<ResultError>(400)
            .WithOpenApi();


            // Embedding endpoints
            app.MapPost("/generate-frame-embeddings", (GenerateFrameEmbeddingsRequest request) =>
            {
                // Copies the request into a VisionConfiguration field by field. If outputs is
                // omitted, both output paths become null and are not checked here.
                var visionConfiguration = new VisionConfiguration
                {
                    videoFile = request.videoFile,
                    frameIndexInterval = request.frameIndexInterval,
                    frameEmbeddingOutputs = new FrameEmbeddingOutputs
                    {
                        frameOutputPath = request.outputs?.frameOutputPath,
                        embeddingOutputFilePath = request.outputs?.embeddingOutputFilePath
                    },
                    useGPU = request.useGPU,
                    embeddingGpuLayerCount = request.embeddingGpuLayerCount,
                    numEmbeddingLayers = request.numEmbeddingLayers,
                    embeddingOverlap = request.embeddingOverlap,
                    embedSubtitles = request.embedSubtitles,
                    complexityThreshold = request.complexityThreshold,
                    embeddingMode = request.embeddingMode,
                    chunkSize = request.chunkSize,
                    chunkOverlap = request.chunkOverlap,
                    transcriptJsonPath = request.transcriptJsonPath,
                    videoIndexSeconds = request.videoIndexSeconds,
                    modelPath = request.modelPath,
                    embeddingModel = request.embeddingModel,
                };
                // The configuration is always non-null at this point, so in practice this check
                // only tests videoFile.
                if (string.IsNullOrEmpty(visionConfiguration?.videoFile))
                {
                    return Results.BadRequest(new ResultError("videoFile null or empty"));
                }
                try
                {
                    // Queues frame-embedding generation and returns its job id. The embedding file
                    // written here is the input that /frame-similarity-search expects later.
                    var id = runner.StartFrameEmbeddingsTask(visionConfiguration);
                    return Results.Ok(new NewJobResult(id));
                }
                catch (Exception e)
                {
                    return Results.BadRequest(new ResultError(e.Message));
                }
            })
            .Accepts<GenerateFrameEmbeddingsRequest>("application/json")
            .Produces<NewJobResult>()
            .Produces<ResultError>(400)
            .WithOpenApi();

            app.MapPost("/frame-similarity-search", (FrameSimilarityRequest request) =>
            {
                // Maps the flat request onto the search settings. Smart filtration defaults to on
                // and absent-target detection defaults to off when the client omits them. A
                // missing algorithm falls back to the enum's zero value.
                var frameSimilaritySearchRequest = new FrameSimilaritySearchRequest
                {
                    ImagePath = request.searchImageFilePath,
                    TopN = request.topN,
                    VerifyResults = request.verifyResults,
                    IncludeVerifierDebug = request.includeVerifierDebug,
                    QueryText = request.queryText,
                    NegativeQueryText = request.negativeQueryText,
                    DebugFrameNumber = request.debugFrameNumber,
                    TiledQueryEmbedding = request.tiledQueryEmbedding,
                    DeduplicateByScene = request.deduplicateByScene,
                    SceneBoundaryThreshold = request.sceneBoundaryThreshold,
                    SubtitleEmbeddingWeight = request.subtitleEmbeddingWeight,
                    RerankerModelName = request.rerankerModelName,
                    RerankerUseGpu = request.rerankerUseGpu,
                    RerankerGpuLayerCount = request.rerankerGpuLayerCount,
                    RerankCandidates = request.rerankCandidates,
                    RerankInstruction = request.rerankInstruction,

                    EnableSmartFiltration = request.enableSmartFiltration ?? true,
                    SmartFiltrationAlgorithm = request.smartFiltrationAlgorithm.GetValueOrDefault(),
                    SmartFiltrationMinRelDrop = request.smartFiltrationMinRelDrop,
                    SmartFiltrationMinKneedleStrength = request.smartFiltrationMinKneedleStrength,
                    SmartFiltrationKTemporal = request.smartFiltrationKTemporal,
                    EnableAbsentTargetDetection = request.enableAbsentTargetDetection ?? false,
                    SmartFiltrationMinTopScore = request.smartFiltrationMinTopScore
                };
                // The output-path fields of FrameEmbeddingOutputs carry the search inputs.
                // embeddingInputFilePath goes into embeddingOutputFilePath and frameInputPath into
                // frameOutputPath, so these must point at files produced earlier by
                // /generate-frame-embeddings.
                var visionConfiguration = new VisionConfiguration
                {
                    videoFile = request.videoFile,
                    frameEmbeddingOutputs = new FrameEmbeddingOutputs
                    {
                        embeddingOutputFilePath = request.embeddingInputFilePath,
                        frameOutputPath = request.frameInputPath
                    },
                    frameSimilaritySearchRequest = frameSimilaritySearchRequest,
                    useGPU = request.useGPU,
                    embeddingGpuLayerCount = request.embeddingGpuLayerCount,
                    complexityThreshold = request.complexityThreshold,
                    modelPath = request.modelPath,
                    embeddingModel = request.embeddingModel,
                    sharedRouterPort = request.sharedRouterPort,
                    allowModelSharing = request.allowModelSharing,
                    allowDuplicateModelInstances = request.allowDuplicateModelInstances
                };
                var frame = visionConfiguration?.frameSimilaritySearchRequest;
                // At least one query is required. An empty ImagePath with QueryText "logo" passes,
                // while both empty returns a 400; when both are given, both are passed through.
                if (string.IsNullOrEmpty(frame?.ImagePath))
                {
                    if (string.IsNullOrEmpty(frame?.QueryText))
                    {
                        return Results.BadRequest(new ResultError("Either ImagePath or QueryText must be provided"));
                    }
                }
                // Without the embedding file there is nothing to search, so the request is
                // rejected before a job is queued.
                if (string.IsNullOrEmpty(visionConfiguration?.frameEmbeddingOutputs?.embeddingOutputFilePath))
                {
                    return Results.BadRequest(new ResultError("embedding file path is null or empty"));
                }
                try
                {
                    var id = runner.StartFrameSimilarityTask(visionConfiguration);
                    return Results.Ok(new NewJobResult(id));
                }
                catch (Exception e)
                {
                    // Walks to the deepest InnerException so the client sees the underlying error.
                    // For A wrapping B wrapping C, the message is C's; if e has no inner
                    // exception, root stays null and e.Message is used.
                    var root = e.InnerException;
                    while (root?.InnerException != null) root = root.InnerException;
                    // The full exception, including the wrapper chain, is logged, while the
                    // response carries only the root message.
                    Log.Error(e, "frame-similarity-search failed. Root cause: {root}", root?.Message ?? e.Message);
                    return Results.BadRequest(new ResultError(root?.Message ?? e.Message));
                }
            })
            .Accepts<FrameSimilarityRequest>("application/json")
            .Produces<NewJobResult>()
            .Produces<ResultError>(400)
            .WithOpenApi();

            app.MapGet("/frame-similarity-search-results/{id}", async (Guid id) =>
            {
                try
                {
                    // Returns the results of a job started by /frame-similarity-search for this
                    // id.
                    var results = await runner.GetFinalFrameSimilarityResults(id);
                    return Results.Ok(results);
                }
                catch (Exception e)
                {
                    return Results.BadRequest(new ResultError(e.Message));
                }
            })
            .Produces<FrameSimilarityResultsResponse>()
            .Produces<ResultError>(400)
            .WithOpenApi();

            // Re-ranks an earlier search using frames the caller marked as relevant or irrelevant.
            // It runs inside the request and returns results directly, with no job id.
            app.MapPost("/refine-logo-search", async ([Microsoft.AspNetCore.Mvc.FromBody] RelevanceFeedbackRequest request, CancellationToken token) =>
            {
                if (string.IsNullOrEmpty(request.EmbeddingsBinaryFilePath))
                {
                    return Results.BadRequest(new ResultError("EmbeddingsBinaryFilePath is required"));
                }

                if (string.IsNullOrEmpty(request.VideoFilePath))
                {
                    return Results.BadRequest(new ResultError("VideoFilePath is required"));
                }

                // An empty embedding array is rejected as well as a missing one, because
                // refinement starts from the original query vector.
                if (request.OriginalQueryEmbedding == null || request.OriginalQueryEmbedding.Length == 0)
                {
                    return Results.BadRequest(new ResultError("OriginalQueryEmbedding is required"));
                }

                try
                {
                    // The first arguments are positional and must stay in the order of the
                    // method's parameters. The scene, subtitle, deduplication and complexity
                    // settings are passed by name.
                    var results = await LogoDetector.RefineSimilaritySearchAsync(
                        request.EmbeddingsBinaryFilePath,
                        request.TempFrameDirectoryPath,
                        request.VideoFilePath,
                        request.OriginalQueryEmbedding,
                        request.PositiveFrameNumbers,
                        request.NegativeFrameNumbers,
                        request.TopN,
                        token,
                        request.Alpha,
                        request.Beta,
                        request.Gamma,
                        request.ApplyMmr,
                        request.MmrLambda,
                        request.ApplyNegativeFilter,
                        request.NegativeFilterThreshold,
                        sceneBoundaryThreshold: request.SceneBoundaryThreshold,
                        subtitleEmbeddingWeight: request.SubtitleEmbeddingWeight,
                        deduplicateByScene: request.DeduplicateByScene,
                        complexityThreshold: request.ComplexityThreshold
                    );
                    return Results.Ok(results);
                }
                catch (Exception e)
                {
                    // Logs the full exception before the client receives only its message.
                    Log.Error(e, "refine-logo-search failed");
                    return Results.BadRequest(new ResultError(e.Message));
                }
            })
            .Accepts<RelevanceFeedbackRequest>("application/json")
            .Produces<IEnumerable<FrameSimilaritySearchResult>>()
            .Produces<ResultError>(400)
            .WithOpenApi();


            app.MapPost("/video-analysis", (SummarizeVideoRequest request) =>
            {
                // No required fields are checked here; the request is copied into a
                // VisionConfiguration and any validation happens in the runner. A missing
                // contentCategories list becomes an empty array, and a missing outputs object
                // makes all four output paths null.
                var visionConfiguration = new VisionConfiguration
                {
                    videoFile            = request.videoFile,
                    readTimeout              = request.readTimeout,
                    audioSummaryCsvInputFilePath = request.audioCsvInputFilePath,
                    contentCategories        = request.contentCategories?.ToArray() ?? Array.Empty<ContentCategories>(),
                    analysisOutputs      = new VisionAnalysisOutputs
                    {
                        combinedSummaryCsvOutputFilePath = request.outputs?.combinedSummaryCsvOutputFilePath,
                        jsonOutputFilePath = request.outputs?.jsonOutputFilePath,
                        xmlOutputFilePath = request.outputs?.xmlOutputFilePath,
                        finalSummaryOutputFilePath = request.outputs?.finalSummaryOutputFilePath
                    },
                    customCategoryPrompt = request.customCategoryPrompt,
                    summarizeVideo       = request.summarizeVideo,
                    performOcr           = request.performOcr,
                    generateKeywords     = request.generateKeywords,
                    modelPath            = request.modelPath,
                    useGPU               = request.useGPU,
                    videoSummaryModel    = (LlmModels?)request.videoSummaryModel,
                    intervalPreset           = request.intervalPreset,
                    frameSampleInterval      = request.frameSampleInterval,
                    minOutputInterval        = request.minOutputInterval,
                    maxOutputInterval        = request.maxOutputInterval,
                    summaryLength            = request.summaryLength,
                    debugMode            = request.debugMode,
                    apiKey               = request.apiKey,
                    useLongTermMemory    = request.useLongTermMemory,
                    sharedRouterPort      = request.sharedRouterPort,
                    allowModelSharing      = request.allowModelSharing,
                    allowDuplicateModelInstances      = request.allowDuplicateModelInstances
                    };

                try
                {
                    // Queues video analysis and returns its job id. Results come back through
                    // /vision-results and /summaries.
                    var id = runner.StartVideoSummarizationTask(visionConfiguration);
                    return Results.Ok(new NewJobResult(id));
                }
                catch (Exception e)
                {
                    return Results.BadRequest(new ResultError(e.Message));
                }
            })
            .Accepts<SummarizeVideoRequest>("application/json")
            .Produces<NewJobResult>()
            .Produces<ResultError>(400)
            .WithOpenApi();

            app.MapPost("/reframe", (ReframeConfiguration reframeConfiguration) =>
            {
                try
                {
                    // The bound body goes to the runner unchanged, with no checks in this handler.
                    var id = runner.StartVideoReframeTask(reframeConfiguration);
                    return Results.Ok(new NewJobResult(id));
                }
                catch (Exception e)
                {
                    return Results.BadRequest(new ResultError(e.Message));
                }
            })
            .Accepts<ReframeConfiguration>("application/json")
            .Produces<NewJobResult>()
            .Produces<ResultError>(400)
            .WithOpenApi();
            // Blocks until the host shuts down; control then falls through to the finally block.
            app.Run();
        }
        finally
        {
            // Disposes the shared runner after the host stops, which also runs if building the
            // host threw.
            runner?.Dispose();
        }
    }

    /// <summary>
    /// Body of /generate-frame-embeddings. When JSON omits a property, the constructor default
    /// applies, such as one frame in every 60 for frameIndexInterval; an explicit null gives null
    /// instead.
    /// </summary>
    public record GenerateFrameEmbeddingsRequest(
        string videoFile,
        FrameEmbeddingOutputs outputs,
        int frameIndexInterval = 60,
        bool? useGPU = null,
        int? embeddingGpuLayerCount = null,
        int? numEmbeddingLayers = null,
        float? embeddingOverlap = null,
        bool embedSubtitles = false,
        float? complexityThreshold = null,
        string? embeddingMode = null,
        int? chunkSize = null,
        float? chunkOverlap = null,
        string? transcriptJsonPath = null,
        double? videoIndexSeconds = null,
        string? modelPath = null,
        EmbeddingModels? embeddingModel = null
    );

    /// <summary>
    /// Body of /frame-similarity-search. topN has no default, so an omitted value binds as 0. Scene
    /// boundary threshold defaults to 0.5 and subtitle weight to 0.2, and these are passed through
    /// unchanged.
    /// </summary>
    public record FrameSimilarityRequest(
        string videoFile,
        string frameInputPath,
        string embeddingInputFilePath,
        string searchImageFilePath,
        int topN,
        bool verifyResults = false,
        bool? useGPU = null,
        int? embeddingGpuLayerCount = null,
        string? queryText = null,
        string? negativeQueryText = null,
        int? debugFrameNumber = null,
        bool tiledQueryEmbedding = false,
        bool deduplicateByScene = false,
        float sceneBoundaryThreshold = 0.5f,
        float subtitleEmbeddingWeight = 0.2f,
        float? complexityThreshold = null,
        // Reranker settings
        string? rerankerModelName = null,
        bool? rerankerUseGpu = null,
        int? rerankerGpuLayerCount = null,
        int? rerankCandidates = null,
        string? rerankInstruction = null,
        // Execution settings
        string? modelPath = null,
        int? sharedRouterPort = null,
        bool? allowModelSharing = null,
        bool? allowDuplicateModelInstances = null,
        // Smart filtration settings
        bool? enableSmartFiltration = null,
        SmartFiltrationAlgorithm? smartFiltrationAlgorithm = null,
        float? smartFiltrationMinRelDrop = null,
        float? smartFiltrationMinKneedleStrength = null,
        float? smartFiltrationKTemporal = null,
        bool? enableAbsentTargetDetection = null,
        float? smartFiltrationMinTopScore = null,
        bool includeVerifierDebug = false,
        EmbeddingModels? embeddingModel = null
    );

    /// <summary>
    /// Body of /video-analysis. The model, interval preset and summary length have defaults, but an
    /// explicit JSON null overrides them with null.
    /// </summary>
    public record SummarizeVideoRequest(
        string videoFile,
        int? readTimeout,
        string? audioCsvInputFilePath,
        bool? summarizeVideo,
        bool? performOcr,
        bool? generateKeywords,
        IEnumerable<ContentCategories> contentCategories,
        string? customCategoryPrompt,
        VisionAnalysisOutputs outputs,
        string? modelPath,
        bool? useGPU,
        bool? debugMode,
        VisionModels? videoSummaryModel = VisionModels.qwen_v3_32b_UD_Q4_K_XL,
        VisionIntervalPresets? intervalPreset = VisionIntervalPresets.Medium,
        double? frameSampleInterval = null, 
        double? minOutputInterval = null,
        double? maxOutputInterval = null,             
        SummaryLengths? summaryLength = SummaryLengths.Short,
        string? apiKey = null,
        bool? useLongTermMemory = null,
        int? sharedRouterPort = null,
        bool? allowModelSharing = null,
        bool? allowDuplicateModelInstances = null
    );

    /// <summary>
    /// Returned by every job-starting endpoint; JobId is the key for all the per-id GET and DELETE
    /// routes.
    /// </summary>
    public record NewJobResult(Guid JobId);
    /// <summary>
    /// The single error shape used for every 400 response in this API.
    /// </summary>
    public record ResultError(string Error);
    public record LogFilePath(string Path);
}
