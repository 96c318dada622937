/*
 * Reframes a video to a target aspect ratio. It decodes BGRA frames, runs subject detection on a
 * downscaled copy every few frames and feeds every frame to a scene-boundary detector whose
 * results lag behind the input. Frames wait in `pendingFrames` until their boundary result
 * arrives, then collect in `sceneBuffer`; each completed scene gets a planned horizontal crop
 * path. Per-frame jobs go to a bounded queue drained by several writer threads, which save cropped
 * JPEGs and optional preview and debug videos. Writers start before decoding and are drained in
 * `finally` before the videos are finished and the FCP7 XML and CML files are exported.
 */
using Microsoft.ML.OnnxRuntime;
using Serilog;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Obratia.AutoFrame.Engine;
using Obratia.AutoFrame.Engine.Tracking;
using Obratia.AutoFrame.Pipeline;
using Obratia.AutoFrame.Rendering;
using Obratia.Llm;
using BoundaryType = Obratia.AutoFrame.Engine.BoundaryType;
using Detection = Obratia.AutoFrame.Engine.Detection;
using DetectionInfo = Obratia.AutoFrame.Engine.DetectionInfo;

namespace Obratia.AutoFrame
{
    /// <summary>
    /// Holds one run's configuration plus the progress counters that `Reframe` updates and the
    /// `Get*` methods read; the constructor only validates, and all work happens in `Reframe`.
    /// </summary>
    public class AutoFrame
    {
        private readonly ReframeConfiguration _configuration;
        public int[]? GpuDevices { get; private set; }
        /// <summary>
        /// `_progress` is a 0..1 fraction of `VirtualFrameCount`; `_duration` starts at the
        /// container duration and only grows during decoding.
        /// </summary>
        private double _progress = 0;
        private double _processingRate = 0;
        private double _duration = 0;

        /// <summary>
        /// Throws on a null configuration, a blank `videoFilePath`, or when neither the CML nor the
        /// FCP7 output path is set; a debug output path alone is not enough. Whether the input file
        /// exists is checked later, in `Reframe`.
        /// </summary>
        public AutoFrame(ReframeConfiguration configuration)
        {
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            if (string.IsNullOrWhiteSpace(_configuration.videoFilePath))
            {
                throw new ArgumentException("videoFilePath is required in configuration");
            }

            if (string.IsNullOrWhiteSpace(_configuration.outputs?.cmlOutputFilePath) &&
                string.IsNullOrWhiteSpace(_configuration.outputs?.fcp7XmlOutputFilePath))
            {
                throw new ArgumentException("At least one output file path must be specified in configuration.outputs");
            }
        }

