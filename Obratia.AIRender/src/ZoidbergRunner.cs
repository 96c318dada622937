/*
 * Keeps a registry of background jobs keyed by Guid and lets API callers drive them by id. Each
 * Start method builds a job's processing components, wraps them in a job object, stores it through
 * RegisterJob and returns a fresh id. Callers then use that id to await, cancel, poll progress or
 * fetch typed results. Lookups throw InvalidOperationException when the id is missing or the job
 * is of another type. Jobs stay in the concurrent map for the runner's lifetime, and Dispose
 * blocks until every job task has ended. Configure separately loads the JSON configuration named
 * on the command line.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;
using Obratia.Llm;

/// <summary>
/// ZoidbergRunner manages and tracks multiple concurrent tasks.
/// Designed for thread-safe access from multiple API instances.
/// </summary>
public class ZoidbergRunner : IDisposable
{
    /// <summary>
    /// Maps job id to job. Entries are added by RegisterJob and never removed in this class, so ids
    /// stay queryable after completion and the map grows with every started job.
    /// </summary>
    private readonly System.Collections.Concurrent.ConcurrentDictionary<Guid, IJob> _jobs;

    public ZoidbergRunner()
    {
        _jobs = new System.Collections.Concurrent.ConcurrentDictionary<Guid, IJob>();
    }
    
    public void Dispose()
    {
        // Wait for all tasks to finish
        try
        {
            // Blocks the disposing thread until every registered task ends. If any task faulted,
            // WaitAll throws an AggregateException only after all tasks have finished. With no
            // jobs the array is empty and WaitAll returns at once.
            Task.WaitAll(_jobs.Values.Select(j => j.Task).ToArray());
        }
        catch (AggregateException)
        {
            // Failed jobs are already logged by the continuation added in RegisterJob.
        }
    }

    /// <summary>
    /// Registers a job and logs it if it fails
    /// </summary>
    private void RegisterJob(Guid id, IJob job)
    {
        // The indexer overwrites any entry already stored under the same id. Callers pass ids from
        // Guid.NewGuid.
        _jobs[id] = job;

        // Observe faults on the job's completion task so a failed job is
        // logged instead of surfacing as an UnobservedTaskException.
        // OnlyOnFaulted means no continuation runs on the normal-completion path.
        job.Task.ContinueWith(t =>
        {
            // With OnlyOnFaulted this continuation runs only for faulted tasks, where Exception is
            // set. Cancelled or successful tasks never reach it.
            if (t.Exception != null)
            {
                // The log line carries both the exception and the concrete job class name, so
                // failures of the different job kinds can be told apart.
                Log.Error(t.Exception, $"Job {id} ({job.GetType().Name}) failed: {t.Exception.AggregateMessages()}");
            }
        }, TaskContinuationOptions.OnlyOnFaulted);

        // NOTE: We intentionally never auto-remove jobs here.
        // Consumers fetch results by starting a task and then polling on
        // that same id. If we dropped the job from _jobs as soon as it
        // finished, that poll would immediately see a missing id.
    }

    /// <summary>
    /// Loads the Zoidberg configuration from the JSON file given as the first argument.
    /// </summary>
    /// <param name="args">Config file path, optionally followed by a video file</param>
    /// <returns>The deserialized configuration</returns>
    public static Configuration Configure(string[] args)
    {
        // ===== 1) CONFIGURATION FILE LOADING AND DESERIALIZATION =====
        if (args.Length == 0)
        {
            // With no config path, it prints usage and ends the process with exit code 0, so the
            // code below never sees an empty args array.
            Log.Information(
                "Usage: zoidberg config.json [videoFile optional] [MobID optional]");
            Environment.Exit(0);
        }

        // args[0] is read as a file path. A missing or unreadable file makes ReadAllText throw,
        // and the exception propagates to the caller.
        string configString = File.ReadAllText(args[0]);
        if (configString == null)
        {
            throw new Exception("configString == null");
        }

        // Newtonsoft returns null for JSON text such as the literal null, which is turned into an
        // exception just below.
        Configuration? deserializedConfiguration = JsonConvert.DeserializeObject<Configuration>(configString);

        if (deserializedConfiguration == null)
        {
            throw new Exception("configuration == null");
        }

        // Surface diarizer keys placed at the config root. They belong inside
        // diarizerConfiguration (the only place Configuration binds a
        // DiarizationConfiguration); a key at the root has no effect.
        WarnOnStrayDiarizerKeys(configString);

        // A non-empty second argument replaces any videoFile given in the JSON. An empty or absent
        // one keeps the configured value.
        if (args.Length > 1 && !string.IsNullOrEmpty(args[1]))
        {
            deserializedConfiguration.videoFile = args[1];
        }
        
        return deserializedConfiguration;
    }

    /// <summary>
    /// Warns when a diarizer key other than diarizerConfiguration sits at the
    /// config root. Such keys belong inside diarizerConfiguration, so a
    /// root-level copy has no effect.
    /// Best-effort: never fails the run.
    /// </summary>
    private static void WarnOnStrayDiarizerKeys(string configString)
    {
        try
        {
            // Parses the same text a second time as a loose JObject, so root property names can be
            // inspected independently of what Configuration binds. A root that is not a JSON
            // object makes this throw, and the catch below absorbs it.
            var raw = JsonConvert.DeserializeObject<JObject>(configString);
            if (raw == null) return;
            // Names are matched case-insensitively. Example: root keys "diarizerModel",
            // "DiarizerConfiguration" and "track" yield only "diarizerModel", because the second
            // one counts as the real section and the third lacks the prefix.
            var stray = raw.Properties()
                .Select(p => p.Name)
                .Where(n => n.StartsWith("diarizer", StringComparison.OrdinalIgnoreCase)
                            && !n.Equals("diarizerConfiguration", StringComparison.OrdinalIgnoreCase))
                .ToList();
            if (stray.Count > 0)
                Log.Warning(
                    "ignoring {count} diarizer setting(s) at the config root: {keys}. They belong inside \"diarizerConfiguration\" and have NO effect here",
                    stray.Count, string.Join(", ", stray));
        }
        catch (Exception e)
        {
            // Any failure is logged at debug level only, so Configure carries on with the
            // configuration it already deserialized.
            Log.Debug("stray-key check skipped: {message}", e.Message);
        }
    }

    /// <summary>
    /// Links the caller's token to a fresh source, so cancelling the token cancels the job. Because
    /// GetTask is awaited, the id returned refers to a finished job, and a job fault surfaces as an
    /// exception from this method. The registration is disposed on return, so later cancellation of
    /// the token has no effect.
    /// </summary>
    public async Task<Guid> RunZoidbergProcess(Configuration configuration, CancellationToken token)
    {
        CancellationTokenSource cancellationTokenSource = new();
        using var registration = token.Register(() => cancellationTokenSource.Cancel());
        Guid id = StartTask(configuration, cancellationTokenSource);    
        await GetTask(id);
        return id;
    }

    /// <summary>
    /// The job owns a cancellation source that is not handed back to the caller. Cancellation is
    /// possible only through CancelTask with the returned id.
    /// </summary>
    public Guid StartVideoSummarizationTask(VisionConfiguration visionConfiguration)
    {
        Guid id = Guid.NewGuid();
        Log.Information("videoFile: " + visionConfiguration.videoFile);

        VideoSummarizer videoSummarizer = new VideoSummarizer();

        CancellationTokenSource cancellationTokenSource = new();
        VideoSummarizationJob job = new VideoSummarizationJob(id, videoSummarizer, visionConfiguration, cancellationTokenSource);
        RegisterJob(id, job);
        return id;
    }

    public Guid StartVideoReframeTask(ReframeConfiguration reframeConfiguration)
    {
        Guid id = Guid.NewGuid();
        Log.Information("videoFile: " + reframeConfiguration.videoFilePath);

        CancellationTokenSource cancellationTokenSource = new();
        VideoReframeJob job = new VideoReframeJob(id, reframeConfiguration, cancellationTokenSource);
        RegisterJob(id, job);
        return id;
    }

    public Guid StartFrameEmbeddingsTask(VisionConfiguration visionConfiguration)
    {
        // The null-conditional also rejects a null configuration. Both null and empty paths throw
        // before an id is made or anything is logged.
        if (string.IsNullOrEmpty(visionConfiguration?.videoFile))
        {
            throw new System.ArgumentNullException("videoFile", "videoFile cannot be null or empty.");
        }

        Guid id = Guid.NewGuid();
        Log.Information("videoFile: " + visionConfiguration.videoFile);

        // Builds the embedder from the vision settings (see CreateEmbedder) and hands it to a
        // LogoDetector, whose third argument is null here.
        IMultimodalEmbedder multimodalEmbedder = CreateEmbedder(visionConfiguration);
        LogoDetector logoDetector = new LogoDetector(visionConfiguration, multimodalEmbedder, null);

        CancellationTokenSource cancellationTokenSource = new();
        var job = new FrameEmbeddingJob(id, logoDetector, visionConfiguration, cancellationTokenSource);
        RegisterJob(id, job);
        return id;
    }

    public Guid StartTask(Configuration configuration, CancellationTokenSource cancellationTokenSource)
    {
        if (configuration == null)
        {
            throw new ArgumentNullException(nameof(configuration));
        }
        
        // When useGPU is unset, the platform decides: false on Windows, true on macOS. On any
        // other OS the value stays null.
        if (configuration.useGPU == null)
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                configuration.useGPU = false;
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                configuration.useGPU = true;
            }
        }

        // Both flags are nullable, so only explicit values count. Example: refineTiming true and
        // translate null gives refine true. refineTiming true and translate true gives false.
        // refineTiming null gives false.
        var refine = configuration.refineTiming == true && configuration.translate != true;

        // The same two stream instances go to both DibModules and WhisperModel, so both work on
        // shared audio buffers. DibModules is built first because VoskModel and WhisperModel both
        // take it.
        TrimmableStream dibAudioStream = new TrimmableStream();
        TrimmableStream whisperAudioStream = new TrimmableStream();

        var dibModules = new DibModules(configuration, dibAudioStream, whisperAudioStream, refine);
        var voskModel = new VoskModel(dibModules, configuration);
        WhisperModel whisperModel = new WhisperModel(configuration, dibModules, dibAudioStream, whisperAudioStream, voskModel);

        // Each output path that is set adds one subscriber to whisperModel, and unset paths add
        // nothing. Live and final CSV paths can both be set, which gives two CsvConverter
        // subscribers.
        if (configuration.outputs?.txtOutputFilePath != null)
        {
            TxtConverter txtConverter = new(configuration);
            whisperModel.Subscribe(txtConverter);
        }

        if (configuration.outputs?.jsonOutputFilePath != null)
        {
            JsonResultSink jsonResultSink = new(configuration);
            whisperModel.Subscribe(jsonResultSink);
        }

        if (configuration.outputs?.csvOutputFilePath != null)
        {
            CsvConverter csvConverter = new(configuration, CsvConverter.Mode.Live);
            whisperModel.Subscribe(csvConverter);
        }

        if (configuration.outputs?.finalCsvOutputFilePath != null)
        {
            CsvConverter csvConverter = new(configuration, CsvConverter.Mode.Final);
            whisperModel.Subscribe(csvConverter);
        }

        if (configuration.outputs?.xmlOutputFilePath != null)
        {
            XmlConverter xmlConverter = new(configuration);
            whisperModel.Subscribe(xmlConverter);
        }

        // When unset, track is logged as -1 and selectedChannels as a one-element zero array, so
        // the log shows "0".
        Log.Information($"videoFile: {configuration.videoFile} track: {configuration.track ?? -1} selectedChannels:" +
                         $" {String.Join<int>(',', configuration.selectedChannels??(new int[1]))}");

        if (whisperModel == null)
        {
            throw new NullReferenceException();
        }

        Guid id = Guid.NewGuid();

        // Optional text summary accumulator, fed by the transcription results.
        TextSummarizer? textSummarizer = null;
        // The summarizer is created if either summary path is set. It is subscribed after the
        // output converters and is also handed to the job, which later answers
        // IsTextSummarizerInitialized and summary queries from it.
        if (configuration.outputs?.summaryOutputFilePath != null ||
            configuration.outputs?.fullClipSummaryOutputFilePath != null)
        {
            textSummarizer = new TextSummarizer(configuration, dibModules);
            whisperModel.Subscribe(textSummarizer);
        }

        // Use the job adapter to provide unified interface
        var job = new TranscriptionJob(id, whisperModel, textSummarizer, configuration, cancellationTokenSource);
        // The job is stored before the id is returned, so an immediate poll with that id finds it.
        RegisterJob(id, job);
        return id;
    }

    public Task GetTask(Guid id)
    {
        // The indexer throws KeyNotFoundException for an unknown id, unlike the other lookups
        // here, which return false or throw InvalidOperationException.
        return _jobs[id].Task;
    }

    /// <summary>
    /// Checks if the TextSummarizer has been initialized for a given task.
    /// </summary>
    public bool IsTextSummarizerInitialized(Guid id)
    {
        // An unknown id and a job of another type both give false.
        if (_jobs.TryGetValue(id, out var job) && job is TranscriptionJob transcriptionJob)
        {
            return transcriptionJob.IsTextSummarizerInitialized();
        }
        return false;
    }

    public async Task CancelTask(Guid id)
    {
        // An unknown id is ignored without error. A cancelled job stays in the map and can still
        // be queried.
        if (_jobs.TryGetValue(id, out var job))
        {
            await job.CancelAsync();
        }
    }

    public async Task<string> GetCurrentResultsFromZoidberg(Guid id)
    {
        // An unknown id and a non-transcription job produce the same exception and message.
        if (_jobs.TryGetValue(id, out var job) && job is TranscriptionJob transcriptionJob)
        {
            return await transcriptionJob.GetCurrentResultsAsync();
        }
        throw new InvalidOperationException($"Job {id} is not a transcription job");
    }

    public async Task<IEnumerable<SttResult>> GetFinalSttResultsFromZoidberg(Guid id)
    {
        if (_jobs.TryGetValue(id, out var job) && job is TranscriptionJob transcriptionJob)
        {
            // The cast throws InvalidCastException if the awaited result object is not an
            // IEnumerable<SttResult>.
            return (IEnumerable<SttResult>)await transcriptionJob.GetFinalResultsAsync();
        }
        throw new InvalidOperationException($"Job {id} is not a transcription job");
    }

    public async Task<IReadOnlyList<SpeakerIdentity>> GetSpeakerIdentitiesFromZoidberg(Guid id)
    {
        if (_jobs.TryGetValue(id, out var job) && job is TranscriptionJob transcriptionJob)
        {
            return await transcriptionJob.GetSpeakerIdentitiesAsync();
        }
        throw new InvalidOperationException($"Job {id} is not a transcription job");
    }

    public async Task<IEnumerable<Summary>> GetFinalSummariesFromZoidberg(Guid id)
    {
        if (_jobs.TryGetValue(id, out var job) && job is TranscriptionJob transcriptionJob)
        {
            return await transcriptionJob.GetFinalSummariesAsync();
        }
        throw new InvalidOperationException($"Job {id} is not a transcription job");
    }

    public async Task<VisionResult> GetFinalVisionResultsFromZoidberg(Guid id)
    {
        if (_jobs.TryGetValue(id, out var job) && job is VideoSummarizationJob videoJob)
        {
            // As above, the result object is cast to VisionResult, and only VideoSummarizationJob
            // instances are accepted.
            return (VisionResult)await videoJob.GetFinalResultsAsync();
        }
        throw new InvalidOperationException($"Job {id} is not a vision job");
    }

    public Guid StartFrameSimilarityTask(VisionConfiguration visionConfiguration)
    {
        // The id is created before validation. If a check below throws, the id is discarded and
        // nothing is registered.
        Guid id = Guid.NewGuid();

        // Checks run in order: the similarity request first, then the embedder and detector are
        // constructed, and only then are videoFile and frameOutputPath checked.
        if (visionConfiguration?.frameSimilaritySearchRequest == null)
        {
            throw new ArgumentNullException("frameSimilaritySearchRequest", "FrameSimilaritySearchRequest cannot be null.");
        }

        IMultimodalEmbedder multimodalEmbedder = CreateEmbedder(visionConfiguration);
        LogoDetector logoDetector = new LogoDetector(visionConfiguration, multimodalEmbedder, null);
        LogoVerifier logoVerifier = new LogoVerifier();

        if (visionConfiguration.videoFile == null)
        {
            throw new ArgumentNullException("videoFile", "videoFile cannot be null.");
        }
        if (string.IsNullOrEmpty(visionConfiguration.frameEmbeddingOutputs?.frameOutputPath))
        {
            throw new ArgumentNullException("frameOutputPath not set");
        }

        // Create a minimal Configuration object for the frame extractor
        Configuration config = new Configuration
        {
            videoFile = visionConfiguration.videoFile,
            useGPU = visionConfiguration.useGPU ?? false,
            summarizationModel = visionConfiguration.videoSummaryModel,
        };
        // The Configuration above carries only the video file, the summarization model and a GPU
        // flag that defaults to false when unset, whereas CreateEmbedder treats the same unset
        // flag as true.
        CancellationTokenSource cancellationTokenSource = new();

        // Use the job adapter to provide unified interface
        var job = new FrameSimilarityJob(id, logoDetector, logoVerifier, visionConfiguration, config, cancellationTokenSource);
        RegisterJob(id, job);
        return id;
    }

    public async Task<FrameSimilarityResultsResponse> GetFinalFrameSimilarityResults(Guid id)
    {
        if (_jobs.TryGetValue(id, out var job) && job is FrameSimilarityJob frameSimilarityJob)
        {
            return await frameSimilarityJob.GetFinalFrameSimilarityResultsAsync();
        }
        throw new InvalidOperationException($"Job {id} is not a frame similarity job");
    }

    // Unified methods that work with any job type

    /// <summary>
    /// Unified method to get progress for any job type.
    /// </summary>
    public async Task<JobProgress> GetProgress(Guid id)
    {
        // Any registered job type answers, but an unknown id throws.
        if (_jobs.TryGetValue(id, out var job))
        {
            return await job.GetProgressAsync();
        }
        throw new InvalidOperationException($"Job {id} not found");
    }

    /// <summary>
    /// Unified method to get status list for all tasks.
    /// </summary>
    public async Task<IEnumerable<TaskInfo>> GetAllTasks()
    {
        var tasks = new List<TaskInfo>();
        
        // Enumerating a ConcurrentDictionary is allowed while other threads add jobs. Jobs
        // registered during the loop may or may not appear in the list.
        foreach (var kvp in _jobs)
        {
            var id = kvp.Key;
            var job = kvp.Value;
            
            // Any job class not listed here is reported as "Unknown".
            string taskType = job switch
            {
                TranscriptionJob => "Transcription",
                FrameEmbeddingJob => "FrameEmbedding",
                FrameSimilarityJob => "FrameSimilarity",
                VideoSummarizationJob => "VideoSummarization",
                VideoReframeJob => "VideoReframe",
                _ => "Unknown"
            };

            JobStatuses status;
            // Progress is awaited job by job, so one slow job delays the whole listing. A job
            // whose progress query throws is reported as Failed instead of aborting the list.
            try
            {
                var progress = await job.GetProgressAsync();
                status = progress.Status;
            }
            catch
            {
                status = JobStatuses.Failed;
            }

            tasks.Add(new TaskInfo(id, taskType, status));
        }
        
        return tasks;
    }

    /// <summary>
    /// Creates the LlamaServerEmbedder from the visionConfiguration (shared by both
    /// StartFrameEmbeddingsTask and StartFrameSimilarityTask).
    /// </summary>
    private static IMultimodalEmbedder CreateEmbedder(VisionConfiguration visionConfiguration)
    {
        // The model base path comes from ModelPaths, built from the configured modelPath.
        var modelPaths = new ModelPaths(visionConfiguration.modelPath);
        var modelBasePath = modelPaths.ModelPath;
        // When unset, GPU use defaults to true and the GPU layer count to 99. An unset
        // embeddingModel falls back to its type's default value through GetValueOrDefault.
        var useGpu = visionConfiguration.useGPU ?? true;
        var gpuLayerCount = visionConfiguration.embeddingGpuLayerCount ?? 99;
        var embeddingModel = visionConfiguration.embeddingModel.GetValueOrDefault();
        Log.Information("Using auto-start embedding mode with LlamaServerEmbedder (model: {model})", embeddingModel);
        Log.Information("Model base path: {basePath}", modelBasePath);
        return new LlamaServerEmbedder(embeddingModel, modelBasePath, useGpu, gpuLayerCount);
    }
}
