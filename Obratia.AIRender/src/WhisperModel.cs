using Obratia.Soa.Media;
using Whisper.net;
using System.Text;
using Common;
using DibSwig_CSharp;
using Serilog;
using OnnxInference;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using Obratia.Stanza.AtsRunner;
using System.Diagnostics;
using Obratia.Stanza.AutoTimeStamp;
using Obratia.Llm;
using System.Reflection;

public class WhisperModel
{
    private sealed record PendingDecode(long StartByte, long Position, double ChunkOffsetTime, double RealChunkEndSeconds,
        float[] Floats, long IssuedTimestamp, Task<List<SegmentData>> Decode);

    private List<SttResult> finalResultsList;
    Configuration _configuration;
    DiarizerConfiguration _diarizerConfiguration;
    DibModules dibModules;

    const int SampleRate = 16000;
    const bool MusicProbeEnabled = true;
    const int MusicProbeMaxProbes = 4;
    const double MusicProbeCoarseSeconds = 5.0; // list-search stride for speech onset
    double MusicProbeFineSeconds => NonVerbalRewind;
    const bool KeepLastSegmentWhenTrailingSilence = true;
    const double LastSegmentKeepMarginSeconds = 1.0;
    const double MinDecodeSeconds = 3.0; // whisper's floor: shorter chunks are zero padded
    const int MaxConsecutiveChunkFailures = 10; // past this the stt server is broken, stop skipping

    // shared-audio (f32) pipeline stream: 16 kHz mono float32
    TrimmableStream f32WavStream;
    // 16-bit pipeline stream: same 16 kHz samples in int16 form for the Vosk refine step
    TrimmableStream i16WavStream;

    VoskModel voskModel;

    int _gpuDevice = -1;
    int _diarGpuDevice = -1;
    double EnergyThreshold = 0.0005;
    double VADScoreThreshold = 0.33; // 0.33 seems to be a reasonable threshold
    double MinDuration = 0.25; // minimum duration in seconds for considering silence
    double NonVerbalRewind = 1; // fine probe stride (seconds) of the music probe

    TimeSpan _musicProbeElapsed = TimeSpan.Zero;
    double mediaFileCurrentTime;
    ModelPaths modelPaths;
    string modelBasePath;

    /// <summary>
    /// GPU indices this job's whisper process runs on, null when CPU.
    /// </summary>
    public int[]? GpuDevices => _client?.GpuDevices;

    public List<ISttResultSink> sinks;
    RouterV2OnnxEmbedder? _routedEmbedder;
    SileroVadDetector? _sileroVadDetector;
    bool _useVad;
    bool _usePreviousContext;
    public double transcriptionRate;
    private ISttClient? _client;
    string _fullModelPath;

    // Last-segment keep/discard tally, reported at the end of the job.
    int _keptLastCount;
    int _discardedLastCount;

    // Music-probe accounting: how many non-music re-decodes ran, how many found speech,
    // how long they cost, and how much audio they had to cover.
    int _musicProbeCount;
    int _musicProbeSpeechCount;
    int _musicProbeNoSpeechCount;
    double _musicProbeAudioSeconds;
    double _musicInputSeconds;
    double _mainDecodeAudioSeconds; // bytes handed to the stt service, excluding padding

    // Speculative decode prefetch; on unless sttDecodePrefetch is false.
    const bool DecodePrefetchDefault = true;
    int _prefetchIssued;
    int _decodeCount;
    double _decodeLatencySeconds;
    double _decodeBlockedSeconds;

    // Diarization: the SpeakerDiarizer scans the f32 stream and feeds a timeline;
    // the assigner joins each surviving transcript row against it.
    // Enabled only for runs that ask for speakers.
    SpeakerDiarizer? _diarizer;
    DiarizationTimeline? _diarTimeline;
    SpeakerAssigner? _speakerAssigner;
    CaptionVoiceRefiner? _captionRefiner;
    List<SpeakerProfile>? _profileGallery;
    // the embedder the gallery's vectors are in, which is not always _diarizer.EmbedderName
    string? _profileEmbedder;
    Task? _diarTask;
    const double DiarizerStallSeconds = 60.0;
    bool _stripTurnMarkers;
    int _turnMarkersStripped;
    int _speakerNamesStripped;
    int _piecesEmptiedByStrip;
    // absolute time (original media seconds) through which results have been
    // emitted, so overlapping restarts don't double-emit rows.
    // -inf until the first emit.
    double _lastEmittedEnd = double.NegativeInfinity;

    // Per-word mismatch reported once per process
    static bool _warnedWordMismatch = false;
    // Segments whose tokens carry no text are reported once per process.
    static bool _warnedNoTokenText = false;

    Action<int>? _whisperProgress;
    Action<int>? _downloadProgress;
    Action<string>? _libraryLoaded;

    /// <summary>
    /// The identities matched against the speaker profiles. Empty until identification
    /// has run at the end of the job.
    /// </summary>
    public IReadOnlyList<SpeakerIdentity> SpeakerIdentities { get; private set; } = Array.Empty<SpeakerIdentity>();

    public WhisperModel(Configuration configuration, DibModules dibModules, TrimmableStream f32WavStream, TrimmableStream i16WavStream, VoskModel voskModel)
    {
        _configuration = configuration;
        _diarizerConfiguration = _configuration.diarizerConfiguration ?? new DiarizerConfiguration();
        this.dibModules = dibModules;
        this.f32WavStream = f32WavStream;
        this.i16WavStream = i16WavStream;
        this.voskModel = voskModel;

        finalResultsList = new();
        sinks = new();

        this.mediaFileCurrentTime = 0;
        this.modelPaths = new ModelPaths(configuration);
        this.modelBasePath = modelPaths.ModelPath;
    }

    public void Subscribe(ISttResultSink sink)
    {
        sinks.Add(sink);
    }

