using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.OnnxRuntime.Tensors;
using Serilog;

namespace Obratia.AutoFrame.Pipeline
{
    /// <summary>
    /// Silero VAD service — runs incrementally alongside the decode pipeline,
    /// reading audio chunks as they arrive from the stream.
    /// Uses a 32ms window (512 samples at 16kHz) mapped onto video frames.
    /// </summary>
    public class VadService : IDisposable
    {
        /// <summary>
        /// Starts completed so that waiters see a finished task when VAD never started or has no
        /// model.
        /// </summary>
        private Task _completion = Task.CompletedTask;
        public Task Completion => _completion;
        private InferenceSession? _vadSession;
        private float[]? _frameSpeechProbs; // per video frame
        /// <summary>
        /// Frames at or below this index hold final probabilities. It is set to int.MaxValue once
        /// nothing more will be written, so every wait returns.
        /// </summary>
        private volatile int _processedUpToFrame = -1; // atomic: latest frame with valid data
        private readonly object _waitLock = new();
        private TaskCompletionSource _advanceTcs = new(TaskCreationOptions.RunContinuationsAsynchronously);
        private CancellationToken _streamToken = CancellationToken.None;

        private const int SampleRate = 16000;
        private const int ChunkSamples = 512; // 32ms
        /// <summary>
        /// The stream carries float32 samples, so one 512-sample chunk is 2048 bytes.
        /// </summary>
        private const int ChunkBytes = ChunkSamples * 4;
        private const float SpeechThreshold = 0.5f;

        public bool IsAvailable => _vadSession != null;

        /// <summary>
        /// Load the Silero VAD ONNX model. Must be called before StartStreaming.
        /// </summary>
        public void Initialize(string modelsDir, SessionOptions sessionOptions)
        {
            var vadPath = Path.Combine(modelsDir, "silero_vad.onnx");
            if (File.Exists(vadPath))
            {
                try { _vadSession = new InferenceSession(vadPath, sessionOptions); }
                catch (Exception ex)
                {
                    Log.Error("[VAD] Failed to load model: " + ex.Message);
                    _vadSession = null;
                }
            }
        }

        /// <summary>
        /// Begin VAD processing on a background thread.
        /// Reads float32 audio chunks from the stream as they arrive.
        /// Outputs per-video-frame speech probabilities.
        /// </summary>
        public void StartStreaming(double fps, int totalFrames,
            TrimmableStream floatStream, Func<bool> stillProducing, CancellationToken token)
        {
            // With no model, every wait must still return, and IsSpeechActive reports true because
            // the probability array stays null.
            if (_vadSession == null)
            {
                // No VAD — signal everything as ready immediately
                _processedUpToFrame = int.MaxValue;
                SignalAdvance();
                return;
            }

            _frameSpeechProbs = new float[totalFrames];
            _streamToken = token;

            _completion = Task.Run(() => RunStreamingVad(fps, totalFrames, floatStream, stillProducing, token), token);
        }