        /// <summary>
        /// Runs the whole pipeline on the caller's task: setup, decode loop, writer drain, then
        /// video finishing and export. A missing input throws `FileNotFoundException`, a writer
        /// failure is rethrown as `InvalidOperationException` once all writers have stopped, and
        /// cancellation is checked between the finishing and export steps.
        /// </summary>
        public async Task Reframe(CancellationToken token)
        {
            int zoomNumerator = _configuration.aspectRatioNumerator;
            int zoomDenominator = _configuration.aspectRatioDenominator;
            string ratioLabel = $"{zoomNumerator}:{zoomDenominator}";
            bool debugMode = _configuration.debugMode;

            // `??` binds tighter than `?:`, so this reads as `(useGPU ?? false) ? "cuda" : "cpu"`;
            // a null `useGPU` selects the CPU.
            string device = _configuration.useGPU ?? false ? "cuda" : "cpu";
            if (device == "cuda")
            {
                // The CUDA DLL directories are registered before the CUDA execution provider is
                // appended below.
                LoadCudaDlls();
            }

            var ortOptions = new SessionOptions();

            // One intra-op thread per logical core of a socket, capped at 16.
            var physicalSocketCount = GetPhysicalSocketCount();
            // Integer division, e.g. 32 logical cores on 2 sockets gives 16 per socket and 16
            // threads, while 24 cores on one socket gives 24, capped to 16.
            var logicalCoresPerSocket = Environment.ProcessorCount / physicalSocketCount;
            var intraOpThreads = Math.Min(logicalCoresPerSocket, 16);
            Log.Debug("CPU sockets={socketCount} logicalCoresPerSocket={logicalCoresPerSocket}, using threads={threads}",
                physicalSocketCount, logicalCoresPerSocket, intraOpThreads);
            ortOptions.IntraOpNumThreads = intraOpThreads;
            ortOptions.InterOpNumThreads = 1;

            // Hint to ORT not to spin aggressively when threads are waiting. 
            // Results in lower CPU consumption with negligible change in wall time.
            ortOptions.AddSessionConfigEntry("session.inter_op.allow_spinning", "0");
            ortOptions.AddSessionConfigEntry("session.intra_op.allow_spinning", "0");

            if (device == "cuda")
            {
                try
                {
                    // An unusable check is turned into an exception so that one catch handles both
                    // it and a failing `AppendExecutionProvider_CUDA`; either way `device` becomes
                    // "cpu" and `GpuDevices` later reports no GPU. Only CUDA device 0 is ever
                    // used.
                    var checkUsable = OrtCudaSupport.IsUsable(out string reason);
                    if (!checkUsable)
                    {
                        throw new NotSupportedException(reason);
                    }
                    ortOptions.AppendExecutionProvider_CUDA(0);
                }
                catch (Exception ex)
                {
                    Log.Warning($"[Engine] CUDA not available ({ex.Message}), falling back to CPU");
                    device = "cpu";
                }
            }
            else if (device != "cpu")
            {
                var coreMLComputeUnits = device switch
                {
                    "gpu" => "CPUAndGPU",
                    "ane" => "CPUAndNeuralEngine",
                    "all" => "ALL",
                    _ => "ALL"
                };

                try
                {
                    var coremlOptions = new Dictionary<string, string>
                    {
                        ["MLComputeUnits"] = coreMLComputeUnits
                    };
                    ortOptions.AppendExecutionProvider("CoreML", coremlOptions);
                }
                catch (Exception ex)
                {
                    Log.Warning($"[Engine] CoreML not available ({ex.Message}), falling back to CPU");
                    device = "cpu";
                }
            }

            var inputPath = _configuration.videoFilePath;
            // Checked only after the session options are built, but before anything opens the
            // file.
            if (!File.Exists(inputPath))
            {
                throw new FileNotFoundException($"Input file not found: {inputPath}");
            }

            // This stream is kept so the VAD service can read the audio that `dib` produces while
            // it indexes.
            TrimmableStream audioTrimmableStream = new TrimmableStream();
            DibModules dib = new DibModules(
                new Configuration { videoFile = inputPath },
                audioTrimmableStream,
                new TrimmableStream(),
                false);

            // Width, Height, FrameRate and Duration of `dib` are read right after this call and
            // size everything below.
            dib.ConfigureIndexer();

            _duration = dib.Duration;
            Log.Information($"Input: {dib.Width}x{dib.Height} @ {dib.FrameRate:F2}fps, container duration: {dib.Duration:F1}s");

            var searchPaths = new[]
            {
                Path.Combine(AppContext.BaseDirectory, "models"),
                Path.Combine(Directory.GetCurrentDirectory(), "AutoFrame", "Models"),
                Path.Combine(Directory.GetCurrentDirectory(), "Models")
            };

            // A directory qualifies if any one of the listed model files exists in it; if none
            // does, the application's own `models` folder is used anyway.
            var baseModelPath = searchPaths.FirstOrDefault(d =>
                File.Exists(Path.Combine(d, "yolox_s.onnx")) ||
                File.Exists(Path.Combine(d, "yolox_t.onnx")) ||
                File.Exists(Path.Combine(d, "yolox_nano.onnx")) ||
                File.Exists(Path.Combine(d, "yunet-face.onnx")))
                ?? searchPaths[0];

            string modelPath = baseModelPath;

            int maxInferenceWidth = 640;
            // The longer side is scaled to 640 and the cast truncates, e.g. 1920x1080 gives a
            // scale of 0.333 and a 640x360 detection frame, and 1080x1920 gives 360x640. Smaller
            // sources are scaled up, e.g. 480x270 becomes 640x360.
            double inferenceScale = (double)maxInferenceWidth / Math.Max(dib.Width, dib.Height);
            int detectionWidth = (int)(dib.Width * inferenceScale);
            int detectionHeight = (int)(dib.Height * inferenceScale);

            // Run detection every ~100ms of video time, minimum every frame
            int detectionInterval = Math.Max(1, (int)(dib.FrameRate / 10));

            // Availability is probed once; when it fails the engine is initialized with no LLM
            // client, and the final summary reports llm off.
            using var llm = new LlmIntentClient("http://localhost:8080");
            bool llmConnected = await llm.IsAvailableAsync(token);

            using var vad = new VadService();

            // Indexing and VAD streaming run in the background while frames are decoded.
            vad.Initialize(modelPath, ortOptions);
            TimeSpan? vadElapsed = null;
            long vadStart = Stopwatch.GetTimestamp();
            Task indexing = Task.CompletedTask;
            // Background indexing and VAD streaming start only when VAD is available; otherwise
            // `indexing` stays a completed task.
            if (vad.IsAvailable)
            {
                indexing = dib.Index(token);
                // The callback lets VAD poll whether `dib` is still indexing, so it knows whether
                // more audio may still arrive on the shared stream.
                vad.StartStreaming(dib.FrameRate, (int)dib.VirtualFrameCount, audioTrimmableStream, () => dib.dibStillIndexing, token);
                // Runs on the thread pool when VAD finishes and only records and logs the elapsed
                // time.
                vad.Completion.ContinueWith(_ =>
                {
                    vadElapsed = Stopwatch.GetElapsedTime(vadStart);
                    Log.Information($"VAD streaming done in {vadElapsed.Value.TotalSeconds:F2}s");
                }, TaskScheduler.Default);
            }

            var faceLandmarks = new FaceLandmarkService();
            var textDetection = new TextDetectionService();

            // Use caller-specified weights if provided, otherwise fall back to the chosen preset.
            var fusionWeights = _configuration.weights ?? new ReframeWeights(_configuration.weightPreset);

            // The engine owns the detection models and tracking state; it is disposed when
            // `Reframe` returns.
            using var engine = new ReframerInferenceEngine(modelPath, fusionWeights);
            // Reflects the device after any CUDA fallback: empty for CPU, otherwise device 0.
            GpuDevices = device == "cpu" ? Array.Empty<int>() : new[] { 0 };
            engine.Initialize(ortOptions, device, llmConnected ? llm : null, vad, faceLandmarks, textDetection);

            // The detector is fed with `WriteSample` and answers later through `ReadSample`, which
            // is why frames wait in `pendingFrames` until their result appears.
            var boundaryDetector = new BoundaryDetector(false, null, 5f, 2f);

            // The crop size comes from the source size and the target ratio; `maxPanSpeed` limits
            // how fast the crop may move.
            var viewport = new ViewportManager(dib.Width, dib.Height, zoomNumerator, zoomDenominator, 0.12f, 0.08f, dib.FrameRate, _configuration.maxPanSpeed);

            Log.Information($"Output crop: {viewport.CropWidth}x{viewport.CropHeight} ({ratioLabel})");
            // The crop width expressed in detection pixels, computed in double before truncation,
            // e.g. a 608-pixel crop on a 1920-wide source with 640-wide detection gives 202.
            int detectionDisplayWidth = (int)((double)viewport.CropWidth * detectionWidth / dib.Width);
            Log.Information($"Detection: {detectionWidth}x{detectionHeight} every {detectionInterval} frames");
            Log.Information(llmConnected ? "LLM (ts-llm-server): connected" : "LLM (ts-llm-server): not available — running without");
            Log.Information($"Weights: face:{fusionWeights.face:F2} person:{fusionWeights.person:F2} motion:{fusionWeights.motion:F2} persistence:{fusionWeights.persistence:F2} llm:{fusionWeights.llm:F2} ball:{fusionWeights.ball:F2}");

            string? croppedFramesDir = null;
            string? prefix = null;
            // Cropped JPEGs go next to the CML file and use its file name as a prefix; the CML
            // export later builds its glob from the same directory and prefix.
            if (!string.IsNullOrWhiteSpace(_configuration.outputs?.cmlOutputFilePath))
            {
                croppedFramesDir = Path.GetDirectoryName(Path.GetFullPath(_configuration.outputs?.cmlOutputFilePath!));
                if (croppedFramesDir == null)
                {
                    throw new Exception($"Invalid output path {croppedFramesDir} for debug frames.");
                }

                Directory.CreateDirectory(croppedFramesDir);
                prefix = Path.GetFileNameWithoutExtension(_configuration.outputs?.cmlOutputFilePath);
                Log.Information($"Writing cropped frames to: {croppedFramesDir}\\{prefix}_%06d.jpg");
            }

            string? debugFramesDir = null;
            if (debugMode)
            {
                // Defaults to a folder beside the executable named after the input file; an
                // existing folder is deleted with its contents on every debug run.
                debugFramesDir = _configuration.outputs?.debugOutputPath ?? Path.Combine(AppContext.BaseDirectory, Path.GetFileName(inputPath) + "_debug_frames");
                if (Directory.Exists(debugFramesDir))
                    Directory.Delete(debugFramesDir, recursive: true);
                Directory.CreateDirectory(debugFramesDir);
                Log.Information($"Writing debug frames to {debugFramesDir}");
            }

            // Only the parent directory is created here; the XML file itself is written at the
            // end.
            if (!string.IsNullOrEmpty(_configuration.outputs?.fcp7XmlOutputFilePath))
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_configuration.outputs.fcp7XmlOutputFilePath)) ?? string.Empty);

            Log.Information("Processing...");
            // 4 bytes per BGRA pixel, e.g. 1920x1080 gives 8,294,400 bytes. The one scratch buffer
            // is reused for every downscale.
            int inputFrameSize = dib.Width * dib.Height * 4;
            int detectionFrameSize = detectionWidth * detectionHeight * 4;
            byte[] detectionScratch = new byte[detectionFrameSize];
            int frameIndex = 0;
            int debugFrameIndex = 0;
            FocusRegion? lastDetectionFocus = null;
            // Filled in `ProcessCompletedScene` in scene order and passed to the FCP7 export at
            // the end.
            var cropKeyframes = new List<Fcp7XmlExporter.CropKeyframe>();
            TimeSpan boundaryTime = TimeSpan.Zero;
            TimeSpan downscaleTime = TimeSpan.Zero;
            TimeSpan detectionTime = TimeSpan.Zero;
            TimeSpan tDrain = TimeSpan.Zero;

            // E.g. 10 s at 30 fps gives 300 frames; `Math.Max(1, …)` keeps the buffer at one or
            // more frames when the configured duration is 0.
            var maxSceneFrames = (int)(_configuration.maxSceneDurationSeconds * dib.FrameRate);
            var sceneBuffer = new SceneBuffer(Math.Max(1, maxSceneFrames), _configuration.minPersistenceFrames);
            var planner = new SceneFocusPlanner(dib.Width, dib.Height, viewport.CropWidth, _configuration.minPersistenceFrames, dib.FrameRate);
            // The previous scene's last target, used to plan and execute the next scene so the
            // crop carries on smoothly.
            FocusRegion? lastSceneEndFocus = null;

            // First scene always starts with an immediate reframe
            bool nextSceneIsHardCut = true;

            // Also used for the periodic rate logs and the final averages.
            var overallStart = Stopwatch.GetTimestamp();

            // Queue to sync lagging boundary detector with the frames currently processing
            var pendingFrames = new Queue<BufferedFrame>();

            // Scale the queue bound with frame size so buffered frames stay within ~2 GB of RAM.
            var writeQueueSize = (int)Math.Clamp(
                2147483648L / Math.Max(1, inputFrameSize),
                8L,
                128L);

            // 2-8 writer threads
            var writerCount = Math.Clamp(Environment.ProcessorCount / 2, 2, 8);

            // The bound is 2^31 divided by the frame size and clamped to 8..128, e.g. 1080p gives
            // 258, clamped to 128, and 4K gives 64. `Add` blocks when the queue is full, which
            // stalls the decode loop until a writer catches up.
            var writeQueue = new BlockingCollection<WriteJob>(writeQueueSize);

            // Counts jobs, not source frames, so a debug frame that also gets a crop job counts
            // twice. Only the first writer exception is kept.
            var framesWritten = 0;
            Exception? writerException = null;
            // The `long` cast comes before the multiply so the MB estimate cannot overflow `int`.
            Log.Information($"Frame writers: {writerCount} threads, queue bound {writeQueueSize} frames (~{(long)writeQueueSize * inputFrameSize / (1024 * 1024)} MB max)");

            // `& -2` clears the lowest bit, rounding down to an even size, e.g. 607 becomes 606.
            var previewWidth = viewport.CropWidth & -2;
            var previewHeight = dib.Height & -2;
            var debugWidth = dib.Width & -2;
            var debugHeight = dib.Height & -2;
            var (frameRateNumerator, frameRateDenominator) = dib.VideoFrameRate;
            // Writers finish jobs out of order, so the video writers get a window of two frames
            // per writer thread, e.g. 16 for 8 writers.
            var videoReorderWindow = writerCount * 2;

            // A writer that cannot be created is logged and returned as null; every later use
            // treats null as the output being off.
            DibVideoWriter? CreateWriter(string path, int width, int height, long num, long den)
            {
                try
                {
                    Log.Information($"Writing {width}x{height} video to {path}");
                    return new DibVideoWriter(path, width, height, num, den, inputPath, videoReorderWindow, false);
                }
                catch (Exception ex)
                {
                    Log.Information("Creating video " + path + " failed: " + ex.Message);
                    return null;
                }
            }

            // The preview video exists only in debug mode; it goes to the cropped-frames folder
            // when CML output is set and to the debug folder otherwise.
            using var previewWriter = debugMode
                ? CreateWriter(Path.Combine(croppedFramesDir ?? debugFramesDir!, "0preview_video.mp4"), previewWidth, previewHeight, frameRateNumerator, frameRateDenominator)
                : null;
            // Only detection frames produce debug jobs, so the denominator is multiplied by the
            // interval, e.g. 30000/1001 with interval 2 becomes 30000/2002, about 14.99 fps.
            using var debugWriter = debugMode
                ? CreateWriter(Path.Combine(debugFramesDir!, "0debug_video.mp4"), debugWidth, debugHeight, frameRateNumerator, frameRateDenominator * detectionInterval)
                : null;

            // Every writer thread runs the full render body for whatever job it pops off the shared queue.
            void DrainQueue()
            {
                // Blocks until a job arrives and ends only after `CompleteAdding` has been called
                // and the queue is empty. A failing job is caught so the thread keeps draining.
                foreach (var job in writeQueue.GetConsumingEnumerable())
                {
                    try
                    {
                        if (job.IsDebug)
                        {
                            // The debug video uses the dense debug sequence number rather than the
                            // source frame index, because it contains only detection frames.
                            WriteOrAbort(debugWriter, job.DebugSequenceNumber, () =>
                            {
                                var full = SkiaRenderer.RenderDebugFrame(job.FrameData, dib.Width, dib.Height,
                                    job.ScaledDebug, job.CropX, viewport.CropWidth, viewport.CropHeight,
                                    job.FrameIndex, job.BoundaryType, job.Transition);
                                // When the source size is odd, the rendered frame is cut from x=0
                                // down to the even debug size.
                                if (debugWidth != dib.Width || debugHeight != dib.Height)
                                    return SkiaRenderer.CropFrame(full, dib.Width, 0, debugWidth, debugHeight);
                                return full;
                            });
                        }
                        else
                        {
                            // The preview is cut at the job's `CropX`, with the crop width and
                            // source height rounded down to even.
                            WriteOrAbort(previewWriter, job.FrameIndex, () => SkiaRenderer.CropFrame(
                                job.FrameData, dib.Width, job.CropX, previewWidth, previewHeight));
                            if (croppedFramesDir != null)
                            {
                                // One JPEG per frame, named from the prefix and the frame index.
                                SkiaRenderer.SaveCroppedFrame(job.FrameData, dib.Width, dib.Height,
                                    job.CropX, viewport.CropWidth, job.FrameIndex, croppedFramesDir, prefix ?? "crop");
                            }
                        }
                        // `WriteOrAbort` catches its own failures, so a failed video frame still
                        // counts here; only exceptions from saving the JPEG reach the catch below.
                        Interlocked.Increment(ref framesWritten);
                    }
                    catch (Exception ex)
                    {
                        // Keeps only the first exception; later ones are logged but not stored.
                        Interlocked.CompareExchange(ref writerException, ex, null);
                        Log.Error(ex, $"Frame writer failed on frame {job.FrameIndex}");
                    }
                }
            }

            // Each detector result belongs to the oldest pending frame, so results and frames are
            // matched first in, first out; a result with no pending frame would make `Dequeue`
            // throw. Runs only on the decoding task, so the captured state it changes needs no
            // locking.
            void ProcessPendingFrames()
            {
                var localBoundary = boundaryDetector;
                while (localBoundary.ReadSample() is { } sceneResult)
                {
                    // Pass scene result data along with the queued bufferedFrame
                    var outcome = pendingFrames.Dequeue();

                    outcome.SceneResult = sceneResult;
                    // On a boundary the detection prior and the engine's tracking are reset. The
                    // detector lags, so the reset takes effect from the next decoded frame's
                    // detection onward.
                    if (sceneResult.BoundaryType != BoundaryType.None)
                    {
                        Log.Information($"Scene {sceneResult.BoundaryType} at frame {outcome.FrameIndex} t={outcome.FrameIndex / dib.FrameRate:F3}s (delta={sceneResult.Delta:F3} threshold={sceneResult.Threshold:F3} score={sceneResult.Score:F3})");
                        // Drop stale tracking — after a boundary the previous focus almost
                        // certainly belongs to a different shot and should not be carried into the new scene.
                        lastDetectionFocus = null;
                        engine.ResetTracking();
                    }

                    // Flush buffer if boundary detected or buffer full
                    var (isSceneComplete, overflowFrame) = sceneBuffer.Add(outcome);
                    if (isSceneComplete)
                    {
                        // `isContinuation` is always the inverse of `isSceneCut`. The first scene
                        // is a cut; after that, a flush that returned an overflow frame makes the
                        // next scene a cut, and a flush without one makes it a continuation.
                        ProcessCompletedScene(sceneBuffer.Frames, nextSceneIsHardCut, isContinuation: !nextSceneIsHardCut);

                        // The buffer is cleared before the overflow frame is added, so that frame
                        // becomes the first frame of the next scene.
                        sceneBuffer.Clear();
                        nextSceneIsHardCut = overflowFrame != null;

                        // Start new scene with the overflow frame
                        if (overflowFrame != null)
                        {
                            sceneBuffer.Add(overflowFrame);
                        }
                    }
                }
            }

            // Plans one scene, executes the plan frame by frame in order, records FCP7 keyframes,
            // queues the write jobs and releases each frame's bytes. `lastSceneEndFocus` is read
            // throughout and updated only at the end.
            void ProcessCompletedScene(IReadOnlyList<BufferedFrame> frames, bool isSceneCut, bool isContinuation)
            {
                // Plan the crop path for this scene
                var plan = planner.PlanScene(frames, isSceneCut, isContinuation, lastSceneEndFocus);

                // The first and last frame of each segment, plus the tracking points of a
                // track segment, get a keyframe for the FCP7 XML.
                var keyframeIndices = new HashSet<int>();
                foreach (var segment in plan.Segments)
                {
                    // `EndFrameIndex` is exclusive, e.g. a segment covering 100..130 gets
                    // keyframes at 100 and 129.
                    var lastFrame = segment.EndFrameIndex - 1;
                    keyframeIndices.Add(segment.StartFrameIndex);
                    keyframeIndices.Add(lastFrame);
                    if (segment.Transition == FocusTransition.Track && segment.TrackingPoints != null)
                    {
                        foreach (var (tFrame, _) in segment.TrackingPoints)
                            keyframeIndices.Add(tFrame);
                    }
                }

                foreach (var frame in frames)
                {
                    // `cropX` is the crop's left edge in source pixels, the same x that the
                    // writers use for cutting and that the FCP7 keyframes record.
                    var cropX = viewport.ExecutePlan(frame.FrameIndex, plan, lastSceneEndFocus);

                    // Record a keyframe for FCP7 XML at segment edges and tracking points
                    if (keyframeIndices.Contains(frame.FrameIndex))
                    {
                        cropKeyframes.Add(new Fcp7XmlExporter.CropKeyframe(frame.FrameIndex, cropX));
                    }

                    var frameBytes = frame.FrameData;

                    // Only frames that carry `DetectionInfo` get a debug job, that is, detection
                    // frames in debug mode, and only when the debug video was created.
                    if (debugWriter != null && frame.DetectionInfo != null)
                    {
                        // Maps detection coordinates back to source pixels, e.g. 1920/640 = 3, so
                        // a box edge at x=100 becomes 300.
                        var scaleX = (float)dib.Width / detectionWidth;
                        var scaleY = (float)dib.Height / detectionHeight;
                        var scaledFaces = frame.DetectionInfo.Faces.Select(f => new Detection(
                            f.X1 * scaleX, f.Y1 * scaleY, f.X2 * scaleX, f.Y2 * scaleY,
                            f.Confidence, f.ClassId)).ToList();
                        var scaledPersons = frame.DetectionInfo.Persons.Select(p => new Detection(
                            p.X1 * scaleX, p.Y1 * scaleY, p.X2 * scaleX, p.Y2 * scaleY,
                            p.Confidence, p.ClassId)).ToList();
                        var scaledMotionCenter = frame.DetectionInfo.MotionCenter != null
                            ? ((float, float)?)(frame.DetectionInfo.MotionCenter.Value.Item1 * scaleX, frame.DetectionInfo.MotionCenter.Value.Item2 * scaleY)
                            : null;
                        var scaledSignals = frame.DetectionInfo.Signals.Select(s => new WeightedSignal(
                            s.X * scaleX, s.Y * scaleY, s.Weight, s.Source)).ToList();
                        var scaledFiltered = frame.DetectionInfo.FilteredFaces?.Select(f => new Detection(
                            f.X1 * scaleX, f.Y1 * scaleY, f.X2 * scaleX, f.Y2 * scaleY,
                            f.Confidence, f.ClassId)).ToList();
                        var scaledBalls = frame.DetectionInfo.Balls?.Select(b => new Detection(
                            b.X1 * scaleX, b.Y1 * scaleY, b.X2 * scaleX, b.Y2 * scaleY,
                            b.Confidence, b.ClassId)).ToList();
                        var scaledLowPriority = frame.DetectionInfo.LowPriorityObjects?.Select(o => new Detection(
                            o.X1 * scaleX, o.Y1 * scaleY, o.X2 * scaleX, o.Y2 * scaleY,
                            o.Confidence, o.ClassId)).ToList();
                        var scaledFilteredLowPriority = frame.DetectionInfo.FilteredLowPriorityObjects?.Select(o => new Detection(
                            o.X1 * scaleX, o.Y1 * scaleY, o.X2 * scaleX, o.Y2 * scaleY,
                            o.Confidence, o.ClassId)).ToList();
                        // Tracked entries are matched to the original list with `IndexOf`, so they
                        // reuse the already scaled copy; an entry that is not found keeps its
                        // detection-space box.
                        var origPersons = frame.DetectionInfo.Persons; // reference list for index lookup
                        
                        var scaledTrackedPersons = frame.DetectionInfo.TrackedPersons?.Select(tp =>
                        {
                            int idx = origPersons.IndexOf(tp.Detection);
                            var scaled = idx >= 0 ? scaledPersons[idx] : tp.Detection;
                            return new TrackedDetection(tp.TrackId, scaled, tp.Age, tp.TimeSinceUpdate);
                        }).ToList();
                        var origBalls = frame.DetectionInfo.Balls; // reference list for index lookup
                        var scaledTrackedBalls = frame.DetectionInfo.TrackedBalls?.Select(tb =>
                        {
                            // With no ball list the index is -1, so tracked balls stay unscaled.
                            int idx = origBalls?.IndexOf(tb.Detection) ?? -1;
                            var scaled = idx >= 0 ? scaledBalls![idx] : tb.Detection;
                            return new TrackedDetection(tb.TrackId, scaled, tb.Age, tb.TimeSinceUpdate);
                        }).ToList();
                        
                        // The segment that contains this frame, or the last segment otherwise;
                        // `[^1]` needs the plan to have at least one segment.
                        var currentSegment = plan.Segments.FirstOrDefault(s => frame.FrameIndex >= s.StartFrameIndex && frame.FrameIndex < s.EndFrameIndex)
                                            ?? plan.Segments[^1];
                        var scaledInfo = new DetectionInfo(
                            scaledFaces,
                            frame.DetectionInfo.FaceTalkingStatus,
                            frame.DetectionInfo.FaceAccumulatedScores,
                            frame.DetectionInfo.HasClearTalker,
                            scaledPersons,
                            scaledMotionCenter,
                            scaledSignals,
                            currentSegment.Target,
                            scaledFiltered,
                            frame.DetectionInfo.FaceMARValues,
                            scaledBalls,
                            null, null,
                            scaledLowPriority,
                            scaledFilteredLowPriority,
                            frame.DetectionInfo.FocusPersonTrackId,
                            scaledTrackedPersons,
                            scaledTrackedBalls,
                            frame.DetectionInfo.UsedLandmarks);

                        // A counter that runs across all scenes, so debug frames get consecutive
                        // numbers for the debug video.
                        var debugSeq = debugFrameIndex++;
                        // The debug job and the crop job below share the same frame byte array.
                        writeQueue.Add(new WriteJob(frameBytes, frame.FrameIndex, cropX, IsDebug: true, scaledInfo, debugSeq, frame.SceneResult.BoundaryType, currentSegment.Transition));
                    }

                    // One crop job per frame regardless of debug mode, picked up by whichever writer thread is free.
                    if (croppedFramesDir != null || previewWriter != null)
                    {
                        // A crop job is queued only when there is a sink for it: the JPEG folder
                        // or the preview video.
                        writeQueue.Add(new WriteJob(frameBytes, frame.FrameIndex, cropX, IsDebug: false, null, 0, BoundaryType.None, FocusTransition.Hold));
                    }

                    // The buffered frame drops its reference; the array stays alive only through
                    // the queued jobs until a writer is done with them.
                    frame.FrameData = null!;
                }

                // Track last focus for smooth transition to next scene
                if (plan.Segments.Count > 0)
                    lastSceneEndFocus = plan.Segments[^1].Target;
            }

            // The writers start before decoding so the queue drains while frames are produced;
            // `LongRunning` suits threads that mostly block on the queue.
            var writerTasks = new List<Task>(writerCount);
            for (int i = 0; i < writerCount; i++)
                writerTasks.Add(Task.Factory.StartNew(DrainQueue, TaskCreationOptions.LongRunning));

            try
            {
                await foreach (var frameData in DibModules.GetBgraFrames(inputPath, token))
                {
                    // The reported duration is raised if `dib` reports a longer one while indexing
                    // goes on.
                    if (dib.Duration > _duration) _duration = dib.Duration;
                    var bs = Stopwatch.GetTimestamp();
                    // Every frame goes to the boundary detector, whether or not detection runs on
                    // it.
                    boundaryDetector.WriteSample(frameData, dib.Width, dib.Height);
                    boundaryTime += Stopwatch.GetElapsedTime(bs);
                    var bufferedFrame = new BufferedFrame
                    {
                            FrameData = frameData.ToArray(),
                            FrameIndex = frameIndex
                    };

                    // E.g. at 30 fps the interval is 3, so frames 0, 3, 6… are detected; at 29.97
                    // fps it is 2, and below 20 fps it is 1, so every frame is detected.
                    if (frameIndex % detectionInterval == 0)
                    {
                        var ds = Stopwatch.GetTimestamp();
                        SkiaRenderer.Downscale(frameData, dib.Width, dib.Height, detectionScratch, detectionWidth, detectionHeight);
                        downscaleTime += Stopwatch.GetElapsedTime(ds);

                        var ss = Stopwatch.GetTimestamp();
                        // The previous focus is passed in detection coordinates as a prior,
                        // together with the crop width in detection pixels.
                        var di = engine.Detect(detectionScratch, detectionWidth, detectionHeight, lastDetectionFocus, frameIndex, detectionDisplayWidth);
                        detectionTime += Stopwatch.GetElapsedTime(ss);

                        // The next detection's prior prefers the focus computed without motion and
                        // falls back to the fused focus.
                        lastDetectionFocus = di.FusedFocusNoMotion ?? di.FusedFocus;
                        bufferedFrame.DetectionFocus = di.FusedFocus;
                        bufferedFrame.ScaledFocus = viewport.ScaleFocus(di.FusedFocus, detectionWidth, detectionHeight);
                        if (di.FusedFocusNoMotion != null)
                        {
                            bufferedFrame.ScaledFocusNoMotion = viewport.ScaleFocus(di.FusedFocusNoMotion, detectionWidth, detectionHeight);
                        }

                        bufferedFrame.HasClearTalker = di.HasClearTalker;
                        bufferedFrame.FocusPersonTrackId = di.FocusPersonTrackId;
                        if (di.ClearTalkerFocus != null)
                        {
                            bufferedFrame.ScaledClearTalkerFocus = viewport.ScaleFocus(di.ClearTalkerFocus, detectionWidth, detectionHeight);
                        }
                        if (di.MotionCenter != null)
                        {
                            var motionScaleX = (float)dib.Width / detectionWidth;
                            var motionScaleY = (float)dib.Height / detectionHeight;
                            bufferedFrame.ScaledMotionCenter = (di.MotionCenter.Value.Item1 * motionScaleX, di.MotionCenter.Value.Item2 * motionScaleY);
                        }
                        if (di.Faces != null && di.Faces.Count > 0)
                        {
                            var fScaleX = (float)dib.Width / detectionWidth;
                            var fScaleY = (float)dib.Height / detectionHeight;
                            // Faces are stored as centre x, centre y and half-width in source
                            // pixels, e.g. X1=100 and X2=140 at scale 3 gives a half-width of 60.
                            bufferedFrame.ScaledFaces = di.Faces
                                .Select(face => (face.CenterX * fScaleX, face.CenterY * fScaleY, (face.X2 - face.X1) / 2f * fScaleX))
                                .ToList();
                        }
                        // The full detection result is kept only in debug mode, and it is what
                        // later produces the debug jobs.
                        if (debugMode)
                        {
                            bufferedFrame.DetectionInfo = di;
                        }
                    }

                    // Enqueued before `ProcessPendingFrames`, so the frame is already waiting if
                    // the detector's result for it comes out in this call.
                    pendingFrames.Enqueue(bufferedFrame);

                    ProcessPendingFrames();

                    // Set before the increment, so the last frame reports (N-1)/N.
                    _progress = (double)frameIndex / dib.VirtualFrameCount;
                    frameIndex++;

                    // E.g. 300 frames at 30 fps is 10 s of video; in 5 s of wall time that is 60
                    // fps and 2.00x realtime.
                    if (frameIndex % 50 == 0)
                    {
                        var elapsed = Stopwatch.GetElapsedTime(overallStart);
                        var elapsedSpan = elapsed.TotalSeconds;
                        var fps = frameIndex / elapsedSpan;
                        var timeProcessed = frameIndex / dib.FrameRate;
                        var processingRate = timeProcessed / elapsedSpan;
                        _processingRate = processingRate;

                        Log.Information($"{frameIndex}/{dib.VirtualFrameCount} frames | {timeProcessed:F1}s/{dib.Duration:F1}s | {fps:F1} fps | {processingRate:F2}x realtime");
                    }
                }

                // Indexing and VAD must finish before the boundary detector is flushed and the
                // last scenes are planned.
                await indexing;
                await vad.Completion;

                // Flush the boundary detector at end of stream.
                boundaryDetector.WriteSample(null, 0, 0);
                // After the null end-of-stream sample the detector returns its remaining results;
                // any partial scene left over is planned with the current cut flag.
                ProcessPendingFrames();
                if (sceneBuffer.Count > 0)
                    ProcessCompletedScene(sceneBuffer.Frames, nextSceneIsHardCut, isContinuation: !nextSceneIsHardCut);
            }
            finally
            {
                // Drain the frame writers before finishing the outputs.
                var drainStart = Stopwatch.GetTimestamp();
                // Done in `finally` so the writer threads leave their loops even after
                // cancellation or a decode failure; without it, awaiting them would never finish.
                writeQueue.CompleteAdding();
                try
                {
                    await Task.WhenAll(writerTasks);
                }
                catch
                {
                    // Writer failures are captured in writerException and rethrown below.
                }
                // Disposed only after every writer has stopped enumerating the queue.
                writeQueue.Dispose();
                tDrain = Stopwatch.GetElapsedTime(drainStart);
            }

            // Checked before cancellation, so a writer failure wins over a pending cancel.
            if (writerException != null)
            {
                throw new InvalidOperationException(
                    $"Frame writer failed after writing {framesWritten} frames",
                    writerException);
            }

            // Cancellation is honoured only after the writers have drained.
            token.ThrowIfCancellationRequested();

            Log.Information("Finalizing...");
            // Stop the wall clock once the frame loop has fully drained, before the
            // export and encoder steps below.
            var processingElapsed = Stopwatch.GetElapsedTime(overallStart);
            var processingElapsedSpan = processingElapsed.TotalSeconds;
            // E.g. 900 frames in 20 s is 45 fps; 900 frames at 30 fps is 30 s of video, giving
            // 1.50x realtime.
            var avgFps = frameIndex / processingElapsedSpan;
            var timeProcessedSeconds = frameIndex / dib.FrameRate;
            var avgProcessingRate = timeProcessedSeconds / processingElapsedSpan;
            Log.Information($"{frameIndex} frames in {processingElapsedSpan:F1}s | avg {avgFps:F1} fps | {avgProcessingRate:F2}x realtime");
            Log.Information($"  VAD time: {vadElapsed?.TotalSeconds:F2}s");
            Log.Information($"  Boundary detection time: {boundaryTime.TotalSeconds:F2}s");
            if (debugMode)
            {
                Log.Information($"    Histogram time: {boundaryDetector.HistogramTime.TotalSeconds:F2}s");
                Log.Information($"    Delta time: {boundaryDetector.DeltaTime.TotalSeconds:F2}s");
                Log.Information($"    Threshold/floor time: {boundaryDetector.ThresholdTime.TotalSeconds:F2}s");
                Log.Information($"    Score time: {boundaryDetector.ScoreTime.TotalSeconds:F2}s");
                Log.Information($"    Sharpness time: {boundaryDetector.SharpnessTime.TotalSeconds:F2}s");
            }
            Log.Information($"  Downscale time: {downscaleTime.TotalSeconds:F2}s");
            Log.Information($"  Detection total time: {detectionTime.TotalSeconds:F2}s");
            if (debugMode)
            {
                Log.Information($"    Preprocess time: {engine.PreprocessTime.TotalSeconds:F2}s");
                Log.Information($"    YOLO time: {engine.YoloTime.TotalSeconds:F2}s");
                Log.Information($"    Face time: {engine.FaceTime.TotalSeconds:F2}s");
                Log.Information($"    MAR time: {engine.MarTime.TotalSeconds:F2}s");
                Log.Information($"    Motion time: {engine.MotionTime.TotalSeconds:F2}s");
                Log.Information($"    TextDet time: {engine.TextDetTime.TotalSeconds:F2}s");
            }
            Log.Information($"  Frame write drain time: {tDrain.TotalSeconds:F2}s ({framesWritten} frames written)");

            // `FinishVideo` logs encoder failures instead of throwing, so a failed video does not
            // stop the exports below.
            await FinishVideo(debugWriter, "debug");
            token.ThrowIfCancellationRequested();
            await FinishVideo(previewWriter, "preview");
            token.ThrowIfCancellationRequested();

            if (!string.IsNullOrWhiteSpace(_configuration.outputs?.fcp7XmlOutputFilePath))
            {
                Log.Information("Exporting FCP7 XML... ");
                try
                {
                    // Uses the full frame count, the crop size and the keyframes collected across
                    // all scenes; a failure is logged and rethrown.
                    Fcp7XmlExporter.Export(
                        _configuration.outputs?.fcp7XmlOutputFilePath,
                        Path.GetFullPath(inputPath),
                        dib.Width,
                        dib.Height,
                        dib.FrameRate,
                        frameIndex,
                        zoomNumerator,
                        zoomDenominator,
                        viewport.CropWidth,
                        viewport.CropHeight,
                        dib.AudioChannels,
                        cropKeyframes);
                    Log.Information($"Written FCP7 XML to: ({_configuration.outputs?.fcp7XmlOutputFilePath})");
                }
                catch (Exception ex)
                {
                    Log.Information($"Failed to write FCP7 XML: {ex.Message}");
                    throw;
                }
            }

            token.ThrowIfCancellationRequested();

            if (!string.IsNullOrWhiteSpace(_configuration.outputs?.cmlOutputFilePath))
            {
                Log.Information("Exporting CML... ");
                try
                {
                    // `croppedFramesDir` is set under the same condition as this block, and the
                    // glob matches the `prefix_NNNNNN.jpg` names the writers produced.
                    var cmlGlob = $"{prefix ?? "crop"}_*.jpg";
                    var sourceImageFullGlobPath = Path.GetFullPath(Path.Combine(croppedFramesDir!, cmlGlob));
                    var sourceVideoFullPath = Path.GetFullPath(inputPath);

                    CmlExporter.Export(
                        _configuration.outputs?.cmlOutputFilePath,
                        sourceVideoFullPath,
                        sourceImageFullGlobPath,
                        frameIndex,
                        dib.FrameRate);

                    Log.Information($"Wrote CML to: {_configuration.outputs?.cmlOutputFilePath}");
                }
                catch (Exception ex)
                {
                    Log.Information($"Failed to write CML: {ex.Message}");
                    throw;
                }
            }

            token.ThrowIfCancellationRequested();

            // One-line summary of the run, including which models and services were actually
            // active.
            Log.Information($"{Path.GetFileName(inputPath)} | {dib.Width}x{dib.Height} -> {viewport.CropWidth}x{viewport.CropHeight} ({ratioLabel}) | {dib.Duration:F1}s input | {frameIndex} frames | {processingElapsedSpan:F1}s elapsed | {avgFps:F1} fps | {avgProcessingRate:F2}x realtime | device:{engine.Device} face:{(engine.HasFaceModel ? "on" : "off")} person:{(engine.HasPersonModel ? "on" : "off")} llm:{(llmConnected ? "on" : "off")} vad:{(vad.IsAvailable ? "on" : "off")} landmarks:{(faceLandmarks.IsAvailable ? "on" : "off")} textdet:{(textDetection.IsAvailable ? "on" : "off")}");
            Log.Information("Done!");
        }

        public double GetDuration()
        {
            return _duration;
        }

        /// <summary>
        /// Truncates to a whole percent, e.g. 0.999 reports 99.
        /// </summary>
        public int GetProgress()
        {
            return (int)(_progress * 100);
        }

        public double GetProcessingRate()
        {
            return _processingRate;
        }

        public int GetModelDownloadProgress()
        {
            return 100;
        }

        /// <summary>
        /// Registers the ONNX Runtime CUDA DLL directories, logging through the global logger.
        /// </summary>
        public static void LoadCudaDlls()
        {
            CudaLoader.AddOrtCudaDllDirectories(Log.Logger);
        }

        /// <summary>
        /// On Windows this reads `NumberOfProcessors` from WMI, and the last returned object wins;
        /// on every other platform it returns 1, so `Reframe` treats all logical cores as one
        /// socket.
        /// </summary>
        public static int GetPhysicalSocketCount()
        {
            var socketCount = 1;
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                using var searcher = new System.Management.ManagementObjectSearcher("Select NumberOfProcessors from Win32_ComputerSystem");
                foreach (System.Management.ManagementBaseObject obj in searcher.Get())
                    socketCount = int.Parse(obj["NumberOfProcessors"]?.ToString() ?? "1");
            }
            return socketCount;
        }

        /// <summary>
        /// One frame's queued work: the raw BGRA bytes plus the crop/debug metadata captured
        /// at enqueue time. A writer thread picks this up, renders it and hands it to its
        /// DibVideoWriter.
        /// </summary>
        private sealed record WriteJob(
            byte[] FrameData,
            int FrameIndex,
            int CropX,
            bool IsDebug,
            DetectionInfo? ScaledDebug,
            int DebugSequenceNumber,
            BoundaryType BoundaryType,
            FocusTransition Transition);

        /// <summary>Render-and-submit helper shared by the debug and preview writers.</summary>
        internal static void WriteOrAbort(DibVideoWriter? writer, int seq, Func<byte[]> render)
        {
            // A null or already faulted writer skips the frame without rendering. A render or
            // submit failure is logged once, on the first fault, and then aborts the writer, so
            // later frames are skipped; no exception leaves this method.
            if (writer == null || writer.IsFaulted) return;
            try
            {
                writer.Submit(seq, render());
            }
            catch (Exception ex)
            {
                if (!writer.IsFaulted)
                    Log.Warning($"Video {writer.OutputPath} failed on frame {seq}: {ex.Message}");
                writer.Abort(ex);
            }
        }

        /// <summary>
        /// A null writer is ignored; encoding failures are logged, not thrown.
        /// </summary>
        internal static async Task FinishVideo(DibVideoWriter? writer, string name)
        {
            if (writer == null) return;
            Log.Information("Encoding " + name + " video... ");
            try
            {
                await writer.CompleteAsync();
                Log.Information($"Encoding {name} video done: ({writer.OutputPath}, {writer.FramesWritten} frames)");
            }
            catch (Exception ex)
            {
                Log.Information("Encoding " + name + " video failed: " + ex.Message);
            }
        }
    }
}
