/*
 * Runs speech-to-text through a router lease. EnsureLoaded acquires the lease once and posts the
 * Whisper configuration to its URL. ProcessAsync then sends the audio as base64 to "process" and
 * yields the segments parsed from the line-by-line JSON reply. The lease's Url and Client carry
 * every call, its GpuDevices are exposed, and Dispose releases it. Attempts and retries are
 * counted with Interlocked so other threads can read the totals.
 */
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Serilog;
using Whisper.net;
using Obratia.Llm;
using Obratia.Llm.Router;

/// <summary>
/// STT client for the V2 router: leases a Whisper instance of the job's model (ts-stt-server in
/// shared mode) and sends /configure and /process through the router's data plane, which keeps the
/// job header so the shared server knows the job.
/// </summary>
public class RouterV2SttClient(int routerPort, bool allowDuplicate, Configuration configuration, string modelBasePath) : ISttClient
{
    /// <summary>
    /// _lease stays null until EnsureLoaded acquires it; once it is set, EnsureLoaded returns at
    /// once.
    /// </summary>
    private RouterV2Lease? _lease;
    private long _totalProcessAttempts;
    private long _processRetryCount;
    private const int MaxProcessAttempts = 2;

    public int[] GpuDevices => _lease?.GpuDevices ?? [];
    public long TotalProcessAttempts => Interlocked.Read(ref _totalProcessAttempts);
    public long ProcessRetryCount => Interlocked.Read(ref _processRetryCount);

    public async Task EnsureLoaded(CancellationToken token)
    {
        if (_lease != null) return;
        var model = configuration.model.GetValueOrDefault();
        // A null useGPU counts as false, and a null useDtwTiming counts as true.
        _lease = await RouterV2Lease.AcquireAsync(routerPort, modelBasePath, new AcquireRequest
        {
            Model = model.ToString(),
            Kind = BackendKind.Whisper,
            UseGpu = configuration.useGPU == true,
            UseDtwTiming = configuration.useDtwTiming ?? true,
            AllowDuplicateModelInstances = allowDuplicate,
        }, token);

        // The server is configured with the model's first listed file, as an absolute path under
        // modelBasePath, on GPU index 0.
        var file = GgmlModelInfo.GetModel(model.ToString())?.Files[0] ?? throw new Exception($"unknown STT model {model}");
        var start = new StartWhisperParams(configuration, Path.GetFullPath(Path.Combine(modelBasePath, GgmlModelInfo.GetFileName(file))), 0);
        using var response = await _lease.Client.PostAsync(_lease.Url + "configure", JsonContent.Create(start), token);
        if (!response.IsSuccessStatusCode)
            throw new Exception($"stt configure through the router failed HTTP {(int)response.StatusCode}: {await response.Content.ReadAsStringAsync(token)}");
    }

    public async IAsyncEnumerable<SegmentData> ProcessAsync(byte[] floats, [EnumeratorCancellation] CancellationToken token)
    {
        await EnsureLoaded(token);
        // The audio is encoded once and reused by every attempt: 16 bytes, which is four float
        // samples, become 24 base64 characters.
        var input = new { floats = Convert.ToBase64String(floats) };
        List<SegmentData>? results = null;
        Exception? lastFailure = null;
        // The loop stops at the first attempt that returns a list, so with MaxProcessAttempts at 2
        // there is at most one retry.
        for (int attempt = 0; attempt < MaxProcessAttempts && results == null; attempt++)
        {
            Interlocked.Increment(ref _totalProcessAttempts);
            if (attempt > 0) Interlocked.Increment(ref _processRetryCount);
            try
            {
                // A server error line escapes as SttReproducibleFailureException without a retry,
                // and cancellation also passes the filter. Any other failure is retried.
                results = await ProcessOnce(input, token);
            }
            catch (SttReproducibleFailureException) { throw; }
            catch (Exception e) when (e is not OperationCanceledException)
            {
                lastFailure = e;
                Log.Warning("stt /process through the router attempt {n}/{max} failed: {message}", attempt + 1, MaxProcessAttempts, e.Message);
            }
        }
        // Segments are yielded only after a successful attempt, so none from a failed attempt ever
        // reach the caller.
        if (results == null)
            throw new SttReproducibleFailureException($"stt /process failed every attempt ({MaxProcessAttempts})", lastFailure);
        foreach (var segment in results)
            yield return segment;
    }

    private async Task<List<SegmentData>> ProcessOnce(object input, CancellationToken token)
    {
        // _lease! relies on EnsureLoaded having run first.
        using var request = new HttpRequestMessage(HttpMethod.Post, _lease!.Url + "process") { Content = JsonContent.Create(input) };
        using var response = await _lease.Client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, token);
        // A bad status throws here, and ProcessAsync counts it as a retryable failure.
        response.EnsureSuccessStatusCode();
        var segments = new List<SegmentData>();
        using var reader = new StreamReader(await response.Content.ReadAsStreamAsync(token));
        while (await reader.ReadLineAsync(token) is string line)
        {
            // Each non-blank line holds one JSON object. A line with neither an error nor segment
            // data adds nothing.
            if (string.IsNullOrWhiteSpace(line)) continue;
            var dto = JsonSerializer.Deserialize<SttResultDto>(line);
            if (!string.IsNullOrEmpty(dto?.Error))
                throw new SttReproducibleFailureException("stt /process server error: " + dto.Error, null);
            if (dto?.Data is SttSegmentDto s)
                segments.Add(ToSegment(s));
        }
        return segments;
    }

    /// <summary>The shared server's segment as Whisper.net's, with each token's text and DTW start.</summary>
    private static SegmentData ToSegment(SttSegmentDto s)
    {
        // Token i takes DtwTimestamps[i] when there is one and -1 otherwise: three texts with two
        // stamps give -1 on the third token.
        var tokens = s.TokenTexts.Select((text, i) => new WhisperToken
        {
            Text = text,
            DtwTimestamp = i < s.DtwTimestamps.Length ? s.DtwTimestamps[i] : -1,
        }).ToArray();
        // s.Probability, narrowed to float, fills three of the float arguments.
        return new SegmentData(s.Text, TimeSpan.FromSeconds(s.StartSeconds), TimeSpan.FromSeconds(s.EndSeconds),
            (float)s.Probability, (float)s.Probability, (float)s.Probability, 0f, "", tokens);
    }

    public void Dispose()
    {
        _lease?.Dispose();
    }
}
