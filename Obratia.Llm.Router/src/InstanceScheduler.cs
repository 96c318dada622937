/*
 * Places jobs onto backend process instances (llama.cpp, ONNX, DTW) and tracks GPU memory for
 * them, with one SemaphoreSlim guarding the instance map, the lease map and the reservation
 * ledger. AcquireAsync books an instance and lease under the lock, launches the process after
 * releasing it, and every caller then waits on the instance's Ready task. Leases expire unless
 * HeartbeatAsync or ResolveForJobAsync refreshes them. The maintenance loop started by Start
 * reclaims expired leases, unloads instances idle past WarmGrace and raises IdleExitRequested once
 * the router has been empty for IdleExitGrace. Processes are killed only after the lock is
 * released.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Serilog;
using Obratia.Llm.Router;

namespace Obratia.Llm.Router
{
    /// <summary>
    /// Dispose cancels maintenance, clears all tracked state and kills every launched process.
    /// </summary>
    public sealed class InstanceScheduler : IDisposable
    {
        // Fired (off-lock) when maintenance sees the router idle for IdleExitGrace.
        public event Action IdleExitRequested;

        private readonly IInstanceLauncher _launcher;
        private readonly IGpuOracle _gpu;
        private readonly RouterOptions _options;
        /// <summary>
        /// Lease expiry, warm grace, router idle time and the free-memory cache all read this
        /// clock, which defaults to UTC now.
        /// </summary>
        private readonly Func<DateTime> _clock;
        /// <summary>
        /// Every method whose name ends in Locked assumes this single-entry semaphore is held; a
        /// SemaphoreSlim is used so async paths can await it.
        /// </summary>
        private readonly SemaphoreSlim _lock = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Holds MiB per GPU for each instance id; EffectiveFreeLocked subtracts these amounts from
        /// observed free memory so instances booked but not yet loaded still count as used.
        /// </summary>
        private readonly GpuReservationLedger _ledger = new GpuReservationLedger();
        private CancellationTokenSource _maintCts;
        private Task _maintTask;
        /// <summary>
        /// Dropped, unloaded and failed instances are removed from here and have Dead set, so code
        /// that still holds a reference can tell.
        /// </summary>
        private readonly Dictionary<string, LlmInstance> _instances = [];   // sticky id -> instance
        /// <summary>
        /// A job holds at most one lease, and the lease names the instance it is bound to.
        /// </summary>
        private readonly Dictionary<string, Lease> _leases = [];            // jobId -> lease
        private DateTime? _idleSince;       // router-wide idle start (no instances, no leases)
        /// <summary>
        /// Used both when the model has no context limit and when the options set no per-slot cap.
        /// </summary>
        private const int PerSlotContextDefault = 8192;
        private static readonly TimeSpan FreeCacheTtl = TimeSpan.FromSeconds(1);
        // observed free GPU memory, cached briefly; the router's own
        // reservations are subtracted on every read
        private IReadOnlyDictionary<int, int> _freeCache;
        /// <summary>
        /// Starts at MinValue so the first read is stale, along with the null check on the cache.
        /// </summary>
        private DateTime _freeCacheAt = DateTime.MinValue;

        public InstanceScheduler(IInstanceLauncher launcher, IGpuOracle gpu, RouterOptions options, Func<DateTime> clock = null)
        {
            _launcher = launcher;
            _gpu = gpu;
            _options = options;
            _clock = clock ?? (() => DateTime.UtcNow);
        }

        /// <summary>
        /// Asks the oracle for free memory at most once per FreeCacheTtl, then subtracts the
        /// ledger's per-GPU reservations and clamps at zero; for example, 24000 observed with 9000
        /// reserved gives 15000, and 30000 reserved gives 0. Only GPUs the oracle reports are
        /// returned.
        /// </summary>
        private async Task<IReadOnlyDictionary<int, int>> EffectiveFreeLocked(CancellationToken token)
        {
            var now = _clock();
            if (null == _freeCache || now - _freeCacheAt > FreeCacheTtl)
            {
                _freeCache = await _gpu.ObservedFreeMiBAsync(token);
                _freeCacheAt = now;
            }
            var reserved = _ledger.ReservedByGpu();
            var eff = new Dictionary<int, int>();
            foreach (var kv in _freeCache)
            {
                var r = reserved.TryGetValue(kv.Key, out var v) ? v : 0;
                eff[kv.Key] = Math.Max(0, kv.Value - r);
            }
            return eff;
        }

        /// <summary>
        /// Recomputes the reservation as BaseMiB plus RefCount times PerJobMiB, so base 6000, three
        /// jobs and 500 per job reserve 7500 on a single GPU. CPU-only instances and models without
        /// a per-job cost keep the reservation they were created with.
        /// </summary>
        private void UpdateReservationLocked(LlmInstance inst)
        {
            if (inst.PerJobMiB > 0 && inst.GpuDevices.Length > 0)
            {
                var peak = inst.BaseMiB + inst.RefCount * inst.PerJobMiB;
                var res = ReservationFor(inst.GpuDevices, peak);
                inst.ReservedMiB = res;
                _ledger.Reserve(inst.Id, res);
            }
        }

        // --- acquisition (LLM slot) -----------------------------------------

        public Task<AcquireResult> AcquireAsync(LlmModels model, string jobId, bool multiModal, bool allowDuplicate, CancellationToken token)
            => AcquireAsync(new AcquireOptions(model.ToString(), BackendKind.LlamaCpp, multiModal, true, false, allowDuplicate, false, null), jobId, token);

        /// <summary>
        /// For ONNX, builds a GgmlModelInfo with no files so later code handles both kinds the same
        /// way; perSlot is 0 and the weight share is peak minus the per-job cost. For llama.cpp,
        /// peak is sized for the per-slot context times ParallelSlots, e.g. 8192 × 4 = 32768
        /// tokens.
        /// </summary>
        private (GgmlModelInfo info, int perSlot, int peak) SizeModel(AcquireOptions opts)
        {
            if (opts.Kind == BackendKind.Onnx)
            {
                var info = OnnxModelCatalog.Get(opts.Model);
                // CUDA graph capture counts toward the peak only if the model declares graph
                // memory.
                var captures = (opts.Onnx ?? new OnnxEmbedderParams()).CapturesGraphs(opts.UseGpu) && info.CudaGraphMiB > 0;
                var peak = _gpu.OnnxPeakMiB(info, captures);
                var fileInfo = new GgmlModelInfo { Model = info.Name, Files = [], PeakMiBRequired = peak, WeightsMiB = Math.Max(0, peak - info.CudaPerJobMiB), PerJobMiB = info.CudaPerJobMiB };
                return (fileInfo, 0, peak);
            }
            else
            {
                var info = GgmlModelInfo.GetModel(opts.Model);
                var perSlot = this.PerSlotContext(info);
                var peak = _gpu.PeakMiB(info, perSlot * _options.ParallelSlots, opts.MultiModal);
                return (info, perSlot, peak);
            }
        }

        /// <summary>
        /// Only the ONNX branch checks that the file exists. For GGML, the first file name is the
        /// model, and the second is the projector only when multiModal is set and a second file
        /// exists.
        /// </summary>
        private (string modelPath, string mmprojPath) ResolveModelFiles(BackendKind kind, string model, GgmlModelInfo info, bool multiModal)
        {
            // returns (modelPath, mmprojPath or null)
            if (kind == BackendKind.Onnx)
            {
                var o = OnnxModelCatalog.Get(model);
                // Candidate directories are passed in this order: the configured ONNX directory,
                // then the application directory.
                var p = OnnxModelCatalog.ResolvePath(o, new[] { _options.OnnxModelDir, AppContext.BaseDirectory });
                if (!System.IO.File.Exists(p)) throw new System.IO.FileNotFoundException("ONNX model " + model + " not found at " + p);
                return (p, null);
            }
            else
            {
                var names = GgmlModelInfo.GetFileNames(info);
                if (names.Length == 0) throw new Exception("model " + model + " has no files defined");
                // A blank BasePath falls back to the application directory; any other value is
                // made absolute.
                var basePath = string.IsNullOrWhiteSpace(_options.BasePath) ? AppContext.BaseDirectory : Path.GetFullPath(_options.BasePath);
                var mainPath = Path.Combine(basePath, names[0]);
                var mmprojPath = multiModal && names.Length > 1 ? Path.Combine(basePath, names[1]) : null;
                return (mainPath, mmprojPath);
            }
        }

        /// <summary>
        /// Only models that have more than one live instance are considered, so a model never loses
        /// its last instance. A candidate must be idle and on exactly one GPU, and its room is the
        /// free memory plus its own reservation: 2000 free plus 9000 reserved covers a 10000 peak.
        /// The first match in enumeration order wins.
        /// </summary>
        private (int[] gpus, LlmInstance victim)? TryRebalanceForRoomLocked(string model, int peak, IReadOnlyDictionary<int, int> free)
        {
            // Look for an idle single-GPU instance of another model that has more
            // than one instance running; evicting it converts its GPU back to free.
            var byModel = _instances.Values.Where(i => !i.Dead && i.Model != model).GroupBy(i => i.Model).Where(g => g.Count() > 1);
            var evictable = byModel.SelectMany(g => g.Where(i => i.RefCount == 0 && i.GpuDevices.Length == 1));
            return evictable
                .Select(i =>
                {
                    var dev = i.GpuDevices[0];
                    var freeMib = free.TryGetValue(dev, out var v) ? v : 0;
                    var reservedMib = i.ReservedMiB.TryGetValue(dev, out var rv) ? rv : 0;
                    return freeMib + reservedMib >= peak ? ((int[], LlmInstance)?)(new[] { dev }, i) : null;
                })
                .FirstOrDefault(x => x != null);
        }

        /// <summary>
        /// Ties on RefCount are broken by ordinal id so the pick is deterministic; callers pass
        /// only non-empty lists, since First throws on an empty one.
        /// </summary>
        private static LlmInstance LeastLoaded(List<LlmInstance> candidates) =>
            candidates.OrderBy(c => c.RefCount).ThenBy(c => c.Id, StringComparer.Ordinal).First();

        public async Task<AcquireResult> AcquireAsync(AcquireOptions opts, string jobId, CancellationToken token)
        {
            // A job id is required because leases, slots and the sticky-reuse path are keyed by
            // it.
            if (string.IsNullOrEmpty(jobId)) throw new ArgumentException("jobId required");
            var model = opts.Model;
            var kind = opts.Kind;
            var multiModal = opts.MultiModal;
            var wantGpu = opts.UseGpu;
            var allowDuplicate = opts.AllowDuplicate;
            // The variant separates instances of the same model that were started with different
            // settings (multimodal, GPU, DTW or ONNX parameters), so they are never shared.
            var variant = ComputeVariant(opts);
            LaunchSpec spec = null;
            // set by the rebalance branch when an idle instance was
            // picked for eviction to convert its GPU
            ILaunchedInstance evict = null;
            // The caller's token applies only while waiting for the lock; if it cancels during the
            // wait, the call throws without holding the lock.
            await _lock.WaitAsync(token);
            LlmInstance target;
            try
            {
                // Runs first so dead or exited instances are neither reused nor counted as
                // candidates.
                ReconcileDeadLocked();
                // Sticky path: a job that already leases a live instance of the same kind, model
                // and variant keeps it and only has its lease refreshed, with no second bind.
                if (_leases.TryGetValue(jobId, out var existingLease) && _instances.TryGetValue(existingLease.InstanceId, out var keepInst) && !keepInst.Dead && keepInst.Kind == kind && keepInst.Model == model && keepInst.Variant == variant)
                {
                    RefreshLeaseLocked(jobId, keepInst.Id);
                    keepInst.IdleSince = null;
                    target = keepInst;
                }
                else
                {
                    // Also frees the old slot and updates the old instance's reservation before
                    // the job is placed again.
                    ReleaseJobLocked(jobId);    // drop any stale lease (same job, wrong model)

                    var (info, perSlot, peak) = SizeModel(opts);
                    // Candidates must match kind, model and variant exactly; RequireGpu also
                    // excludes CPU-only instances.
                    var candidates = _instances.Values
                        .Where(i => !i.Dead && i.Kind == kind && i.Model == model && i.Variant == variant)
                        .Where(i => !opts.RequireGpu || i.GpuDevices.Length > 0)
                        .ToList();
                    var free = await EffectiveFreeLocked(token);

                    LlmInstance chosen = null;
                    int[] gpusToUse = null;
                    // Without GPU, an existing instance is shared if there is one; otherwise the
                    // empty array marks a new CPU launch.
                    if (!wantGpu)
                    {
                        if (candidates.Count > 0) chosen = LeastLoaded(candidates);
                        else gpusToUse = [];
                    }
                    else if (allowDuplicate)
                    {
                        // Prefers a new instance on a GPU that has no instance of this model and
                        // room for the whole peak, most free first. With free {0:20000, 1:12000},
                        // a candidate on GPU 0 and a peak of 10000, a second instance starts on
                        // GPU 1. Otherwise the least-loaded candidate is shared, or new placement
                        // is tried.
                        var occupied = candidates.SelectMany(c => c.GpuDevices).ToHashSet();
                        var roomy = free.Where(kv => !occupied.Contains(kv.Key) && kv.Value >= peak).OrderByDescending(kv => kv.Value).Select(kv => (int?)kv.Key).FirstOrDefault();
                        if (roomy != null) gpusToUse = [roomy.Value];
                        else if (candidates.Count > 0) chosen = LeastLoaded(candidates);
                        else gpusToUse = ChooseFreshGpus(free, peak);
                    }
                    else if (candidates.Count > 0)
                    {
                        // Without allowDuplicate, any existing instance is shared no matter how
                        // loaded it is.
                        chosen = LeastLoaded(candidates);
                    }
                    else
                    {
                        gpusToUse = ChooseFreshGpus(free, peak);
                    }

                    if (chosen != null)
                    {
                        BindLocked(jobId, chosen);
                        target = chosen;
                    }
                    else
                    {
                        // Rebalance path: no GPU has room for `peak`.
                        // Look for an idle spare instance of another model whose
                        // GPU we could convert back to free.
                        int[] gpusRef = gpusToUse;
                        // Rebalancing runs only when GPU was wanted and ChooseFreshGpus found no
                        // placement.
                        if (wantGpu && gpusRef is { Length: 0 })
                        {
                            var rebalance = TryRebalanceForRoomLocked(model, peak, free);
                            if (rebalance is { victim: var vict, gpus: var rebGpus })
                            {
                                // The victim leaves the maps, ledger and leases now, under the
                                // lock; its process is killed after the lock is released.
                                DropInstanceLocked(vict);
                                evict = vict.Launched;
                                gpusRef = rebGpus;
                                Log.Information("router: rebalance — evicting idle {vm} to free GPU {gpu} for {model}", vict.Model, rebGpus[0], model);
                            }
                        }
                        var gpus = gpusRef ?? [];
                        // Without RequireGpu, an empty GPU list falls through to a CPU launch.
                        if (opts.RequireGpu && gpus.Length == 0)
                        {
                            throw new InvalidOperationException($"no GPU has {peak} MiB free for {kind} model {model} (GPU required)");
                        }
                        var useGpu = gpus.Length > 0;
                        var reservation = ReservationFor(gpus, peak);
                        var id = Guid.NewGuid().ToString("N");
                        var (modelPath, mmprojPath) = this.ResolveModelFiles(kind, model, info, multiModal);
                        // Only llama.cpp instances get parallel slots; the other kinds serve one
                        // job per slot count.
                        var slots = kind == BackendKind.LlamaCpp ? _options.ParallelSlots : 1;
                        var perJob = info.PerJobMiB;
                        // When the weight size is unknown, the whole peak is treated as the base.
                        var baseMib = info.WeightsMiB > 0 ? info.WeightsMiB : peak;
                        var newInst = new LlmInstance(id, kind, model, variant)
                        {
                            GpuDevices = gpus,
                            ReservedMiB = reservation,
                            SlotCount = slots,
                            BaseMiB = baseMib,
                            PerJobMiB = perJob
                        };
                        // Booked before the lock is released so concurrent acquisitions already
                        // see this memory as taken, even though the process has not started.
                        _ledger.Reserve(id, reservation);
                        _instances[id] = newInst;
                        // When PerJobMiB is positive, BindLocked recomputes the reservation from
                        // BaseMiB plus one job.
                        BindLocked(jobId, newInst);
                        spec = new LaunchSpec(id, kind, model, info, modelPath, mmprojPath, useGpu, gpus, perSlot, _options.ParallelSlots,
                                              opts.Dtw, opts.Onnx);
                        target = newInst;
                    }
                }

                // Any acquisition ends the router-wide idle period.
                this._idleSince = null;
            }
            finally
            {
                _lock.Release();
            }

            // Only the call that created the instance launches it; reusers and sharers skip to
            // waiting on Ready.
            if (spec != null)
            {
                try
                {
                    // Rebalance eviction: kill the idle victim's process, wait
                    // (up to ~10 s) for it to exit and a short settle delay
                    // before launching the new instance.
                    if (evict != null)
                    {
                        // A cancelled token during these delays throws into the catch below, which
                        // tears down the new instance.
                        evict.Kill();
                        for (var waited = 0; waited < 100 && evict.IsAlive; waited++)
                        {
                            await Task.Delay(100, token);
                        }
                        await Task.Delay(500, token);
                    }

                    var launched = await _launcher.LaunchAsync(spec, token);
                    // Registered after launch; when the process exits, OnInstanceExited drops the
                    // instance so no new jobs land on it.
                    launched.Exited += () => this.OnInstanceExited(target.Id);
                    target.Launched = launched;
                    target.Ready.TrySetResult(true);
                }
                catch (Exception e)
                {
                    // Cleans up and then rethrows the original exception to this caller; other
                    // waiters see it through Ready.
                    await TearDownFailedLaunchAsync(target, e);
                    throw;
                }
            }
            // Faults if the launch failed, and throws if the caller's token cancels first.
            await target.Ready.Task.WaitAsync(token);
            return new AcquireResult(target.Id, target.GpuDevices, target.Launched.Url);
        }

        // A booked launch that fails must release what AcquireAsync already
        // booked — instance, ledger reservation, every lease aimed at it — and
        // fault the ready task so callers waiting on it don't hang.
        private async Task TearDownFailedLaunchAsync(LlmInstance target, Exception e)
        {
            // Uses no token so a cancelled caller cannot skip the cleanup.
            await _lock.WaitAsync(CancellationToken.None);
            try
            {
                target.Dead = true;
                _ledger.Release(target.Id);
                _instances.Remove(target.Id);
                // Every job recorded on the target loses its lease, whichever instance that lease
                // names.
                foreach (var jobId in target.Jobs.ToList())
                {
                    _leases.Remove(jobId);
                }
                target.Jobs.Clear();
            }
            finally
            {
                _lock.Release();
            }
            // Faulted after the lock is released so waiters that resume can take the lock again.
            target.Ready.TrySetException(e);
            Log.Warning("router: launch failed for {model} ({id}): {message}", target.Model, target.Id, e.Message);
        }

        // --- leases --------------------------------------------------------

        public async Task ReleaseAsync(string jobId, CancellationToken token)
        {
            await _lock.WaitAsync(token);
            try
            {
                // Does nothing when the job has no lease.
                ReleaseJobLocked(jobId);
            }
            finally
            {
                _lock.Release();
            }
        }

        /// <summary>
        /// Returns false when the lease is gone or its instance is missing or dead, so the caller
        /// has to acquire again; on success it extends the expiry by LeaseTtl and cancels the
        /// instance's idle countdown.
        /// </summary>
        public async Task<bool> HeartbeatAsync(string jobId, CancellationToken token)
        {
            await _lock.WaitAsync(token);
            try
            {
                if (!_leases.TryGetValue(jobId, out var lease))
                {
                    return false;
                }
                if (!_instances.TryGetValue(lease.InstanceId, out var inst) || inst.Dead)
                {
                    return false;
                }
                lease.Expires = _clock() + _options.LeaseTtl;
                inst.IdleSince = null;
                return true;
            }
            finally
            {
                _lock.Release();
            }
        }

        // The instance and slot a job is currently holding.
        public async Task<ResolvedJob> ResolveForJobAsync(string jobId, CancellationToken token)
        {
            await _lock.WaitAsync(token);
            LlmInstance inst = null;
            int slot = 0;
            try
            {
                if (!_leases.TryGetValue(jobId, out var resolveLease))
                {
                    return null;
                }
                if (!_instances.TryGetValue(resolveLease.InstanceId, out var inst2) || inst2.Dead)
                {
                    return null;
                }
                // Resolving counts as a heartbeat: it refreshes expiry and clears the instance's
                // idle stamp.
                resolveLease.Expires = _clock() + _options.LeaseTtl;
                inst2.IdleSince = null;
                inst = inst2;
                // The slot is read under the lock, but the instance may still be loading when this
                // returns.
                slot = inst2.SlotForLocked(jobId);
            }
            finally
            {
                _lock.Release();
            }
            // Wait until the instance is ready; it may have died meanwhile.
            await inst.Ready.Task.WaitAsync(token);
            // Returns null if the instance died while the caller was waiting; a failed launch
            // surfaces as the fault of Ready.
            return inst.Dead ? null : new ResolvedJob(inst, slot);
        }

        public async Task<int> InstanceCountAsync()
        {
            // Takes no token, so this waits for the lock for as long as it takes.
            await _lock.WaitAsync();
            try
            {
                return _instances.Count;
            }
            finally
            {
                _lock.Release();
            }
        }

        public async Task<IReadOnlyList<string>> InstanceLogsAsync(string instanceId, int max, CancellationToken token)
        {
            await _lock.WaitAsync(token);
            try
            {
                if (!_instances.TryGetValue(instanceId, out var inst))
                {
                    return Array.Empty<string>();
                }

                // Empty for an unknown instance or one that has not been launched yet.
                return inst.Launched?.LogTail(max) ?? Array.Empty<string>();
            }
            finally
            {
                _lock.Release();
            }
        }

        // --- maintenance ----------------------------------------------------

        public void Start(TimeSpan interval)
        {
            // A second call does nothing; the interval of the first call stays in effect.
            if (_maintTask != null)
            {
                return;
            }
            _maintCts = new CancellationTokenSource();
            var ct = _maintCts.Token;
            // Each pass runs a tick, raises the idle event outside the lock, then waits the
            // interval, so ticks never overlap. Cancellation ends the loop, while other errors,
            // including any thrown by event handlers, are logged at debug level and the loop
            // continues.
            _maintTask = Task.Run(async () =>
            {
                while (!ct.IsCancellationRequested)
                {
                    try
                    {
                        var signalIdle = await MaintenanceTickAsync(ct);
                        if (signalIdle) IdleExitRequested?.Invoke();
                    }
                    catch (OperationCanceledException)
                    {
                        break;
                    }
                    catch (Exception e)
                    {
                        Log.Debug("router maintenance tick failed: {message}", e.Message);
                    }
                    try
                    {
                        await Task.Delay(interval, ct);
                    }
                    catch
                    {
                        break;
                    }
                }
            }, ct);
        }

        /// <summary>
        /// Order matters: expired leases are released first so their instances can go idle, dead
        /// instances are dropped next, then idle ones are unloaded, and router-wide idleness is
        /// judged last on what remains. It is public so it can also be driven directly.
        /// </summary>
        public async Task<bool> MaintenanceTickAsync(CancellationToken token)
        {
            // collected under the lock, killed after it — never kill under _lock
            var toKill = new List<ILaunchedInstance>();
            await _lock.WaitAsync(token);
            bool signalIdle;
            try
            {
                var now = _clock();
                // The key list is copied because ReleaseJobLocked removes entries.
                foreach (var jobId in _leases.Keys.ToList())
                {
                    // A lease expires exactly at its expiry time, not only after it.
                    if (_leases[jobId].Expires <= now)
                    {
                        Log.Information("router: reclaiming expired lease for job {job}", jobId);
                        ReleaseJobLocked(jobId);
                    }
                }

                ReconcileDeadLocked();
                foreach (var inst in _instances.Values.ToList())
                {
                    if (inst.RefCount > 0)
                    {
                        inst.IdleSince = null;
                        continue;
                    }

                    // An idle instance with no stamp is stamped now and unloaded on a later tick;
                    // with a 60 s WarmGrace and 10 s ticks, an instance that went idle at 0 s is
                    // unloaded at the first tick at or after 60 s.
                    var since = inst.IdleSince ?? (inst.IdleSince = now).Value;
                    if (now - since >= _options.WarmGrace)
                    {
                        // RefCount is zero here, so no leases point at the instance and it can be
                        // removed without lease cleanup.
                        inst.Dead = true;
                        if (inst.Launched != null)
                        {
                            toKill.Add(inst.Launched);
                        }
                        _ledger.Release(inst.Id);
                        _instances.Remove(inst.Id);
                        Log.Information("router: unloaded idle instance {id} ({model}) after {grace}s grace", inst.Id, inst.Model, _options.WarmGrace.TotalSeconds);
                    }
                }

                // router-wide idle tracking for the optional exit-when-idle handshake
                var allIdle = _instances.Count == 0 && _leases.Count == 0;
                if (allIdle)
                {
                    _idleSince ??= now;
                }
                else
                {
                    _idleSince = null;
                }

                // A true result needs both an empty router and IdleExitGrace elapsed since it was
                // first seen empty; any instance or lease in between resets the start time.
                signalIdle = allIdle && _idleSince != null && (now - _idleSince.Value) >= _options.IdleExitGrace;
            }
            finally
            {
                _lock.Release();
                // Kills run in finally after the release, so collected processes are stopped even
                // if the tick threw; kill and dispose errors are ignored.
                foreach (var p in toKill)
                {
                    try
                    {
                        p.Kill();
                        p.Dispose();
                    }
                    catch { }
                }
            }
            return signalIdle;
        }

        // --- internals --------------------------------------------------------

        private void BindLocked(string jobId, LlmInstance inst)
        {
            // The slot is assigned and the reservation recomputed after the job is recorded, then
            // the lease is created or repointed at this instance.
            inst.Jobs.Add(jobId);
            inst.AssignSlotLocked(jobId);
            inst.IdleSince = null;
            this.UpdateReservationLocked(inst);
            RefreshLeaseLocked(jobId, inst.Id);
        }

        private void RefreshLeaseLocked(string jobId, string instanceId)
        {
            if (_leases.TryGetValue(jobId, out var l))
            {
                l.InstanceId = instanceId;
                // Repointing an existing lease covers a job that moved to a different instance.
                l.Expires = _clock() + _options.LeaseTtl;
            }
            else
            {
                _leases[jobId] = new Lease(jobId, instanceId, _clock() + _options.LeaseTtl);
            }
        }

        private void ReleaseJobLocked(string jobId)
        {
            if (!_leases.TryGetValue(jobId, out var lease))
            {
                return;
            }
            // The lease is removed even when its instance has already gone.
            _leases.Remove(jobId);
            if (_instances.TryGetValue(lease.InstanceId, out var inst))
            {
                inst.Jobs.Remove(jobId);
                inst.FreeSlotLocked(jobId);
                this.UpdateReservationLocked(inst);
                if (inst.RefCount == 0)
                {
                    // Starts the WarmGrace countdown that MaintenanceTickAsync checks.
                    inst.IdleSince = _clock();
                }
            }
        }

        // Drop instances marked dead or whose process died since we launched them.
        private void ReconcileDeadLocked()
        {
            // A snapshot is taken because DropInstanceLocked removes entries.
            foreach (var inst in _instances.Values.ToList())
            {
                if (inst.Dead || (inst.Launched != null && !inst.Launched.IsAlive))
                {
                    DropInstanceLocked(inst);
                }
            }
        }

        /// <summary>
        /// Removes only the leases that still name this instance, so a job already rebound
        /// elsewhere keeps its lease. It does not kill the process; callers do that after the lock
        /// is released.
        /// </summary>
        private void DropInstanceLocked(LlmInstance inst)
        {
            inst.Dead = true;
            _ledger.Release(inst.Id);
            foreach (var jobId in inst.Jobs.ToList())
            {
                if (_leases.TryGetValue(jobId, out var l) && l.InstanceId == inst.Id)
                {
                    _leases.Remove(jobId);
                }
            }
            inst.Jobs.Clear();
            _instances.Remove(inst.Id);
        }

        /// <summary>
        /// Runs on the thread pool so the Exited event never blocks on the lock. An instance that
        /// was already removed is left alone, and all errors are ignored.
        /// </summary>
        private void OnInstanceExited(string instanceId)
        {
            // makes sure no further jobs land on an exited instance
            _ = Task.Run(async () =>
            {
                try
                {
                    await _lock.WaitAsync();
                    try
                    {
                        if (_instances.TryGetValue(instanceId, out var inst))
                        {
                            Log.Information("router: instance {id} ({model}) exited; reconciling", instanceId, inst.Model);
                            this.DropInstanceLocked(inst);
                        }
                    }
                    finally
                    {
                        _lock.Release();
                    }
                }
                catch { }

            });
        }

        // --- helpers ---------------------------------------------------------

        private static string ComputeVariant(AcquireOptions o) => o.Kind switch
        {
            BackendKind.Onnx => (o.Onnx ?? new OnnxEmbedderParams()).Variant(o.UseGpu),
            BackendKind.Dtw => $"gpu={o.UseGpu};dtw={o.Dtw}",
            _ => o.MultiModal ? "mm" : "",
        };

        // Effective per-slot context: model cap, optionally capped by options
        private int PerSlotContext(GgmlModelInfo info)
        {
            // Uses the model's declared context limit, or 8192 when the model has no LLM
            // parameters.
            var modelMax = info.LlmParams?.MaxContext ?? PerSlotContextDefault;
            var cap = _options.PerSlotContext > 0 ? _options.PerSlotContext : PerSlotContextDefault;
            // Options 0 with a 32768 model limit gives 8192; options 16384 with a 4096 limit gives
            // 4096; a model limit of 0 falls back to the cap.
            return Math.Min(cap, modelMax > 0 ? modelMax : cap);
        }

        /// <summary>
        /// One GPU takes the whole peak. Several GPUs split it evenly with integer division plus
        /// 256 MiB each, so a 20000 peak over two GPUs reserves 10256 on each.
        /// </summary>
        private static IReadOnlyDictionary<int, int> ReservationFor(int[] gpus, int peak)
        {
            var d = new Dictionary<int, int>();
            if (gpus.Length == 0) return d;
            if (gpus.Length == 1) { d[gpus[0]] = peak; return d; }
            var each = peak / gpus.Length + 256;
            foreach (var g in gpus) d[g] = each;
            return d;
        }

        /// <summary>
        /// Picks the single GPU with the most free memory if it fits the whole peak. Otherwise it
        /// adds GPUs greedily, most free first, with 256 MiB overhead for each one. With free
        /// {0:8000, 1:7000, 2:3000} and a peak of 14000: 14000−8000+256=6256, then
        /// 6256−7000+256=−488, giving [0,1].
        /// </summary>
        private static int[] ChooseFreshGpus(IReadOnlyDictionary<int, int> free, int peak)
        {
            var roomy = free.Where(kv => kv.Value >= peak)
                            .OrderByDescending(kv => kv.Value)
                            .ToList();
            if (roomy.Count > 0)
                return [roomy[0].Key];

            var all = free.OrderByDescending(kv => kv.Value).ToList();
            var chosen = new List<int>();
            var remaining = peak;
            foreach (var kv in all)
            {
                if (remaining <= 0) break;
                chosen.Add(kv.Key);
                remaining -= kv.Value;
                remaining += 256;
            }
            // An empty result means nothing fits even across all GPUs; AcquireAsync then tries
            // rebalancing or a CPU launch.
            if (remaining > 0)
                return [];
            // Ids are returned in ascending order, not in the order they were picked.
            return chosen.OrderBy(i => i).ToArray();
        }

        public void Dispose()
        {
            try { _maintCts?.Cancel(); } catch { }
            // Waits for the lock synchronously so any in-flight acquire or tick finishes its
            // locked section first.
            _lock.Wait();
            List<ILaunchedInstance> procs;
            try
            {
                procs =
            _instances.Values.Where(i => i.Launched != null).Select(i => i.Launched).ToList();
                _instances.Clear();
                _leases.Clear();
            }
            finally
            {
                _lock.Release();
            }
            // Processes are killed after the lock is released, and each error is ignored so the
            // remaining processes still get killed.
            foreach (var p in procs)
            {
                try
                {
                    p.Kill();
                    p.Dispose();
                }
                catch { }
            }
        }
    }
}