        private void RunStreamingVad(double fps, int totalFrames,
            TrimmableStream floatStream, Func<bool> stillProducing,
            CancellationToken token)
        {
            try
            {
            // Recurrent state of shape [2,1,128]. It starts at zero and is carried from chunk to
            // chunk, so chunks must be fed strictly in order.
            var vadH = new float[2 * 1 * 128];
            var vadSr = new long[] { SampleRate };
            long vadReadPos = 0;
            int vadChunkIdx = 0;

            // This becomes true once any chunk has been read. It tells a clean
            // end of stream apart from a source that has no audio.
            bool anyChunkRead = false;
            while (true)
            {
                token.ThrowIfCancellationRequested();

                // Position is the producer's write offset. The gap to vadReadPos is the number of
                // unread bytes.
                long available = floatStream.Position - vadReadPos;
                bool producing = stillProducing();

                // A partial chunk is left unread until more data arrives. Any trailing bytes short
                // of 2048 at end of stream are never scored.
                if (available < ChunkBytes)
                {
                    if (!producing)
                    {
                        if (anyChunkRead) break; // clean EOF after processing
                        // No audio data ever arrived — source has no audio track
                        Log.Warning("  (no audio track — VAD disabled)");
                        // The array is nulled under the wait lock, after which IsSpeechActive
                        // falls back to true for every frame.
                        lock (_waitLock)
                        {
                            _vadSession?.Dispose();
                            _vadSession = null;
                            _frameSpeechProbs = null;
                            break;
                        }
                    }
                    // Polls every 50 ms because the stream gives no data-arrived signal.
                    Thread.Sleep(50);
                    continue;
                }

                anyChunkRead = true;

                // Read one or more 512-sample chunks
                int chunksAvail = (int)(available / ChunkBytes);
                // Only whole chunks are read, so vadReadPos always stays a multiple of ChunkBytes.
                byte[] vadBuf = floatStream.GetBuffer(vadReadPos, chunksAvail * ChunkBytes);

                var allFloats = new float[chunksAvail * ChunkSamples];
                for (int i = 0; i < allFloats.Length; i++)
                    allFloats[i] = BitConverter.ToSingle(vadBuf, i * 4);

                for (int c = 0; c < chunksAvail; c++)
                {
                    var chunk = new float[ChunkSamples];
                    Array.Copy(allFloats, c * ChunkSamples, chunk, 0, ChunkSamples);

                    var inputTensor = new DenseTensor<float>(chunk, new[] { 1, ChunkSamples });
                    var stateTensor = new DenseTensor<float>(vadH, new[] { 2, 1, 128 });
                    var srTensor = new DenseTensor<long>(vadSr, new[] { 1 });

                    using var vadResults = _vadSession!.Run(new List<NamedOnnxValue>
                    {
                        NamedOnnxValue.CreateFromTensor("input", inputTensor),
                        NamedOnnxValue.CreateFromTensor("state", stateTensor),
                        NamedOnnxValue.CreateFromTensor("sr", srTensor),
                    });

                    var vadOutputs = vadResults.ToList();
                    float speechProb = vadOutputs[0].AsTensor<float>().First();
                    var hnOut = vadOutputs[1].AsTensor<float>().ToArray();
                    // The next chunk's state must be this chunk's output state. Reusing the old
                    // state would reset the model's memory.
                    Array.Copy(hnOut, vadH, vadH.Length);

                    // Map speech probability to video frame(s)
                    double chunkTimeSec = (vadChunkIdx * ChunkSamples) / (double)SampleRate;
                    // For example, at 25 fps chunk 10 covers 0.32–0.352 s and maps to frames 8..8.
                    // At 60 fps it maps to frames 19..21. A frame touched by several chunks keeps
                    // the highest probability.
                    double chunkEndTimeSec = ((vadChunkIdx + 1) * ChunkSamples) / (double)SampleRate;
                    int frameStart = Math.Max(0, (int)(chunkTimeSec * fps));
                    // Clamped to the last frame, because audio may run longer than the video's
                    // frame count.
                    int frameEnd = Math.Min(totalFrames - 1, (int)(chunkEndTimeSec * fps));
                    for (int f = frameStart; f <= frameEnd; f++)
                        _frameSpeechProbs![f] = Math.Max(_frameSpeechProbs![f], speechProb);

                    vadChunkIdx++;

                    // Signal that frames are now available for decision-making
                    if (frameEnd > _processedUpToFrame)
                    {
                        _processedUpToFrame = frameEnd;
                        SignalAdvance();
                    }
                }

                vadReadPos += chunksAvail * ChunkBytes;
            }

            // Every chunk is processed, so no further writes will come and all waiters can
            // proceed.
            _processedUpToFrame = int.MaxValue; // EOF — everything is available
            SignalAdvance();
            }
            catch (OperationCanceledException)
            {
                // Pipeline was cancelled (e.g. output worker failed) — unblock any waiters.
                _processedUpToFrame = int.MaxValue;
                SignalAdvance();
                // The exception is rethrown so that Completion shows as cancelled. Waiters have
                // already been released.
                throw;
            }
        }

        private void SignalAdvance()
        {
            TaskCompletionSource old;
            lock (_waitLock)
            {
                old = _advanceTcs;
                // A fresh source is swapped in under the lock before the old one is completed. A
                // waiter therefore either gets the old task, which is about to complete, or the
                // new one after the index has already moved forward.
                _advanceTcs = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            }
            old.TrySetResult();
        }

        /// <summary>
        /// Block until the VAD thread has processed through at least the given frame index.
        /// </summary>
        public async Task WaitForFrameAsync(int frameIndex, CancellationToken token)
        {
            while (_processedUpToFrame < frameIndex)
            {
                token.ThrowIfCancellationRequested();
                Task waitTask;
                lock (_waitLock) { waitTask = _advanceTcs.Task; }

                // Double-check after capturing TCS (avoids missing a signal between check and wait)
                if (_processedUpToFrame >= frameIndex) return;
                // Completion also covers a faulted VAD task, which would otherwise leave the
                // waiter stuck forever.
                if (_completion.IsCompleted) return; // VAD finished (EOF or cancel) — stop waiting

                // Race the advance signal against completion so we unblock on VAD failure
                await Task.WhenAny(waitTask, _completion).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Synchronous wrapper for use from synchronous contexts (e.g., single-threaded pipeline).
        /// </summary>
        public void WaitForFrame(int frameIndex)
        {
            // Fast path that avoids the async state machine when the frame is already ready.
            if (_processedUpToFrame >= frameIndex) return;
            WaitForFrameAsync(frameIndex, _streamToken).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get the speech probability for a given frame.
        /// Returns 0 if VAD is not available.
        /// </summary>
        public float GetSpeechProbability(int frameIndex)
        {
            var probs = _frameSpeechProbs;
            if (probs == null || frameIndex < 0 || frameIndex >= probs.Length)
                return 0;
            return probs[frameIndex];
        }

        /// <summary>
        /// Returns true if speech is detected for the given frame.
        /// Returns true if VAD is not available (safe default: assume speech).
        /// </summary>
        public bool IsSpeechActive(int frameIndex)
        {
            var probs = _frameSpeechProbs;
            if (probs == null) return true; // VAD not available — assume speech
            // Frames outside the array count as silence, unlike the no-VAD case.
            if (frameIndex < 0 || frameIndex >= probs.Length) return false;
            return probs[frameIndex] >= SpeechThreshold;
        }

        public void Dispose()
        {
            _vadSession?.Dispose();
        }
    }
}
