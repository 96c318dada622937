/*
 * Holds one job's place on the V2 router from first acquire to release. AcquireAsync starts the
 * router process for the port if needed, gives the request a job id, acquires an instance and only
 * then starts a heartbeat timer. A heartbeat answered with 404 acquires again, and ReacquireAsync
 * serialises that with acquires started after failed requests, so InstanceId and GpuDevices hold
 * the latest reply. Control and data-plane calls use separate HttpClients with different timeouts;
 * Dispose stops the heartbeat, releases the job and frees both clients.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using Serilog;
using Obratia.Llm.Router;

namespace Obratia.Llm;

/// <summary>
/// One job's lease of an instance on the V2 router (ts-llm-router): acquire, heartbeat, release.
/// Its <see cref="Client"/> carries the router key and the job header, so the data-plane requests
/// sent with it reach the leased instance.
/// </summary>
public sealed class RouterV2Lease : IDisposable
{
    const int HeartbeatIntervalSeconds = 20;

    readonly RouterV2Process _router;
    readonly AcquireRequest _request;
    readonly HttpClient _control;
    readonly Timer _heartbeat;
    /// <summary>
    /// Admits one reacquire at a time, whether the heartbeat or a failing caller starts it.
    /// </summary>
    readonly SemaphoreSlim _acquireLock = new(1, 1);
    /// <summary>
    /// Read on the timer thread, so a Dispose on another thread stops later heartbeats.
    /// </summary>
    volatile bool _disposed;

    public string JobId => _request.JobId;
    public string Url => _router.Url;
    public HttpClient Client { get; }
    /// <summary>
    /// Empty until the first acquire succeeds; GetLogTailAsync returns null while it is empty.
    /// </summary>
    public string InstanceId { get; private set; } = string.Empty;
    public int[] GpuDevices { get; private set; } = [];

    private RouterV2Lease(RouterV2Process router, AcquireRequest request)
    {
        _router = router;
        _request = request;
        // Control calls get ten minutes, which bounds an acquire waiting for an instance;
        // data-plane calls through Client get thirty.
        _control = new HttpClient { Timeout = TimeSpan.FromMinutes(10) };
        _control.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", router.ApiKey);
        Client = new HttpClient { Timeout = TimeSpan.FromMinutes(30) };
        Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", router.ApiKey);
        Client.DefaultRequestHeaders.Add(RouterProtocol.JobHeader, request.JobId);
        // Created stopped, so no heartbeat is sent before the first acquire succeeds.
        _heartbeat = new Timer(_ => Heartbeat(), null, Timeout.Infinite, Timeout.Infinite);
    }

    /// <summary>Starts the router when it isn't running, then acquires an instance for a new job.</summary>
    public static async Task<RouterV2Lease> AcquireAsync(int routerPort, string basePath, AcquireRequest request, CancellationToken token)
    {
        var router = RouterV2Process.GetOrCreate(routerPort, basePath);
        await router.EnsureStartedAsync(token);
        // A caller-set job id is kept; otherwise a new GUID is written into the request itself,
        // which later acquires, heartbeats and the release reuse.
        if (string.IsNullOrEmpty(request.JobId))
            request.JobId = Guid.NewGuid().ToString("N");
        var lease = new RouterV2Lease(router, request);
        try
        {
            await lease.AcquireCoreAsync(token);
            lease._heartbeat.Change(TimeSpan.FromSeconds(HeartbeatIntervalSeconds), TimeSpan.FromSeconds(HeartbeatIntervalSeconds));
            return lease;
        }
        catch
        {
            // Disposing on failure posts a release for the job and frees both clients before the
            // error is rethrown.
            lease.Dispose();
            throw;
        }
    }

    async Task AcquireCoreAsync(CancellationToken token)
    {
        var sw = Stopwatch.StartNew();
        using var response = await _control.PostAsJsonAsync(Url + "acquire", _request, token);
        if (!response.IsSuccessStatusCode)
            throw new Exception($"{_request.Kind} acquire of {_request.Model} failed HTTP {(int)response.StatusCode}: {await response.Content.ReadAsStringAsync(token)}");
        var reply = await response.Content.ReadFromJsonAsync<AcquireResponse>(token)
            ?? throw new Exception($"{_request.Kind} acquire returned an empty response");
        // A reacquire overwrites these, and RouterV2Model reads GpuDevices through the lease, so
        // it sees the new instance's devices.
        InstanceId = reply.InstanceId;
        GpuDevices = reply.GpuDevices;
        Log.Information("V2 router acquired {kind} instance {id} for {model} on gpus [{gpus}] in {ms:F0} ms (job {job})",
            _request.Kind, reply.InstanceId, _request.Model, string.Join(',', reply.GpuDevices), sw.Elapsed.TotalMilliseconds, JobId);
    }

    /// <summary>Acquires again after the router dropped the lease (or the instance died).</summary>
    public async Task ReacquireAsync(CancellationToken token)
    {
        await _acquireLock.WaitAsync(token);
        try
        {
            await AcquireCoreAsync(token);
        }
        finally
        {
            _acquireLock.Release();
        }
    }

    /// <summary>The instance's last output lines, from the router's log capture.</summary>
    public async Task<string?> GetLogTailAsync(CancellationToken token)
    {
        if (string.IsNullOrEmpty(InstanceId)) return null;
        using var response = await _control.GetAsync(Url + $"instances/{InstanceId}/logs", token);
        return response.IsSuccessStatusCode ? await response.Content.ReadAsStringAsync(token) : null;
    }

    void Heartbeat()
    {
        if (_disposed) return;
        try
        {
            using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(10));
            // Runs synchronously on the timer thread with a 10-second limit; a reacquire started
            // here shares that token, so it gets only the time left of it.
            using var response = _control.PostAsJsonAsync(Url + "heartbeat", new HeartbeatRequest { JobId = JobId }, cts.Token).GetAwaiter().GetResult();
            // 404: the lease has gone, so the job acquires again.
            if (response.StatusCode == HttpStatusCode.NotFound && !_disposed)
                ReacquireAsync(cts.Token).GetAwaiter().GetResult();
        }
        catch (Exception e)
        {
            // A failed heartbeat is only logged; the next tick tries again.
            Log.Debug("V2 heartbeat for job {job} failed (continuing): {message}", JobId, e.Message);
        }
    }

    public void Dispose()
    {
        if (_disposed) return;
        _disposed = true;
        _heartbeat.Dispose();
        try
        {
            using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(2));
            // The release gets two seconds; its response is disposed unread and any error is only
            // logged.
            _control.PostAsJsonAsync(Url + "release", new ReleaseRequest { JobId = JobId }, cts.Token).GetAwaiter().GetResult().Dispose();
        }
        catch (Exception e)
        {
            Log.Debug("V2 release for job {job} failed: {message}", JobId, e.Message);
        }
        // Both clients are disposed only after the release, which needs _control.
        _control.Dispose();
        Client.Dispose();
    }
}