    public async Task InitWhisper(CancellationToken token)
    {
        GgmlModelInfo? ggmlModel = GgmlModelInfo.GetModel(_configuration.model.GetValueOrDefault().ToString()) ?? throw new Exception($"couldn't determine STT model type {_configuration?.model}");
        ModelFile modelFile = ggmlModel.Files[0] ?? throw new Exception("couldn't determine STT model file");
        
        // Construct the path: modelBasePath + "/" + fileName
        _fullModelPath = Path.Combine(this.modelBasePath, GgmlModelInfo.GetFileName(modelFile));

        // Download model if it doesn't exist
        if (!await Downloader.Validate(_fullModelPath, modelFile, token))
        {
            Log.Information("Downloading Model " + _fullModelPath + "...");
            
            int lastProgress = 0;
            var isSuccess = await Downloader.Download(modelFile, _fullModelPath, token, progress =>
            {
                if (progress != null && progress > lastProgress)
                {
                    Log.Information($"STT download progress: {progress}%");
                    _downloadProgress?.Invoke(progress.Value);
                    lastProgress = progress.Value;
                }
            });
            
            if (isSuccess)
                Log.Information("Downloaded Model.");
            else
                throw new Exception("Failed to download model.");
        }
        else
        {
            Log.Information("Model already exists.");
        }

        if (_configuration.allowModelSharing == true
            && _configuration.sharedRouterPort.HasValue
            && SttRouterSelection.UseRouter)
        {
            Log.Information(
                "STT V2 router enabled: port={port} allowDuplicate={dup}",
                _configuration.sharedRouterPort.Value,
                _configuration.allowDuplicateModelInstances == true);
            _client = new RouterV2SttClient(
                _configuration.sharedRouterPort.Value,
                _configuration.allowDuplicateModelInstances == true,
                _configuration,
                modelBasePath);
            if (_configuration.useGPU == true)
                ApplyDiarizerGpuDefaults();
        }
        else
        {
            // Let GpuManager pick the GPU; fall back to CPU when none can be reserved.
            if (_configuration.useGPU == true)
            {
                try
                {
                    int[] claimed = (await GpuManager.ClaimBestGpus(ggmlModel, 0, false, false, 1.0)).Item1;
                    _gpuDevice = claimed[0];
                    ApplyDiarizerGpuDefaults();
                }
                catch (Exception e)
                {
                    Log.Warning("STT unable to reserve GPU, falling back to CPU: {message}", e.Message);
                }
            }

            _client = new WhisperProcessClient(_configuration, _fullModelPath, gpuDevice: _gpuDevice);
        }

        await _client.EnsureLoaded(token);

        // The VAD model is owned by this instance
        _sileroVadDetector = new SileroVadDetector(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? Directory.GetCurrentDirectory(), "models/silero_vad.onnx"), (float)VADScoreThreshold, SampleRate, (int)(MinDuration * 1_000), 30f, 500, 250);
    }

    public async Task ExecuteWhisperProcess(CancellationToken token)
    {
        GpuManager.StartMonitorTask(token);

        // Drain exceptions from Cleanup are suppressed only when the work already failed,
        // so they don't replace the original exception.
        bool faulted = false;
        try
        {
            try
            {
                try
                {
                    dibModules.ConfigureIndexer();
                }
                catch (Exception e) when (e is not OperationCanceledException)
                {
                    Log.Error($"{e.Message} {e.StackTrace} {e.InnerException}");
                    throw;
                }

                try
                {
                    dibModules.Index(token);
                    await Task.WhenAll(
                        InitWhisper(token),
                        voskModel.InitVosk(token)
                        ); // Waits for both tasks to complete

                    if (_client == null) {
                        throw new NullReferenceException("_client == null");
                    }
                }
                catch (Exception e) when (e is not OperationCanceledException)
                {
                    Log.Error(e.StackTrace ?? "No stack trace available");
                    throw new Exception("Transcription failed to start: " + e.Message, e);
                }

                // Diarization is off by default; `diarize` on the run turns it on.
                StartDiarizer(token);

                if (_configuration.chunkDurationSeconds <= 0)
                {
                    throw new Exception("chunkDurationSeconds must be greater than 0");
                }

                int chunkSize = (int)((_configuration.chunkDurationSeconds ?? 30.0 /* seconds */) * SampleRate) /* samples per second */;
                int chunkByteLength = chunkSize * sizeof(float);

                int f32BufferReadIndex = 0;  // start reading for every chunk

                // Throughput is measured over the whole job.
                var jobStartTimestamp = Stopwatch.GetTimestamp();
                int consecutiveSttFailures = 0;

                // Bytes retained when trimming: up to the restart or, when
                // diarizing, the end of the samples the diarizer still needs.
                long Retention(long restart) => _diarizer == null
                    ? restart
                    : Math.Min(restart, _diarizer.CursorBytes - chunkByteLength);

                // The decode issued ahead by the previous iteration's prefetch, if any.
                PendingDecode? pending = null;
                try
                {
                    // The loop keeps going while a prefetched decode is still pending, while
                    // indexing may deliver more audio, or while unread bytes remain; a prefetched
                    // decode is always consumed before the loop can exit.
                    while (pending != null || dibModules.dibStillIndexing || f32WavStream.Position > f32BufferReadIndex)
                    {
                        token.ThrowIfCancellationRequested();

                        if (pending == null)
                        {
                            if (dibModules.dibStillIndexing && f32WavStream.Position - f32BufferReadIndex < chunkByteLength)
                            {
                                // Not enough audio yet; wait for indexing to deliver more.
                                Log.Information($"waiting for more audio: have {(f32WavStream.Position - f32BufferReadIndex) / sizeof(float) / (double)SampleRate:F2}s, need {_configuration.chunkDurationSeconds ?? 30.0}s");
                                await Task.Delay(1000, token);
                                continue;
                            }

                            pending = StartDecode(f32BufferReadIndex, Math.Min(f32WavStream.Position, f32BufferReadIndex + chunkByteLength), token);
                        }

                        PendingDecode chunk = pending;
                        pending = null;

                        long iterationStartTimestamp = Stopwatch.GetTimestamp();

                        long position = chunk.Position; // readBufferSize || indexing-in-progress || end-of-audio
                        double chunkOffsetTime = chunk.ChunkOffsetTime;
                        double realChunkEndSeconds = chunk.RealChunkEndSeconds;
                        float[] floats = chunk.Floats;

                        f32BufferReadIndex = (int)chunk.StartByte;
                        mediaFileCurrentTime = chunkOffsetTime; // for the current file progress
                        _whisperProgress?.Invoke(GetProgress());

                        List<SttResult> resultsList = new();
                        // Per-segment word timings, keyed by the SttResult.
                        var wordsBySegment = new Dictionary<SttResult, List<WhisperWord>>();
                        // The decode's own end where refinement moved a result's end.
                        var decodeEndBySegment = new Dictionary<SttResult, double>();

                        List<SegmentData> segmentResults;
                        double decodeSeconds;
                        double blockedSeconds;
                        try
                        {
                            var blockedFrom = Stopwatch.GetTimestamp();
                            segmentResults = await chunk.Decode;
                            blockedSeconds = Stopwatch.GetElapsedTime(blockedFrom).TotalSeconds;
                            decodeSeconds = Stopwatch.GetElapsedTime(chunk.IssuedTimestamp).TotalSeconds;
                            _decodeCount++;
                            _decodeLatencySeconds += decodeSeconds;
                            _decodeBlockedSeconds += blockedSeconds;
                        }
                        catch (SttReproducibleFailureException e)
                        {
                            // The counter is reset only after a chunk decodes, so only
                            // back-to-back failures reach the limit.
                            if (++consecutiveSttFailures >= MaxConsecutiveChunkFailures)
                            {
                                throw new Exception(
                                    $"STT failed on {consecutiveSttFailures} consecutive chunks (last at {chunkOffsetTime:F2}s); server appears broken: {e.Message}", e);
                            }

                            // Skip forward without committing anything: slide the window 6 s ahead.
                            long skipAheadBytes = 192_000; // 6 s
                            long nextStartByte = Math.Min(position, f32BufferReadIndex + skipAheadBytes);
                            Log.Warning("chunk at {t:F2}s reproducibly crashed stt ({msg}); skipping forward to {to:F2}s to recover ({n}/{max} consecutive)",
                                chunkOffsetTime, e.Message, nextStartByte / (double)sizeof(float) / SampleRate, consecutiveSttFailures, MaxConsecutiveChunkFailures);
                            f32BufferReadIndex = (int)nextStartByte;

                            // Trimming here mirrors the end of the loop body, so a run of skipped
                            // chunks does not let the streams grow without bound.
                            long skipRetain = Retention(f32BufferReadIndex - chunkByteLength);
                            f32WavStream.Trim(skipRetain);
                            // The int16 stream holds the same samples at 2 bytes each, so the f32
                            // byte offset divided by sizeof(short) is twice the matching int16
                            // byte offset; this keeps more of the int16 stream than the f32
                            // retention would.
                            i16WavStream.Trim((f32BufferReadIndex - chunkByteLength) / sizeof(short));
                            continue;
                        }

                        foreach (SegmentData segment in segmentResults)
                        {
                            string segmentText = segment.Text;
                            double startSeconds = segment.Start.TotalSeconds + chunkOffsetTime;
                            double endSeconds = segment.End.TotalSeconds + chunkOffsetTime;

                            // Skip segments that start inside the zero padding.
                            if (startSeconds >= realChunkEndSeconds)
                            {
                                Log.Debug("skip segment in zero-padding [{start:F2}s]: {text}", startSeconds, segmentText.Trim());
                                continue;
                            }

                            float probability = segment.Probability;
                            double? dtwStartSeconds = null;
                            double? dtwEndSeconds = null;
                            // Set when the DTW timestamps replace the segment's boundaries;
                            // refinement is skipped then.
                            bool dtwSpansWindow = false;

                            if (_configuration.useDtwTiming ?? true)
                            {
                                // DTW timestamps are in hundredths of a second relative to the
                                // window start; -1 marks a token without one.
                                long? DtwStart = segment.Tokens.FirstOrDefault(token => token.DtwTimestamp > -1)?.DtwTimestamp; // 10ms scale
                                WhisperToken? lastToken = segment.Tokens.LastOrDefault(token => token.DtwTimestamp > -1);

                                long? lastTokenEnd = lastToken == null ? null : DtwEndTimestamp(segment, lastToken);
                                long? DtwEnd =
                                    (lastTokenEnd > 0)
                                    ? lastTokenEnd // sometimes only 1 valid timestamp is passed (ie sample/jfk.wav)
                                    : lastToken?.DtwTimestamp;

                                if (DtwStart != null && DtwEnd != null
                                    && DtwEnd >= DtwStart)
                                {
                                    double startFromDtw = (double)DtwStart / 100; // centi-seconds
                                    dtwStartSeconds = startFromDtw + chunkOffsetTime;

                                    double endFromDtw = (double)DtwEnd / 100; // centi-seconds
                                    dtwEndSeconds = endFromDtw + chunkOffsetTime;


                                    // DTW replaces the boundaries only when they span a positive
                                    // length; equal start and end would give a zero-length row.
                                    if (dtwEndSeconds > dtwStartSeconds)
                                    {
                                        startSeconds = (double)dtwStartSeconds;
                                        endSeconds = (double)dtwEndSeconds;
                                        dtwSpansWindow = true;
                                    }
                                }
                            }

                            double decodeEndSeconds = endSeconds; // true decode end, before refinement moves `endSeconds`
                            // Refinement runs only when DTW did not set the boundaries, and never
                            // on non-verbal tags, which have no words to align.
                            if (dibModules.refineTiming && !dtwSpansWindow && !IsNonVerbalResult(segmentText))
                            {
                                // The int16 stream is 2 bytes per sample, so seconds times 16000
                                // times 2 gives its byte offset; the range is widened by
                                // Recognizer.Overlap on both sides and clamped to what has been
                                // written.
                                long byteStart = (long)Math.Max((startSeconds - Recognizer.Overlap) * SampleRate * 2, 0);
                                long byteEnd = (long)Math.Min((endSeconds + Recognizer.Overlap) * SampleRate * 2, i16WavStream.Position);
                                byte[] bytes16 = i16WavStream.GetBuffer(byteStart, byteEnd - byteStart);

                                voskModel.recognizer?.AlignSegment(segmentText, ref startSeconds, ref endSeconds, bytes16);
                            }

                            TimeCode startTimeCode = dibModules.VideoTimeCodeAt(startSeconds);
                            TimeCode endTimeCode = dibModules.VideoTimeCodeAt(endSeconds);

                            // Energy is computed on the window's own samples, so times are made
                            // relative to the window start.
                            double energy = ComputeEnergy(floats, startSeconds - chunkOffsetTime, endSeconds - chunkOffsetTime);

                            var result = new SttResult
                            {
                                Text = segmentText,
                                Start = startSeconds,
                                End = endSeconds,
                                Confidence = probability,
                                ProfanityDetected = false,
                                Energy = energy,
                                DtwStart = dtwStartSeconds,
                                DtwEnd = dtwEndSeconds,
                                TokenCount = segment.Tokens.Length,
                                StartTimeCode = startTimeCode,
                                EndTimeCode = endTimeCode,
                            };

                            if (_speakerAssigner != null)
                            {
                                var words = BuildWords(segment, chunkOffsetTime, segmentText);
                                if (words != null)
                                    wordsBySegment[result] = words;
                            }

                            // Only results whose end was moved by refinement are recorded;
                            // DecodeEndOf falls back to End for the rest.
                            if (endSeconds != decodeEndSeconds)
                                decodeEndBySegment[result] = decodeEndSeconds;

                            resultsList.Add(result);
                        }

                        // Past here every segment was decoded.
                        consecutiveSttFailures = 0;

                        int originalIndex = f32BufferReadIndex;

                        // With two or more results the restart moves to the end of the last kept
                        // result, so the final few seconds are decoded again in the next window.
                        if (resultsList.Count >= 2)
                        {
                            SttResult lastResult = resultsList[^1];
                            SttResult result;
                            // Trailing silence is measured against the decode's own end, not a
                            // refined end, so refinement cannot change the keep/discard decision;
                            // e.g. a window ending at 30.0 s whose last decode ends at 28.6 s
                            // leaves 1.4 s, and the segment is kept.
                            double trailingSilence = position / (double)sizeof(float) / SampleRate - DecodeEndOf(lastResult, decodeEndBySegment);

                            // A last segment that runs close to the window edge may be cut
                            // mid-word; dropping it and restarting at the previous segment's end
                            // lets the next window decode it whole.
                            if (trailingSilence >= LastSegmentKeepMarginSeconds)
                            {
                                result = lastResult;
                                _keptLastCount++;
                                Log.Debug("keep last segment (trailing silence {trailing:F2}s >= {margin:F2}s): {{ Text = {text}, Start = {start:F2}, End = {end:F2} }}",
                                    trailingSilence, LastSegmentKeepMarginSeconds, lastResult.Text.Trim(), lastResult.Start, lastResult.End);
                            }
                            else
                            {
                                resultsList.RemoveAt(resultsList.Count - 1);
                                result = resultsList[^1];
                                _discardedLastCount++;
                                Log.Debug("discard last segment (trailing silence {trailing:F2}s < {margin:F2}s): {{ Text = {text}, Start = {start:F2}, End = {end:F2} }}",
                                    trailingSilence, LastSegmentKeepMarginSeconds, lastResult.Text.Trim(), lastResult.Start, lastResult.End);
                            }

                            if (result.Energy > EnergyThreshold)
                            {
                                // The restart byte is the decode end in absolute seconds times
                                // 16000 samples times 4 bytes; e.g. 28.6 s gives 1,830,400.
                                f32BufferReadIndex = (int)(DecodeEndOf(result, decodeEndBySegment) * SampleRate) * sizeof(float); // absolute seconds; sample conversion lives here only
                            }
                            else
                            {
                                f32BufferReadIndex = (int)position; // continue at endOfAudio
                            }
                        }
                        else if (resultsList.Count == 1)
                        {
                            // A single music tag/indicator may hide speech: probe for
                            // speech inside the window before dropping it.
                            SttResult first = resultsList.First();
                            // A lone non-verbal tag over a loud window may cover speech that
                            // starts partway through, so the window is probed before the tag is
                            // accepted.
                            if (IsNonVerbalResult(first.Text))
                            {
                                // A quiet tag is taken as is, with no probing; the restart moves
                                // to the end of the window.
                                if (first.Energy > EnergyThreshold)
                                {
                                    long? musicBoundary;
                                    try
                                    {
                                        musicBoundary = await FindMusicSpeechBoundary(originalIndex, position, chunkByteLength, token);
                                    }
                                    catch (SttReproducibleFailureException e)
                                    {
                                        // the probes decode the same audio, so a failing span also
                                        // trips them; accept the tag for the whole window instead.
                                        Log.Warning("music probe reproducibly crashed whisper ({msg}); accepting '{text}' for whole window", e.Message, first.Text.Trim());
                                        musicBoundary = null;
                                    }
                                    if (musicBoundary == null)
                                    {
                                        f32BufferReadIndex = (int)position;
                                        Log.Debug("music probe: '{text}' all non-verbal, advance past whole window to {pos:F2}s", first.Text.Trim(), position / (double)sizeof(float) / SampleRate);
                                    }
                                    else
                                    {
                                        // The tag holds only up to the boundary: cap its range
                                        // there and restart at the boundary.
                                        double boundarySeconds = musicBoundary.Value / (double)sizeof(float) / SampleRate;
                                        // The tag's end is capped at the boundary so it does not
                                        // overlap the speech decoded from there on.
                                        first.End = Math.Min(first.End, boundarySeconds);
                                        f32BufferReadIndex = (int)musicBoundary.Value; // the first real transcript begins here
                                        Log.Debug("music probe: '{text}' capped at {boundary:F2}s, rewind to recover masked speech", first.Text.Trim(), boundarySeconds);
                                    }
                                    // Counts only the audio taken as music, which is the
                                    // denominator of the music-probe overlap metric.
                                    _musicInputSeconds += (f32BufferReadIndex - originalIndex) / (double)sizeof(float) / SampleRate;
                                }
                                else
                                {
                                    f32BufferReadIndex = (int)position; // continue at endOfAudio
                                }
                            }
                            else if (first.Energy > EnergyThreshold)
                            {
                                f32BufferReadIndex = (int)(DecodeEndOf(first, decodeEndBySegment) * SampleRate) * sizeof(float); // absolute seconds; sample conversion lives here only
                            }
                            else
                            {
                                f32BufferReadIndex = (int)position; // continue at endOfAudio
                            }
                        }
                        else if (resultsList.Count == 0)
                        {
                            f32BufferReadIndex = (int)position; // continue at endOfAudio
                        }

                        // A restart at or before the old start would decode the same window
                        // forever; with refinement on, a restart behind the start is treated the
                        // same way.
                        if (f32BufferReadIndex == originalIndex || ((dibModules.refineTiming) && f32BufferReadIndex < originalIndex))
                        {
                            // 64,000 bytes are 16,000 float samples, one second of audio.
                            f32BufferReadIndex = originalIndex + 64_000; // If no speech was detected, advance readIndex beyond originalIndex 
                        }

                        // Issue the next window's decode now, so it runs while this chunk's
                        // results are processed.
                        if ((_configuration.sttDecodePrefetch ?? DecodePrefetchDefault)
                            && f32BufferReadIndex < f32WavStream.Position
                            && (!dibModules.dibStillIndexing || f32WavStream.Position - f32BufferReadIndex >= chunkByteLength))
                        {
                            pending = StartDecode(f32BufferReadIndex, Math.Min(f32WavStream.Position, f32BufferReadIndex + chunkByteLength), token);
                            _prefetchIssued++;
                        }

                        // Trim what lies more than one window behind the restart.
                        long retainedBytes = Retention(f32BufferReadIndex - chunkByteLength);
                        f32WavStream.Trim(retainedBytes);
                        i16WavStream.Trim((f32BufferReadIndex - chunkByteLength) / sizeof(short));

                        // Record per-result VAD scores and flag likely hallucinations.
                        foreach (SttResult sttResult in resultsList)
                        {
                            // Non-verbal tags get a VAD score of 0 so they are never scored as
                            // speech; this does not drop them, since the filters below skip tags.
                            sttResult.VADScore = IsNonVerbalResult(sttResult.Text) ? 0.0 : ComputeVAD(floats, sttResult.Start - chunkOffsetTime, sttResult.End - chunkOffsetTime);
                        }

                        // A result is suspicious only when VAD found little speech and DTW gives
                        // it a span under MinDuration; a result with no DTW compares null and is
                        // never marked here.
                        foreach (SttResult sttResult in resultsList.Where(result => !IsNonVerbalResult(result.Text)
                            && result.VADScore < VADScoreThreshold
                            && result.DtwEnd - result.DtwStart < MinDuration))
                        {
                            sttResult.Suspicious = true;
                        }

                        // Every other result in the window with the same text is also marked,
                        // since a repeated line is a common hallucination pattern.
                        foreach (SttResult sttResult in resultsList.Where(result => result.Suspicious))
                        {
                            foreach (SttResult adjacent in resultsList.Where(r => r.Text == sttResult.Text))
                            {
                                adjacent.Suspicious = true;
                            }
                        }

                    foreach (SttResult result in resultsList)
                    {
                        if (_configuration.removeAllNonVerbalResults == true)
                        {
                            result.Text = Aligner.RemoveNonVerbalResults(result.Text);

                            if (string.IsNullOrEmpty(result.Text))
                            {
                                continue;
                            }
                        }

                        if (!IsNonVerbalResult(result.Text))
                        {
                            // The filters apply only to verbal results; tags are kept whatever
                            // their scores.
                            if (_useVad && result.VADScore < VADScoreThreshold)
                            {
                                Log.Information($"skip likely hallucination result due to VAD {result.VADScore:F3} < {VADScoreThreshold}: {{ Text = {result.Text}, Start = {result.Start:F2}, End = {result.End:F2}, Confidence = {result.Confidence:F2}, VADScore = {result.VADScore:F3}, Energy = {result.Energy:F5}, DtwStart = {result.DtwStart}, DtwEnd = {result.DtwEnd}");
                                continue;
                            }

                            if (result.Suspicious)
                            {
                                Log.Information($"skip likely hallucination due to DTW and/or text duplication: {{ Text = {result.Text}, Start = {result.Start:F2}, End = {result.End:F2}, Confidence = {result.Confidence:F2}, VADScore = {result.VADScore:F3}, Energy = {result.Energy:F5}, DtwStart = {result.DtwStart}, DtwEnd = {result.DtwEnd}");
                                continue;
                            }

                            if (result.Energy < EnergyThreshold)
                            {
                                Log.Information($"skip likely hallucination result due to Energy {result.Energy:F5} < {EnergyThreshold}: {{ Text = {result.Text}, Start = {result.Start:F2}, End = {result.End:F2}, Confidence = {result.Confidence:F2}, VADScore = {result.VADScore:F3}, Energy = {result.Energy:F5}, DtwStart = {result.DtwStart}, DtwEnd = {result.DtwEnd}");
                                continue;
                            }

                            // More than two tokens but no DTW at all suggests the decoder produced
                            // text with no alignment to the audio.
                            if ((_configuration.useDtwTiming ?? true) && result.TokenCount > 2 && result.DtwStart == null && result.DtwEnd == null)
                            {
                                Log.Information($"skip likely hallucination result due to missing DTW timestamps: {{ Text = {result.Text}, Start = {result.Start:F2}, End = {result.End:F2}, Confidence = {result.Confidence:F2}, VADScore = {result.VADScore:F3}, Energy = {result.Energy:F5}");
                                continue;
                            }
                        }

                        List<SttResult> piecesForResult = await AttachSpeaker(result,
                            wordsBySegment.GetValueOrDefault(result), token);
                        foreach (SttResult piece in piecesForResult)
                        {
                            // Mark-in offset: every emitted row gets the mark-in seconds added
                            // to its start/end.
                            double offset = _configuration.markInTime ?? 0.0;
                            if (offset != 0.0)
                            {
                                piece.Start += offset;
                                piece.End += offset;
                                if (piece.DtwStart is double ds) piece.DtwStart = ds + offset;
                                if (piece.DtwEnd is double de) piece.DtwEnd = de + offset;
                            }

                        // A row must not start before the end of what was already emitted.
                        if (piece.Start < _lastEmittedEnd)
                        {
                            TimeCode adjusted = dibModules.VideoTimeCodeAt(_lastEmittedEnd - offset);
                            Log.Debug("overlap adjust result start from {start} to {adjusted}, tc from {oldTc} to {adjustedTc}",
                                piece.Start, _lastEmittedEnd, piece.StartTimeCode, adjusted);
                            piece.Start = _lastEmittedEnd;
                            piece.StartTimeCode = adjusted;

                            if (piece.End < piece.Start)
                            {
                                Log.Debug("overlap adjust result end from {end} to {adjusted}, tc from {oldTc} to {adjustedTc}",
                                    piece.End, _lastEmittedEnd, piece.EndTimeCode, adjusted);
                                piece.End = _lastEmittedEnd;
                                piece.EndTimeCode = adjusted;
                            }
                        }
                        // Max keeps the emitted-through mark from moving backwards when a clamped
                        // row ends earlier than an earlier one.
                        _lastEmittedEnd = Math.Max(_lastEmittedEnd, piece.End);

                        Log.Debug($"result: {{ Text = {piece.Text}, Start = {piece.Start:F2}, End = {piece.End:F2}, Confidence = {piece.Confidence:F2}, Speaker = {piece.Speaker ?? "-"}, StartTimeCode = {piece.StartTimeCode}, EndTimeCode = {piece.EndTimeCode}, VADScore = {piece.VADScore:F5}, DtwStart = {piece.DtwStart:F2}, DtwEnd = {piece.DtwEnd:F2} }}");

                            finalResultsList.Add(piece);
                            sinks.ForEach(s => s.Submit(piece));
                        }
                    }

                    resultsList.Clear(); // Reset for next chunk
                    wordsBySegment.Clear();
                    decodeEndBySegment.Clear();
                    // The VAD detector keeps state between calls, so it is reset so one window's
                    // state does not carry into the next.
                    _sileroVadDetector?.Reset(); // Reset VAD state for next chunk

                    double audioChunkDuration = floats.Length / (double)SampleRate;
                    var iterationElapsed = Stopwatch.GetElapsedTime(iterationStartTimestamp);
                    var iterationElapsedSeconds = iterationElapsed.TotalSeconds;
                    double iterationThroughput = iterationElapsedSeconds > 0 ? audioChunkDuration / iterationElapsedSeconds : 0.0;
                    Log.Information($"processed {audioChunkDuration:F2}s in {iterationElapsedSeconds:F2}s ({iterationThroughput:F2}x)"
                        + $" [decode {decodeSeconds:F2}s, blocked {blockedSeconds:F2}s]");

                    // Progress is taken from the restart point, not from the audio read, because
                    // re-decoded overlaps would otherwise count twice.
                    double overallDuration = f32BufferReadIndex / (double)sizeof(float) / SampleRate;
                    var jobElapsed = Stopwatch.GetElapsedTime(jobStartTimestamp);
                    var jobElapsedSeconds = jobElapsed.TotalSeconds;
                    if (jobElapsedSeconds > 0)
                    {
                        transcriptionRate = overallDuration / jobElapsedSeconds;
                    }
                }
                }
                finally
                {
                    // A prefetched decode still in flight is awaited and discarded.
                    if (pending != null)
                    {
                        try
                        {
                            await pending.Decode;
                        }
                        catch (Exception e)
                        {
                            Log.Debug("in-flight decode discarded: {message}", e.Message);
                        }
                    }
                }

                double inputDuration = f32WavStream.Position / (double)sizeof(float) / SampleRate;
                var totalElapsed = Stopwatch.GetElapsedTime(jobStartTimestamp);
                var totalElapsedSeconds = totalElapsed.TotalSeconds;
                double totalThroughput = totalElapsedSeconds > 0 ? inputDuration / totalElapsedSeconds : 0.0;

                Log.Information($"Completed: input duration {inputDuration:F2}s in {totalElapsedSeconds:F2}s ({totalThroughput:F2}x)");

                // One-run impact metrics: musicOverlap = seconds probed inside music runs /
                // music input seconds; whisper requests = every decode dispatch, retries included.
                long whisperRequests = _client?.TotalProcessAttempts ?? 0;
                long whisperRetries = _client?.ProcessRetryCount ?? 0;
                // Above 1.0 means the same audio was decoded more than once because of restarts
                // and overlaps.
                double nonMusicOverlap = inputDuration > 0 ? _mainDecodeAudioSeconds / inputDuration : 0;
                double musicOverlap = _musicInputSeconds > 0 ? _musicProbeAudioSeconds / _musicInputSeconds : 0;
                Log.Information(
                    "STT metrics: whisper requests {requests} (retries {retries}); last segment kept {kept} / discarded {discarded}; " +
                    "music probes {probes} (speech {speech} / no-speech {noSpeech}) in {probeTime:F2}s; " +
                    "music-probe overlap {musicOverlap:F2}x ({probeAudio:F1}s probed / {musicInput:F1}s input); " +
                    "non-music overlap {nonMusicOverlap:F2}x ({mainAudio:F1}s decoded / {input:F1}s input)",
                    whisperRequests, whisperRetries, _keptLastCount, _discardedLastCount,
                    _musicProbeCount, _musicProbeSpeechCount, _musicProbeNoSpeechCount, _musicProbeElapsed.TotalSeconds,
                    musicOverlap, _musicProbeAudioSeconds, _musicInputSeconds,
                    nonMusicOverlap, _mainDecodeAudioSeconds, inputDuration);

                // Decode latency counts from issue to completion, and blocked time is only the
                // wait inside the loop; the difference is time the prefetch ran while earlier
                // results were processed.
                double decodePrefetchHiddenSeconds = _decodeLatencySeconds - _decodeBlockedSeconds;
                double decodePrefetchHiddenShare = _decodeLatencySeconds > 0 ? decodePrefetchHiddenSeconds / _decodeLatencySeconds : 0;
                Log.Information(
                    "STT decode prefetch: {prefetched} of {decodes} decode(s) issued ahead; latency {latency:F1}s, blocked {blocked:F1}s, overlapped {hidden:F1}s ({share:P0} of decode time hidden)",
                    _prefetchIssued, _decodeCount, _decodeLatencySeconds, _decodeBlockedSeconds, decodePrefetchHiddenSeconds, decodePrefetchHiddenShare);

                LogDiarizationSummary(inputDuration, whisperRequests);
            }
            catch
            {
                // Marks the failure so Cleanup will not let a drain error replace the exception
                // that is unwinding.
                faulted = true;
                throw;
            }
        }
        finally
        {
            // Teardown runs on every exit path (success, cancellation, and error).
            await Cleanup(suppressDrainExceptions: faulted);
        }
    }

    /// <summary>
    /// Starts the decode of the window [startByte, position). Short windows are
    /// zero-padded up to MinDecodeSeconds.
    /// </summary>
    PendingDecode StartDecode(long startByte, long position, CancellationToken token)
    {
        double startTime = startByte / sizeof(float) / (double)SampleRate;
        Log.Information($"process chunk bytes {startByte} - {position}, start time {startTime:F2}, duration {(position - startByte) / sizeof(float) / (double)SampleRate:F2}");

        long rawBytes = position - startByte;
        // (long)MinDecodeSeconds truncates 3.0 to 3, so the floor is 3 × 16000 × 4 = 192,000
        // bytes; the extra bytes are read from the stream's buffer past the written audio.
        long paddedBytes = Math.Max(rawBytes, (long)MinDecodeSeconds * SampleRate * sizeof(float));
        if (paddedBytes > rawBytes)
        {
            Log.Debug("pad short chunk: {raw:F2}s -> {padded:F2}s (zero-padded for DTW safety)",
                (double)rawBytes / sizeof(float) / SampleRate, (double)paddedBytes / sizeof(float) / SampleRate);
        }
        byte[] bytes = f32WavStream.GetBuffer(startByte, paddedBytes);

        // floats holds only the real samples, so energy and VAD never see the padding.
        float[] floats = new float[rawBytes / sizeof(float)];
        Buffer.BlockCopy(bytes, 0, floats, 0, floats.Length * sizeof(float));

        _mainDecodeAudioSeconds += (double)rawBytes / sizeof(float) / SampleRate;

        // The segment stream is gathered into a list so the decode finishes on its own while the
        // loop does other work.
        Task<List<SegmentData>> decodeTask = Task.Run(async () =>
        {
            // Drained eagerly and returned as a List.
            var segments = new List<SegmentData>();
            await foreach (SegmentData segmentData in _client!.ProcessAsync(bytes, token))
                segments.Add(segmentData);
            return segments;
        }, token);

        // RealChunkEndSeconds marks where the real audio ends and padding begins; segments
        // starting at or after it are dropped.
        return new PendingDecode(startByte, position, startTime,
            position / (double)sizeof(float) / SampleRate, floats, Stopwatch.GetTimestamp(), decodeTask);
    }

    /// <summary>
    /// Releases the GPU reserved for diarization. Idempotent.
    /// </summary>
    void ReleaseDiarizerGpu()
    {
        if (_diarGpuDevice < 0)
            return;
        GpuManager.ReleaseGpus(_diarGpuDevice);
        _diarGpuDevice = -1;
    }

    /// <summary>
    /// Without an explicit diarizer provider, defaults the segmentation and embedding
    /// providers to the preferred accelerated ones. Providers chosen explicitly are kept.
    /// </summary>
    void ApplyDiarizerGpuDefaults()
    {
        if (_diarizerConfiguration.diarizerProvider is not null)
            return;

        var preferred = DiarizationProviders.PreferredAccelerated();
        _diarizerConfiguration.diarizerSegProvider ??= preferred.Segmentation;
        _diarizerConfiguration.diarizerEmbProvider ??= preferred.Embedding;
    }

    /// <summary>
    /// Reserves a GPU for the diarizer when its providers need one. Best effort: when
    /// none is free the diarizer runs on cpu.
    /// </summary>
    void ClaimDiarizerGpu()
    {
        bool routedEmbedding = _routedEmbedder != null;
        int needMiB = SpeakerDiarizer.EstimateCudaMiB(_diarizerConfiguration, routedEmbedding);
        if (needMiB <= 0)
            return; // nothing asks for a device

        try
        {
            try
            {
                // Blocks synchronously, because StartDiarizer runs before the diarizer task starts
                // and is not async.
                _diarGpuDevice = GpuManager.ClaimGpuForMiB("diarizer", needMiB).GetAwaiter().GetResult();
            }
            catch when (!routedEmbedding
                && string.IsNullOrWhiteSpace(_diarizerConfiguration.diarizerEmbedder)
                && _diarizerConfiguration.diarizerEmbModel == null
                && _diarizerConfiguration.diarizerGpuMiB == null)
            {
                // The default embedder does not fit, but wespeaker (smaller) may. Only when
                // the embedder was not chosen explicitly.
                _diarizerConfiguration.diarizerEmbedder = DiarizationModels.WeSpeaker.Name;
                int smallerMiB = SpeakerDiarizer.EstimateCudaMiB(_diarizerConfiguration, embedderRouted: false);
                Log.Warning("diarizer: no GPU with {mib} MiB for redimnet2, trying wespeaker ({smaller} MiB)",
                    needMiB, smallerMiB);
                needMiB = smallerMiB;
                _diarGpuDevice = GpuManager.ClaimGpuForMiB("diarizer", needMiB).GetAwaiter().GetResult();
            }

            _diarizerConfiguration.diarizerGpuDevice = _diarGpuDevice;
        }
        catch (Exception e)
        {
            Log.Warning("diarizer unable to reserve {mib} MiB of GPU, running it on cpu: {message}",
                needMiB, e.Message);
            _diarGpuDevice = -1;
            // When no GPU was claimed, a provider left as cuda is moved to cpu; a routed
            // embedder's provider is left alone because the router serves it.
            if (string.Equals(_diarizerConfiguration.diarizerSegProvider ?? _diarizerConfiguration.diarizerProvider,
                "cuda", StringComparison.OrdinalIgnoreCase))
                _diarizerConfiguration.diarizerSegProvider = "cpu";
            if (!routedEmbedding && string.Equals(_diarizerConfiguration.diarizerEmbProvider ?? _diarizerConfiguration.diarizerProvider,
                "cuda", StringComparison.OrdinalIgnoreCase))
                _diarizerConfiguration.diarizerEmbProvider = "cpu";
        }
    }

    /// <summary>
    /// Borrows a router v2 embedder for the diarizer when the deployment runs the shared
    /// router, instead of the diarizer loading its own copy. Leaves it unrouted when the
    /// router is not used, the embedding provider is not the accelerated one, or the
    /// configuration asks for things only a direct load honours.
    /// </summary>
    void TryRouteDiarizerEmbedder(CancellationToken token)
    {
        var config = _diarizerConfiguration;
        if (_configuration.allowModelSharing != true
            || _configuration.sharedRouterPort == null
            || !OnnxRouterSelection.UseRouter)
            return;

        // only the accelerated embedding path goes through the router
        string embProvider = config.diarizerEmbProvider ?? config.diarizerProvider ?? "cpu";
        if (!string.Equals(embProvider, DiarizationProviders.PreferredAccelerated().Embedding, StringComparison.OrdinalIgnoreCase))
            return;

        if (config.diarizerEmbModel != null || config.diarizerModelPath != null
            || config.diarizerGpuMiB != null || (config.diarizerInnerEmbedder?.Length > 0))
        {
            Log.Information("diarizer embedder not routed: a checkpoint/model path/inner embedder/GPU budget override is set");
            return;
        }

        DiarizationModels.EmbedderPreset requested = DiarizationModels.DefaultPreset(config.diarizerEmbedder, null, embProvider);

        // an explicit request is not substituted; the default may fall back to wespeaker
        bool explicitRequest = !string.IsNullOrWhiteSpace(config.diarizerEmbedder);
        // Only an implicit default may fall back to wespeaker; an explicit embedder, or one that
        // is already wespeaker, is tried alone.
        var candidates = explicitRequest || requested == DiarizationModels.WeSpeaker
            ? new[] { requested }
            : new[] { requested, DiarizationModels.WeSpeaker };
        var routerParams = new OnnxEmbedderParams
        {
            Threads = config.diarizerThreads ?? 4,
            GraphSeconds = Math.Max(0, config.diarizerEmbGraphSeconds ?? 4.0),
            BucketSeconds = config.diarizerEmbBucketSeconds,
            BucketFill = config.diarizerEmbBucketFill,
            WeSpeakerFrontend = config.diarizerEmbFrontend // non-null override, null = auto
        };

        foreach (var candidate in candidates)
        {
            try
            {
                _routedEmbedder = RouterV2OnnxEmbedder.Acquire(
                    _configuration.sharedRouterPort.Value, modelBasePath, candidate.Name,
                    routerParams, _configuration.allowDuplicateModelInstances == true,
                    requireGpu: true, token, useGpu: true);

                // When the fallback was used, the configuration is updated so the diarizer loads
                // the embedder the router actually serves.
                if (candidate != requested)
                    config.diarizerEmbedder = candidate.Name;

                Log.Information("diarizer embedder {model} served by the V2 router on gpus [{gpus}]",
                    candidate.Name, string.Join(',', _routedEmbedder.GpuDevices));
                return;
            }
            catch (Exception e)
            {
                Log.Warning("diarizer embedder {model} not routed: {message}", candidate.Name, e.Message);
            }
        }
    }

    void StartDiarizer(CancellationToken token)
    {
        if (_configuration.diarize != true)
            return;

        try
        {
            TryRouteDiarizerEmbedder(token);
            ClaimDiarizerGpu();

            _diarTimeline = new DiarizationTimeline(_diarizerConfiguration.diarizerChunkSeconds ?? 30.0);
            _diarizer = new SpeakerDiarizer(_diarizerConfiguration, f32WavStream, _diarTimeline, _routedEmbedder);
            // Ownership moves to the diarizer here; the failure path below disposes
            // _routedEmbedder only when the diarizer never took it.
            _routedEmbedder = null; // the diarizer owns it now
            _diarizer.Init();
            _speakerAssigner = new SpeakerAssigner(
                _diarTimeline,
                dibModules.VideoTimeCodeAt,
                _diarizerConfiguration.diarizerMinRunSeconds,
                _diarizerConfiguration.diarizerContinuationMinShare,
                _diarizerConfiguration.diarizerDashNewVoiceShare,
                _diarizerConfiguration.diarizerAssignDumpPath,
                _diarizerConfiguration.diarizerDenseRenumber);
            _stripTurnMarkers = _diarizerConfiguration.diarizerStripTurnMarkers ?? true;

            bool profilesGiven = _diarizerConfiguration.diarizerSpeakerProfiles is { Count: > 0 };

            // refinement gets a pass of its own, so runs that only name speakers use it too;
            // a dump alone observes what refinement would have moved without moving it
            if ((_diarizerConfiguration.diarizerCaptionRefine ?? true) || profilesGiven
                || !string.IsNullOrWhiteSpace(_diarizerConfiguration.diarizerCaptionRefineDumpPath))
            {
                try
                {
                    _captionRefiner = new CaptionVoiceRefiner(
                        _diarizer.OpenEmbedder(), // an embedder of our own: the diarizer owns its one
                        _diarizerConfiguration.diarizerCaptionMergeCosine,
                        _diarizerConfiguration.diarizerCaptionMoveMargin,
                        _diarizerConfiguration.diarizerCaptionMinSpeech,
                        _diarizerConfiguration.diarizerCaptionRefineDumpPath,
                        _diarizerConfiguration.diarizerCaptionRefine ?? true,
                        _diarizerConfiguration.diarizerCaptionMergeMaxShare,
                        _diarizerConfiguration.diarizerDenseRenumber);
                    Log.Information(
                        "caption refine: {mode} (mergeCos={m} margin={g} minSpeech={s})",
                        (_diarizerConfiguration.diarizerCaptionRefine ?? true) ? "on" : "dump only",
                        _diarizerConfiguration.diarizerCaptionMergeCosine ?? 0.60,
                        _diarizerConfiguration.diarizerCaptionMoveMargin ?? 0.10,
                        _diarizerConfiguration.diarizerCaptionMinSpeech.GetValueOrDefault());
                }
                catch (Exception e)
                {
                    Log.Warning(e, "caption refine disabled: {message}", e.Message);
                }
            }

            if (profilesGiven)
                LoadSpeakerProfiles();

            Log.Information(
                "speaker assigner: minRunSeconds={minRun} continuationMinShare={contShare} dashNewVoiceShare={dashNew} stripTurnMarkers={strip} denseRenumber={dense}",
                _diarizerConfiguration.diarizerMinRunSeconds ?? 0.8,
                _diarizerConfiguration.diarizerContinuationMinShare ?? 0.40,
                _diarizerConfiguration.diarizerDashNewVoiceShare ?? 0.50,
                _stripTurnMarkers,
                _diarizerConfiguration.diarizerDenseRenumber == true);

            // The diarizer runs in parallel with transcription and keeps going while indexing
            // continues; AttachSpeaker waits on its timeline, and Cleanup awaits this task.
            _diarTask = Task.Run(() => _diarizer.RunAsync(() => dibModules.dibStillIndexing, token), token);
        }
        catch (Exception e)
        {
            Log.Error(e, "speaker diarization disabled: {message}", e.Message);
            // Every piece of diarizer state is cleared so that a failed start leaves the
            // transcript running without speakers, not half wired.
            _diarizer?.Dispose();
            _diarizer = null;
            _routedEmbedder?.Dispose(); // a borrowed lease the diarizer never took
            _routedEmbedder = null;
            ReleaseDiarizerGpu();
            _diarTimeline = null;
            _speakerAssigner = null;
            _stripTurnMarkers = false;
        }
    }

    /// <summary>
    /// Projects whisper's token timings into the SpeakerAssigner's word shape. Timestamp
    /// and special tokens are skipped; tokens without DTW carry the previous end forward.
    /// Returns null when fewer than two words remain or the words do not reconstruct the
    /// segment text.
    /// </summary>
    /// <summary>
    /// Whisper.net gives each token its DTW start only: a token ends where the next one starts,
    /// the last at the segment's end (centiseconds of the window, as the starts).
    /// </summary>
    static long DtwEndTimestamp(SegmentData segment, WhisperToken token)
    {
        int i = Array.IndexOf(segment.Tokens, token);
        return i >= 0 && i + 1 < segment.Tokens.Length
            ? segment.Tokens[i + 1].DtwTimestamp
            : (long)(segment.End.TotalMilliseconds / 10);
    }

    internal static List<WhisperWord>? BuildWords(SegmentData segment, double chunkOffsetTime, string segmentText)
    {
        var tokens = segment.Tokens;
        if (tokens is null || tokens.Length < 2)
            return null;

        var words = new List<WhisperWord>(tokens.Length);
        double lastEnd = double.NaN;

        foreach (WhisperToken token in tokens)
        {
            string text = token.Text ?? string.Empty;
            // Tokens starting with "[_" or "<|" are timestamp or control tokens and carry no
            // spoken text.
            if (text.Length == 0 || text.StartsWith("[_") || text.StartsWith("<|"))
                continue;

            double start;
            double end;
            if (token.DtwTimestamp > -1)
            {
                start = token.DtwTimestamp / 100.0 + chunkOffsetTime;
                // A token with only a start stamp gets a zero-length span; e.g. 1234 with a 30 s
                // offset starts at 42.34 s.
                end = (DtwEndTimestamp(segment, token) is long dtwEnd && dtwEnd > 0 ? dtwEnd : token.DtwTimestamp) / 100.0 + chunkOffsetTime;
            }
            else
            {
                // No DTW on a text token: carry the clock forward without claiming a position.
                start = double.IsNaN(lastEnd) ? chunkOffsetTime : lastEnd;
                end = start;
            }

            if (end < start)
                end = start;

            words.Add(new WhisperWord(start, end, text));
            lastEnd = end;
        }

        if (words.Count == 0)
        {
            // Surface one log per process so this is noticed without spamming.
            if (!_warnedNoTokenText)
            {
                _warnedNoTokenText = true;
                Log.Debug("segment has {count} tokens but none carried text — speaker splits disabled for this path. segment={segment}",
                    tokens.Length, segmentText);
            }
            return null;
        }
        if (words.Count < 2)
            return null;

        // Self-check: the reconstructed string must equal the segment's own string,
        // ignoring only the outermost whitespace.
        string rebuilt = string.Concat(words.Select(w => w.Text));
        // Words that do not rebuild the segment text would put speaker splits in the wrong places,
        // so the caller falls back to majority labeling.
        if (rebuilt.Trim() != segmentText.Trim())
        {
            if (!_warnedWordMismatch)
            {
                _warnedWordMismatch = true;
                Log.Debug("token text does not reconstruct segment text, speaker splits will fall back to majority labeling. segment={segment} rebuilt={rebuilt}",
                    segmentText, rebuilt);
            }
            return null;
        }

        return words;
    }

    void LoadSpeakerProfiles()
    {
        var profiles = _diarizerConfiguration.diarizerSpeakerProfiles;
        if (_diarizer is null || profiles is not { Count: > 0 })
            return;

        if (_captionRefiner is null)
        {
            // the gallery is scored against caption voice means, which only the
            // caption pass produces; without one there is nothing to match with
            Log.Warning("speaker profiles: {n} given but the caption pass is not running; no identification", profiles.Count);
            return;
        }

        try
        {
            string? requested = _diarizerConfiguration.diarizerProfileEmbedder?.Trim();
            string configured = requested == null
                ? SpeakerGallery.DefaultIdentityEmbedder
                : requested.Length == 0 || requested.Equals("diarizer", StringComparison.OrdinalIgnoreCase)
                    ? _diarizer.EmbedderName
                    : DiarizationModels.Preset(requested).Name;

            // The configured embedding space is tried first, then the diarizer's own one; Distinct
            // drops a repeat when both name the same space.
            var candidates = new[] { configured, _diarizer.EmbedderName }.Distinct();
            List<SpeakerProfile> gallery = new();
            string? usedHash = null;
            int usedDim = 0;
            ISpeakerEmbedder? identityEmbedder = null; // built only if the second space wins

            foreach (string candidate in candidates)
            {
                string modelPath;
                if (candidate == _diarizer.EmbedderName)
                {
                    // the embedder already open serves its own space: no second load
                    modelPath = _diarizer.EmbeddingModelPath;
                    // The diarizer's space reuses the caption pass's dimension, so no second
                    // embedder is opened.
                    usedDim = _captionRefiner.Dim;
                }
                else
                {
                    var preset = DiarizationModels.Preset(candidate);
                    modelPath = _diarizerConfiguration.diarizerModelPath is { } root
                        ? Path.Combine(root, preset.FileName)
                        : DiarizationModels.EmbeddingModelFor(preset);

                    // identity-only embedder, on cpu
                    identityEmbedder = SpeakerEmbedder.Open(modelPath, Math.Clamp(_diarizerConfiguration.diarizerThreads ?? 2, 1, 2), "cpu");
                    usedDim = identityEmbedder.Dim;
                }

                usedHash = SpeakerGallery.ModelHash(modelPath);
                gallery = SpeakerGallery.ForSpace(profiles, candidate, usedDim, usedHash);
                if (gallery.Count > 0)
                {
                    _profileEmbedder = candidate;
                    break;
                }

                // An embedder for a space with no usable profiles is disposed before the next
                // candidate is tried.
                identityEmbedder?.Dispose();
                identityEmbedder = null;
            }

            if (identityEmbedder is not null)
                _captionRefiner.UseIdentityEmbedder(identityEmbedder);

            _profileGallery = gallery;
            Log.Information(
                "speaker profiles: {usable} of {n} usable in {embedder}/{dim}/{model}{extra}: {names}",
                _profileGallery.Count, profiles.Count, _profileEmbedder ?? "-", usedDim, usedHash ?? "?",
                identityEmbedder is not null ? " (a second embedding per caption, on cpu)" : "",
                string.Join(", ", _profileGallery.Select(p => $"{p.name} ({p.voiceprints.Count})")));
        }
        catch (Exception e)
        {
            Log.Warning(e, "speaker profiles ignored: {message}", e.Message);
            _profileGallery = null;
        }
    }

    /// <summary>
    /// End of job, after relabel and the caption pass: matches the caption voices against
    /// the speaker profiles, stores the identities, pushes them into the sinks and logs
    /// the decisions.
    /// </summary>
    void IdentifySpeakers()
    {
        if (_captionRefiner is null || _profileGallery is not { Count: > 0 })
            return;

        try
        {
            double accept = _diarizerConfiguration.diarizerProfileAccept
                ?? SpeakerGallery.AcceptFor(_profileEmbedder);
            double margin = _diarizerConfiguration.diarizerProfileMargin ?? 0.10;
            double minSpeech = _diarizerConfiguration.diarizerProfileMinSpeech ?? 8.0;
            bool exclusive = _diarizerConfiguration.diarizerProfileExclusive == true;

            var decisions = SpeakerGallery.Decide(_captionRefiner.LabelVoices(), _profileGallery, accept, margin, minSpeech, exclusive);
            SpeakerGallery.LogDecisions(decisions, _profileEmbedder ?? "?", accept, margin);
            if (_captionRefiner.IdentityEmbedSeconds > 0)
                Log.Information("speaker profiles: identity embeddings cost {sec:F2}s over {n} caption(s)",
                    _captionRefiner.IdentityEmbedSeconds, _captionRefiner.Embedded);

            SpeakerIdentities = SpeakerGallery.Identities(decisions);
            var identities = SpeakerIdentities;
            sinks.ForEach(s => s.Identify(identities));
        }
        catch (Exception e)
        {
            Log.Warning(e, "speaker identification skipped: {message}", e.Message);
        }
    }

    async Task<List<SttResult>> AttachSpeaker(SttResult result, List<WhisperWord>? words, CancellationToken token)
    {
        if (_speakerAssigner is null || _diarTimeline is null)
            return new List<SttResult> { result };

        bool nonVerbal = IsNonVerbalResult(result.Text);
        if (!nonVerbal)
        {
            var metrics = _speakerAssigner.Metrics;
            // Lead is how far the diarizer's finished timeline is ahead of this row's end; below
            // zero the row's speakers are not yet known.
            double lead = _diarTimeline.CompletedThrough - result.End;
            metrics.LeadSamples++;
            metrics.LeadSecondsSum += lead;
            if (lead < metrics.MinLeadSeconds)
                metrics.MinLeadSeconds = lead;

            if (lead < 0)
            {
                // the diarizer has not scanned this far yet: wait for it, bounded by
                // DiarizerStallSeconds so a stuck diarizer never blocks the transcript.
                metrics.CoverageWaits++;
                var sw = Stopwatch.StartNew();
                // The wait is bounded, so a slow or stuck diarizer costs at most
                // DiarizerStallSeconds per row, and the row is then assigned with whatever
                // coverage exists.
                bool covered = await _diarTimeline.WaitForCoverage(result.End, TimeSpan.FromSeconds(DiarizerStallSeconds), token);
                metrics.WaitSecondsSum += sw.Elapsed.TotalSeconds;
                if (sw.Elapsed.TotalSeconds > metrics.MaxWaitSeconds)
                    metrics.MaxWaitSeconds = sw.Elapsed.TotalSeconds;
                if (!covered)
                    metrics.CoverageGaveUp++;
            }
        }

        var pieces = StripTurnMarkers(_speakerAssigner.Assign(result, words, nonVerbal));

        // Observed here, while the audio is still in the stream. Non-verbal tags carry
        // no voice and are left out.
        if (_captionRefiner is not null && !nonVerbal)
            EmbedForRefine(pieces);

        return pieces;
    }

    /// <summary>
    /// Hands each emitted caption's audio to the refine pass, with the spans the diarizer
    /// assigned to it.
    /// </summary>
    void EmbedForRefine(List<SttResult> pieces)
    {
        foreach (SttResult piece in pieces)
        {
            string speaker = piece.Speaker ?? "";
            if (speaker.Length == 0)
                continue; // unattributed: no voice to compare with
            var spans = MergeSpans(_diarTimeline?.Query(piece.Start, piece.End)
                ?? new List<DiarizationTimeline.Span>());
            _captionRefiner!.Observe(piece, spans, ReadAudio, _speakerAssigner!.LastWasConfident);
        }
    }

    /// <summary>
    /// Overlapping or touching spans are merged into one stretch of speech.
    /// </summary>
    static List<(double Start, double End)> MergeSpans(List<DiarizationTimeline.Span> spans)
    {
        var merged = new List<(double Start, double End)>();
        foreach (var span in spans.OrderBy(x => x.Start))
        {
            // Spans are sorted by start, so any span starting at or before the last merged end
            // overlaps or touches it and extends it.
            if (merged.Count > 0 && span.Start <= merged[^1].End)
                merged[^1] = (merged[^1].Start, Math.Max(merged[^1].End, span.End));
            else
                merged.Add((span.Start, span.End));
        }
        return merged;
    }

    /// <summary>
    /// Audio of a media-timeline range from the 16 kHz stream, or null when the range
    /// has been trimmed away or lies past what has been written.
    /// </summary>
    float[]? ReadAudio(double start, double end)
    {
        if (end <= start)
            return null;
        // The start is rounded down and the end up to whole samples, so the read covers the full
        // range; e.g. 1.00001–2.00001 s reads samples 16000 to 32001.
        long from = (long)(start * SampleRate) * sizeof(float);
        long to = Math.Min((long)Math.Ceiling(end * SampleRate) * sizeof(float), f32WavStream.Position);
        // Audio already trimmed from the stream cannot be read, so such ranges give null.
        if (to <= from || from < f32WavStream.TrimmedThrough)
            return null;
        return f32WavStream.GetBufferAsFloats((int)(from / sizeof(float)), (to - from) / sizeof(float));
    }

    /// <summary>
    /// Removes whisper's own speaker-turn markers from the captions and counts what was
    /// taken out.
    /// </summary>
    List<SttResult> StripTurnMarkers(List<SttResult> pieces)
    {
        if (!_stripTurnMarkers)
            return pieces;

        // Iterating backwards keeps the remaining indices valid when a piece is removed.
        for (int i = pieces.Count - 1; i >= 0; i--)
        {
            string text = pieces[i].Text ?? "";
            var stripped = TurnMarkers.Strip(text, out int n, out int namedDashes);
            if (n == 0)
                continue;

            _turnMarkersStripped += n;
            _speakerNamesStripped += namedDashes;
            if (string.IsNullOrWhiteSpace(stripped))
            {
                // nothing left to show: drop it rather than emitting an empty cue
                _piecesEmptiedByStrip++;
                Log.Debug("turn marker: caption [{start:F2}-{end:F2}] was only a marker ({text}); dropped",
                    pieces[i].Start, pieces[i].End, text.Trim());
                pieces.RemoveAt(i);
            }
            else
            {
                Log.Debug("turn marker: {n} removed from [{start:F2}-{end:F2}] {before} -> {after}",
                    n, pieces[i].Start, pieces[i].End, text.Trim(), stripped.Trim());
                pieces[i].Text = stripped;
            }
        }

        return pieces;
    }

    /// <summary>
    /// End of job: rewrites the emitted rows' Speaker from the settled diarizer labels
    /// and tells the sinks about the relabel map.
    /// </summary>
    void RelabelSpeakers()
    {
        if (_diarizer is null || _speakerAssigner is null)
            return;

        try
        {
            var plan = _speakerAssigner.BuildRelabelPlan(_diarizer.FinalSpanLabels());
            var map = plan.Map;
            if (map.Count == 0 && !plan.HasSplits)
            {
                Log.Information("diarization relabel: nothing to correct — the {n} live label(s) survived the end-of-job fold unchanged",
                    _speakerAssigner.LabelCount);
                return;
            }

            int rewritten = 0;
            foreach (var result in finalResultsList)
            {
                string? id = plan.Resolve(result);
                if (id is not null && id != result.Speaker)
                {
                    result.Speaker = id;
                    rewritten++;
                }
            }

            sinks.ForEach(s => s.Relabel(map));
            Log.Information("diarization relabel: {n} label(s) moved at end of job, {rows} row(s) rewritten ({map}){split}",
                map.Count, rewritten,
                string.Join(", ", map.OrderBy(kv => kv.Key.Length).ThenBy(kv => kv.Key).Select(kv => $"{kv.Key}->{kv.Value}")),
                plan.HasSplits ? $"; {plan.Splits.Count} id(s) split across speakers" : "");
            Log.Information("diarization turns (corrected): {summary}", _speakerAssigner.Metrics.SummarizeFinalTurns(map));
        }
        catch (Exception e)
        {
            // keeps the existing in-caption labels
            Log.Warning(e, "end-of-job speaker relabel skipped: {message}", e.Message);
        }
    }

    /// <summary>
    /// Logs what the diarizer and the assigner did, and compares the decode count
    /// with a diarize-first estimate.
    /// </summary>
    void LogDiarizationSummary(double inputDuration, long whisperRequests)
    {
        if (_speakerAssigner is null || _diarTimeline is null || _diarizer is null)
            return;

        double computeSeconds = _diarizer.DiarSeconds + _diarizer.EmbedSeconds;
        Log.Information(
            "diarization cost: {chunks} windows over {audio:F1}s audio in {wall:F2}s (diar {diar:F2}s + embed {emb:F2}s) rtf={rtf:F4} max-window {max:F2}s; bank ids {ids} ({linked} with speech behind them); spans {spans}; rows folded to a heavier label {folded}{gate}{ctxwait}{faulted}",
            _diarizer.ChunkCount, _diarizer.AudioSeconds, computeSeconds, _diarizer.DiarSeconds, _diarizer.EmbedSeconds,
            _diarizer.AudioSeconds > 0 ? computeSeconds / _diarizer.AudioSeconds : 0, _diarizer.MaxChunkSeconds,
            _diarizer.BankIds, _diarizer.LinkedSpeakers, _diarTimeline.SpanCount, _diarizer.SuppressedRows,
            _diarizer.GateBlockedLive > 0 ? $"; fold gate blocked {_diarizer.GateBlockedLive} live" : "",
            _diarizer.ContextWaits > 0 ? $"; waited for right context on {_diarizer.ContextWaits} chunk(s), {_diarizer.ContextWaitSeconds:F1}s total" : "",
            _diarizer.Faulted ? " (FAULTED)" : "");
        Log.Information(
            "diarization stages: segmentation {seg:F1}s over {segWin} window(s) ({segMs:F1}ms each); pipeline embeddings {inner:F1}s over {innerN} ({innerMs:F1}ms each); bank embeddings {bank:F1}s; postprocess {post:F1}s; extractor {calls} call(s): frontend {fe:F1}s + onnx {onnx:F1}s of thread time",
            _diarizer.SegSeconds,
            _diarizer.SegWindows, _diarizer.SegWindows > 0 ? 1000 * _diarizer.SegSeconds / _diarizer.SegWindows : 0.0,
            _diarizer.InnerEmbedSeconds, _diarizer.InnerEmbedCalls,
            _diarizer.InnerEmbedCalls > 0 ? 1000 * _diarizer.InnerEmbedSeconds / _diarizer.InnerEmbedCalls : 0.0,
            _diarizer.EmbedSeconds, _diarizer.PostprocessSeconds,
            _diarizer.EmbedTotalCalls, _diarizer.EmbedFrontendSeconds, _diarizer.EmbedInferenceSeconds);
        Log.Information("diarization join: {summary}", _speakerAssigner.Metrics.Summarize());
        if (_stripTurnMarkers)
            Log.Information(
                "diarization turn markers: {n} of whisper's own removed from captions ({named} carried a speaker name){emptied}",
                _turnMarkersStripped, _speakerNamesStripped,
                _piecesEmptiedByStrip > 0 ? $"; {_piecesEmptiedByStrip} caption(s) were a marker and nothing else" : "");
        Log.Information("diarization turns: {summary}", _speakerAssigner.Metrics.SummarizeTurns());
        Log.Information("diarization guard: {summary}", _speakerAssigner.Metrics.SummarizeGuard());

        // Decode-count comparison: a diarize-first design would decode each speaker turn
        // plus one decode per non-speech region.
        var spans = _diarTimeline.Snapshot().OrderBy(s => s.Start).ToList();
        int turns = 0, gapRegions = 0;
        double mergedEnd = 0;
        int currentSpeaker = int.MinValue;
        foreach (var span in spans)
        {
            // A gap of more than 1 s counts as a non-speech region and always starts a new turn; a
            // change of speaker or a gap of more than 0.5 s also does.
            if (span.Start - mergedEnd > 1.0)
            {
                gapRegions++;
                currentSpeaker = int.MinValue;
            }
            if (span.Speaker != currentSpeaker || span.Start - mergedEnd > 0.5)
            {
                turns++;
                currentSpeaker = span.Speaker;
            }
            mergedEnd = Math.Max(mergedEnd, span.End);
        }
        if (inputDuration - mergedEnd > 1.0)
            gapRegions++; // trailing non-speech region
        int diarizeFirstEstimate = turns + gapRegions;
        Log.Information(
            "decode-count comparison: whisper-first issued {actual} decodes; diarize-first would need ~{estimate} ({turns} speaker turns + {gaps} non-speech regions) = {ratio:F1}x",
            whisperRequests, diarizeFirstEstimate, turns, gapRegions,
            whisperRequests > 0 ? (double)diarizeFirstEstimate / whisperRequests : 0.0);
    }

    async Task Cleanup(bool suppressDrainExceptions = false)
    {
        // The STT client is disposed before waiting on the diarizer, so its GPU is released early;
        // the prefetched decode was already awaited in ExecuteWhisperProcess.
        _client?.Dispose();

        voskModel.recognizer?.Dispose();

        GpuManager.ReleaseGpus(_gpuDevice);

        // Let the diarizer finish its pass before its resources are disposed.
        if (_diarTask is not null)
        {
            try { await _diarTask; } catch (Exception e) { Log.Debug("diarizer pass ended with {message}", e.Message); }
        }

        // Before the drain: the rewritten rows must be what reaches sinks that
        // commit at drain.
        RelabelSpeakers();

        // After the relabel and before the drain.
        if (_captionRefiner is not null)
        {
            try { _captionRefiner.Apply(finalResultsList); }
            catch (Exception e) { Log.Warning(e, "caption refine skipped: {message}", e.Message); }

            // Profiles matched against the settled captions, before drain.
            IdentifySpeakers();

            _captionRefiner.Dispose();
            _captionRefiner = null;
        }

        _speakerAssigner?.CloseTrace();
        // The diarizer is disposed only after relabel, refine and identification have read its
        // data.
        _diarizer?.Dispose();
        ReleaseDiarizerGpu();

        // Drain all sinks before reporting completion
        Task[] drainTasks = sinks.Select(s => Task.Run(() => s.Drain())).ToArray();
        try
        {
            await Task.WhenAll(drainTasks);
        }
        catch (Exception e) when (suppressDrainExceptions)
        {
            // A drain failure must not replace the exception already unwinding
            // through ExecuteWhisperProcess's finally.
            Log.Warning(e, "exception during cleanup (suppressed): {message}", e.Message);
        }

        // The GPU monitor is stopped last, after all device users are gone.
        GpuManager.EndMonitorTask();
    }

    double ComputeEnergy(float[] data, double startTime, double endTime)
    {
        double sum = 0;
        int startSample = Math.Max((int)(startTime * SampleRate), 0);
        int endSample = Math.Min((int)(endTime * SampleRate), data.Length);
        if (endSample <= startSample)
        {
            return 0;
        }

        for (int i = startSample; i < endSample; i++)
        {
            sum += data[i] * data[i];
        }

        // The result is the RMS of the samples; zero when the range is empty or lies outside the
        // window.
        return Math.Sqrt(sum / (endSample - startSample));
    }

    double ComputeVAD(float[] data, double startTime, double endTime)
    {
        if (_sileroVadDetector is null)
        {
            throw new NullReferenceException();
        }

        int startSample = Math.Max((int)(startTime * SampleRate), 0);
        int endSample = Math.Min((int)(endTime * SampleRate), data.Length);
        if (endSample <= startSample)
        {
            return 0.0f;
        }

        var span = new ReadOnlySpan<float>(data, startSample, endSample - startSample);
        List<SileroSpeechSegment> speechSegments = _sileroVadDetector.GetSpeechSegmentList(span);
        if (speechSegments.Count == 0)
        {
            return 0.0f;
        }

        // The VAD score is the mean speech probability over the detected segments.
        float totalSpeechProb = 0.0f;
        foreach (var segment in speechSegments)
        {
            totalSpeechProb += segment.SpeechProb ?? default(float);
        }

        // The score is the mean SpeechProb over detected segments, not weighted by length, and a
        // segment with no probability counts as 0.
        return totalSpeechProb / speechSegments.Count;
    }

    /// <summary>
    /// Text wholly in [], (), * * or ♪ ♪ counts as a tag, not speech; a string that is only one of
    /// these characters also matches.
    /// </summary>
    bool IsNonVerbalResult(string result)
    {
        if (result.Trim().StartsWith('[') && result.Trim().EndsWith(']'))
        {
            return true;
        }

        if (result.Trim().StartsWith('(') && result.Trim().EndsWith(')'))
        {
            return true;
        }

        if (result.Trim().StartsWith('*') && result.Trim().EndsWith('*'))
        {
            return true;
        }

        if (result.Trim().StartsWith('♪') && result.Trim().EndsWith('♪'))
        {
            return true;
        }

        return false;
    }

    async Task<bool> ProbeHasSpeech(long startByte, long lengthBytes, CancellationToken token)
    {
        if (_client == null || lengthBytes <= 0)
        {
            return false;
        }

        double startSec = startByte / (double)sizeof(float) / SampleRate;
        double lenSec = lengthBytes / (double)sizeof(float) / SampleRate;
        _musicProbeCount++;
        _musicProbeAudioSeconds += lenSec;
        var probeStart = Stopwatch.GetTimestamp();

        try
        {
            byte[] bytes = f32WavStream.GetBuffer(startByte, lengthBytes);
            await foreach (SegmentData seg in _client.ProcessAsync(bytes, token))
            {
                // The first verbal segment decides the probe; the remaining stream is not read.
                if (!IsNonVerbalResult(seg.Text))
                {
                    _musicProbeSpeechCount++;
                    Log.Debug("ProbeHasSpeech [{start:F2}s +{len:F2}s] -> SPEECH: {text}", startSec, lenSec, seg.Text.Trim());
                    return true;
                }
            }

            _musicProbeNoSpeechCount++;
            Log.Debug("ProbeHasSpeech [{start:F2}s +{len:F2}s] -> no speech", startSec, lenSec);
            return false;
        }
        finally
        {
            _musicProbeElapsed += Stopwatch.GetElapsedTime(probeStart);
        }
    }

    // Searches a music window for the first byte with real speech. A bisection with
    // at most MusicProbeMaxProbes probes narrows the onset down to the coarse stride,
    // then fine steps walk forward from the last empty point with the remaining budget.
    // Returns the earliest confirmed-speech byte, or null when no probe found speech,
    // in which case the caller advances the full window.
    async Task<long?> FindMusicSpeechBoundary(
        long windowStartByte, long positionByte, long probeWindowBytes,
        CancellationToken token)
    {
        const int maxProbes = MusicProbeMaxProbes;

        // Probes and the returned boundary are aligned to a float32 sample (4 bytes).
        static long Align4(long bytes) => bytes - (bytes % sizeof(float));

        long fineBytes = Align4((long)(MusicProbeFineSeconds * SampleRate) * sizeof(float));
        if (fineBytes <= 0)
        {
            fineBytes = sizeof(float);
        }

        // 320,000 bytes are 80,000 float samples, the 5 s coarse stride.
        long coarseBytes = Align4(320000); // MusicProbeCoarseSeconds == 5 s
        if (coarseBytes < fineBytes)
        {
            coarseBytes = fineBytes;
        }

        long lo = windowStartByte;
        long hi = positionByte;
        long? earliestSpeech = null;
        int probes = 0;
        Log.Debug(
            "FindMusicSpeechBoundary window [{start:F2}s-{end:F2}s] ({dur:F2}s), probeLen {probe:F2}s coarse {coarse:F2}s fine {fine:F2}s maxProbes {max}",
            windowStartByte / (double)sizeof(float) / SampleRate,
            positionByte / (double)sizeof(float) / SampleRate,
            (positionByte - windowStartByte) / (double)sizeof(float) / SampleRate,
            probeWindowBytes / (double)sizeof(float) / SampleRate,
            coarseBytes / (double)sizeof(float) / SampleRate,
            fineBytes / (double)sizeof(float) / SampleRate,
            maxProbes);

        // Bisection stops once the range is within the coarse stride or the probe budget is spent;
        // each probe decodes probeWindowBytes from mid.
        while (hi - lo > coarseBytes && probes < maxProbes)
        {
            long mid = Align4(lo + (hi - lo) / 2);
            if (mid <= lo)
            {
                break;
            }
            probes++;
            if (await ProbeHasSpeech(mid, probeWindowBytes, token))
            {
                earliestSpeech = mid;
                hi = mid; // onset is at or before mid; search earlier half
            }
            else
            {
                // Only probes that find no speech move lo, so lo stays the latest point known to
                // be empty.
                lo = mid; // mid is empty; search later half
            }
        }

        if (!earliestSpeech.HasValue)
        {
            Log.Debug(
                "FindMusicSpeechBoundary: no trailing speech after {probes} probe(s); window is all non-verbal",
                probes);
            return null; // not found within budget: advance full window
        }

        // Walk forward from the last empty point in fine steps while the probe
        // budget lasts, to move the boundary closer to the onset.
        long fineBoundary = lo + fineBytes; // begin at least one stride past prefix
        while (fineBoundary < earliestSpeech && probes < maxProbes)
        {
            probes++;
            if (await ProbeHasSpeech(fineBoundary, probeWindowBytes, token))
            {
                earliestSpeech = fineBoundary;
                break; // confirmed speech at-or-before the current probe
            }
            fineBoundary += fineBytes;
        }

        // The boundary is at least one fine stride past the window start, so the restart always
        // moves forward.
        long boundary = Math.Max(earliestSpeech.Value, Align4(windowStartByte + fineBytes));

        Log.Debug("FindMusicSpeechBoundary: speech found, rewind to {boundary:F2}s after {probes} probe(s){capped}",
            boundary / (double)sizeof(float) / SampleRate,
            probes,
            probes >= maxProbes ? " (probe cap hit)" : "");

        return boundary;
    }

    public string GetCurrentResults()
    {
        // Build transcription from all results
        StringBuilder transcriptionBuilder = new();
        foreach (var result in finalResultsList)
        {
            if (result.Text != null)
            {
                transcriptionBuilder.Append(result.Text.Trim()).Append(' ');
            }
        }

        string currentResults = transcriptionBuilder.ToString().Trim();

        return currentResults;
    }

    public List<SttResult> GetFinalResults()
    {
        return finalResultsList;
    }

    public double GetDuration()
    {
        return dibModules.Duration;
    }

    public int GetProgress()
    {
        double Duration = dibModules.Duration;
        // A zero duration means it is not known yet, so 0 is reported rather than dividing by
        // zero.
        if (Duration == 0.0)
            return 0;
        else
            return (int)(mediaFileCurrentTime / Duration * 100.0);
    }

    public int GetAudioProgress()
    {
        double Duration = dibModules.Duration;
        if (Duration == 0.0)
            return 0;
        else
            return (int)(f32WavStream.Position / sizeof(float) / (double)SampleRate / Duration * 100.0);
    }

    public double GetTranscriptionRate()
    {
        return transcriptionRate;
    }

    public async Task<int> GetDownloadProgress()
    {
        return await Downloader.GetProgressForModelAndPath(_configuration.model?.ToString(), modelBasePath);
    }

    /// <summary>
    /// Sets a callback that will be invoked with progress updates (0-100) during Whisper processing.
    /// </summary>
    public void SetWhisperProgressCallback(Action<int> progress)
    {
        _whisperProgress = progress;
    }

    /// <summary>
    /// Sets a callback that will be invoked with progress updates (0-100) during model download.
    /// </summary>
    public void SetDownloadProgressCallback(Action<int> progress)
    {
        _downloadProgress = progress;
    }

    /// <summary>
    /// Sets a callback that will be invoked when a library is loaded from cache (either local or shared).
    /// </summary>
    public void SetLibraryLoadedCallback(Action<string> callback)
    {
        _libraryLoaded = callback;
    }

    static double DecodeEndOf(SttResult r, Dictionary<SttResult, double> cache)
    {
        // The decode end replaces a refined End, so restart math and trailing silence match what
        // the decoder actually covered.
        return cache.TryGetValue(r, out var v) ? v : r.End;
    }
}
