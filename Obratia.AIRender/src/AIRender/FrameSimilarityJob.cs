/*
 * Runs a logo similarity search over frame embeddings as a pollable job, optionally followed by AI
 * verification of the matches. The LogoDetector search starts in the constructor. When the request
 * asks for verification, a second thread-pool task awaits the search and then hands the detector's
 * results, crop scheme and frame output path to LogoVerifier. Callers poll, cancel and await this
 * combined task, and a continuation disposes the detector after it ends. GetResponse then picks
 * verified or raw results and attaches the query embedding, cliff groups and optional verifier
 * debug data.
 */
using Serilog;

namespace AIRender;

public class FrameSimilarityJob : IJob
{
    public Guid Id { get; }
    public Task Task { get; private set; }
    public CancellationTokenSource CancellationTokenSource { get; }
    private readonly LogoDetector _logoDetector;
    private readonly LogoVerifier _logoVerifier;
    private readonly VisionConfiguration _visionConfiguration;
    private readonly Configuration _configuration;

    public FrameSimilarityJob(
        Guid id,
        LogoDetector logoDetector,
        LogoVerifier logoVerifier,
        VisionConfiguration visionConfiguration,
        Configuration configuration,
        CancellationTokenSource cancellationTokenSource)
    {
        _ = Id = id;
        _logoDetector = logoDetector ?? throw new ArgumentNullException(nameof(logoDetector));
        _logoVerifier = logoVerifier ?? throw new ArgumentNullException(nameof(logoVerifier));
        _visionConfiguration = visionConfiguration ?? throw new ArgumentNullException(nameof(visionConfiguration));
        _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        CancellationTokenSource = cancellationTokenSource ?? throw new ArgumentNullException(nameof(cancellationTokenSource));
        // The search starts before the verification decision is made, so it runs in both modes.
        var similarityTask = _logoDetector.ExecuteSimilaritySearchProcess(visionConfiguration, cancellationTokenSource.Token);

        bool performAiVerification = visionConfiguration.frameSimilaritySearchRequest?.VerifyResults ?? false;
        if (performAiVerification)
        {
            // Verification needs the finished search results, so the search is awaited first, and
            // a fault in either step faults this task. The token is also passed to Task.Run, so a
            // cancel that lands before the delegate starts leaves the task cancelled without
            // running it.
            Task = Task.Run(async () =>
            {
                await similarityTask;
                // A missing image path or frame output path is passed on as an empty string rather
                // than null.
                await _logoVerifier.ExecuteLogoVerificationProcess(
                    configuration,
                    visionConfiguration.frameSimilaritySearchRequest?.ImagePath ?? string.Empty,
                    _logoDetector.FrameSimilaritySearchResults,
                    visionConfiguration.frameEmbeddingOutputs?.frameOutputPath ?? string.Empty,
                    _logoDetector.SearchCropScheme,
                    cancellationTokenSource.Token
                );
            }, cancellationTokenSource.Token);
        }
        else
        {
            // When not verifying, the task is just the similarity search
            Task = similarityTask;
        }

        // Release the logo/frame embedder sessions when the job completes (success,
        // failure, or cancel).
        Task.ContinueWith(
            _ =>
            {
                try
                {
                    _logoDetector.Dispose();
                }
                catch (Exception ex)
                {
                    Log.Warning(ex, "FrameSimilarityJob: embedder dispose failed");
                }
            });
    }

    public Task CancelAsync()
    {
        return CancellationTokenSource.CancelAsync();
    }

    /// <summary>
    /// No detector warning is passed in any state, and a faulted task rethrows from this call
    /// rather than returning a status.
    /// </summary>
    public async Task<JobProgress> GetProgressAsync()
    {
        await Task.Yield();

        int[] gpuDevices = _logoDetector.GpuDevices;
        double duration = 0d;

        if (Task.IsCompletedSuccessfully)
        {
            return new JobProgress(
                duration,
                100,
                null,
                0,
                null,
                JobStatuses.Completed,
                100,
                null,
                gpuDevices);
        }

        if (Task.IsFaulted)
        {
            throw Task.Exception ?? new Exception("Frame similarity search task faulted");
        }

        if (Task.IsCanceled)
        {
            return new JobProgress(
                duration,
                0,
                null,
                0,
                null,
                JobStatuses.Cancelled,
                100,
                null,
                gpuDevices);
        }

        // Compute progress across search and verification phases
        int progress = 10; // search phase placeholder (similarity search has no granular progress)
        bool performAiVerification = _visionConfiguration.frameSimilaritySearchRequest?.VerifyResults ?? false;
        // The search has no progress of its own, so a running job reports 10 until the verifier
        // knows its candidate count. After that, verified over total fills the next 80 points,
        // truncated: 30 of 120 verified gives 10 + 20 = 30. A running job therefore never passes
        // 90; only completion reports 100.
        if (performAiVerification && _logoVerifier.TotalCandidates > 0)
        {
            progress = 10 + (int)(80.0 * _logoVerifier.VerifiedCount / _logoVerifier.TotalCandidates);
        }

        return new JobProgress(
            duration,
            progress,
            null,
            0,
            null,
            JobStatuses.Running,
            100,
            null,
            gpuDevices);
    }

    public async Task<object> GetFinalResultsAsync()
    {
        await Task;
        return GetResponse();
    }

    public async Task<FrameSimilarityResultsResponse> GetFinalFrameSimilarityResultsAsync()
    {
        await Task;
        return GetResponse();
    }

    /// <summary>
    /// Verified results come from the verifier's final output, and unverified ones straight from
    /// the detector's list. Cliff groups are rebuilt against whichever list was chosen, but only
    /// when the detector recorded any; otherwise the array is empty.
    /// </summary>
    private FrameSimilarityResultsResponse GetResponse()
    {
        FrameSimilaritySearchRequest? searchRequest = _visionConfiguration.frameSimilaritySearchRequest;
        bool verifyResults = searchRequest?.VerifyResults ?? false;

        List<FrameSimilaritySearchResult> results = verifyResults
            ? _logoVerifier.OutputFinalFrameSimilarityResults()
            : _logoDetector.FrameSimilaritySearchResults;

        IReadOnlyList<CliffGroupInfo> cliffGroups =
            _logoDetector.LastCliffGroups.Count > 0
                ? LogoDetector.RebaseCliffGroups(results)
                : Array.Empty<CliffGroupInfo>();

        FrameSimilarityResultsResponse response = new()
        {
            Results = results,
            QueryEmbedding = _logoDetector.LastQueryEmbedding,
            CliffGroups = cliffGroups,
        };
        // Debug data needs both verification and an IncludeVerifierDebug of exactly true; a null
        // request or a null flag leaves it null.
        response.VerifierDebug = verifyResults && searchRequest?.IncludeVerifierDebug == true
            ? _logoVerifier.OutputVerifierDebug()
            : null;
        return response;
    }

    public Exception GetLastError()
    {
        if (Task.IsFaulted)
        {
            return Task.Exception!;
        }
        return null;
    }
}
