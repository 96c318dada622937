/*
 * Encodes numbered BGRA frames into an MP4 file with H.264 video. It can add audio taken from
 * another container, either copied as is or re-encoded to AAC. Callers hand frames to Submit in
 * any order within a reorder window. A single background worker thread takes them from a sorted
 * buffer strictly in sequence, runs each through a converter and compressor chain and writes what
 * comes out. After each written video sample the worker pulls source audio until audio time
 * catches up with video time, which interleaves the two tracks. Submit, Abort, CompleteAsync,
 * Dispose and the worker coordinate through one lock and Monitor pulses; CompleteAsync ends a run
 * normally, while Dispose of an unfinished run stops it and deletes the partial file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Serilog;
using Obratia.Dib;
using Obratia.Glimpse.Core;

namespace Obratia.AutoFrame.Pipeline {
    /// <summary>
    /// Dispose joins the worker and releases every native object, so it is needed after
    /// CompleteAsync as well as after a failure.
    /// </summary>
    public sealed class DibVideoWriter : IDisposable {
        private const string Preset = "fast";
        private const int RateControlCrf = 1;  // RATECTRL_CRF - constant rate factor, not a VBR/ABR target
        /// <summary>
        /// Only meaningful together with RateControlCrf, as the quality target handed to the H.264
        /// compressor.
        /// </summary>
        private const float RateFactor = 20f;
        /// <summary>
        /// Target of the sample-rate converter; used only on the re-encode path.
        /// </summary>
        private const int AudioSampleRate = 48000;
        /// <summary>
        /// Handed to the AAC compressor's BitRate property, so it has no effect when audio is
        /// passed through.
        /// </summary>
        private const int AudioBitRate = 128000;
        private const int Stereo = 1;          // stereo channel layout

        private readonly string _outputPath;
        /// <summary>
        /// Exact size every submitted frame must have, 4 bytes per BGRA pixel: 1920x1080 gives
        /// 8,294,400.
        /// </summary>
        private readonly int _frameBytes;
        /// <summary>
        /// Frame rate kept as a fraction so PumpAudio can compare audio and video time with
        /// integers only.
        /// </summary>
        private readonly long _fpsNum, _fpsDen;
        /// <summary>
        /// Submit blocks any frame whose seq is at least _nextSeq + _window, which caps how many
        /// frames can sit in _pending.
        /// </summary>
        private readonly int _window;

        /// <summary>
        /// Guards _pending, _nextSeq, _completeAdding, _fault and _completed; every wait and pulse
        /// in the class uses this one object.
        /// </summary>
        private readonly object _gate = new object();
        /// <summary>
        /// Keyed by seq, so frames that arrive early are held here until the worker reaches them.
        /// </summary>
        private readonly SortedDictionary<int, byte[]> _pending = new SortedDictionary<int, byte[]>();
        private int _nextSeq;                 // the next frame SeqNum the worker will encode
        private bool _completeAdding;
        /// <summary>
        /// Only the first failure is kept. Once it is set, Submit throws, the worker returns
        /// without finishing and CompleteAsync rethrows it as the inner exception.
        /// </summary>
        private Exception _fault;
        private bool _completed;             // worker finished to completion, not torn down mid-run
        private readonly Thread _thread;

        // All of these belong to the worker thread from here on.
        private readonly CVideoProperties _inputProperties;
        /// <summary>
        /// Sample times are seq multiplied by this value, so frame n always starts at n frame
        /// durations.
        /// </summary>
        private readonly long _frameDuration;
        private readonly DibFilterChain _videoChain = new DibFilterChain();
        private readonly CContainerWriter _writer;
        private readonly CContainerReader _audioReader;
        private readonly bool _hasAudio;
        /// <summary>
        /// Clamped to at least 1 so the comparison in PumpAudio can't degenerate to a zero scale.
        /// </summary>
        private readonly long _audioTimeScale;
        /// <summary>
        /// Null when audio is passed through; PumpAudio picks between copying and re-encoding on
        /// that.
        /// </summary>
        private readonly DibFilterChain _audioChain;
        /// <summary>
        /// Running sum of the composition durations of source audio samples read, in
        /// _audioTimeScale ticks.
        /// </summary>
        private long _audioReadTicks;
        /// <summary>
        /// Set once the audio track has been closed with a null sample; after that PumpAudio
        /// returns at once.
        /// </summary>
        private bool _audioEnded;
        /// <summary>
        /// Counts samples the video chain hands back, not frames submitted; this count drives
        /// PumpAudio.
        /// </summary>
        private long _videoFramesWritten;

        public DibVideoWriter(
            string outputPath, int width, int height, long fpsNum, long fpsDen,
            string audioSourcePath, int reorderWindow, bool reencodeAudio = false) {
            // 4:2:0 halves chroma in both directions, so 1921x1080 is rejected here before any
            // native object is created.
            if ((width & 1) != 0 || (height & 1) != 0) {
                throw new ArgumentException($"4:2:0 output needs even dimensions, got {width}x{height}");
            }
            // Runs before any native object below is created.
            DibModules.EnsureInitialized();
            _outputPath = outputPath;
            _frameBytes = width * height * 4;
            _fpsNum = fpsNum;
            _fpsDen = fpsDen;
            // A window of 0 or less becomes 1, so Submit then accepts only the exact next frame.
            _window = Math.Max(1, reorderWindow);

            // Describes the incoming frames: progressive BGRA at the recording's own rate.
            _inputProperties = new CVideoProperties();
            ResultEx.Check(_inputProperties.SetFormat(VideoFormat.PackedBGRA));
            ResultEx.Check(_inputProperties.SetWidth(width));
            ResultEx.Check(_inputProperties.SetHeight(height));
            ResultEx.Check(_inputProperties.SetFrameRate(new Rational64(fpsNum, fpsDen)));
            ResultEx.Check(_inputProperties.SetPixelAspectRatio(new Rational32(1, 1)));
            ResultEx.Check(_inputProperties.SetFieldOrder(CVideoProperties.Progressive));
            // Read once here; every video sample's time and duration are derived from it.
            _frameDuration = _inputProperties.GetFrameDuration();

            // BGRA is not an H.264 input format, so convert first.
            CVideoConverter convert =
                CVideoConverterInventory.CreateInstance(FilterType.VideoFormatConverter)
                ?? throw new CreationException("couldn't create video format converter");
            ResultEx.Check(convert.AddInputMedia(_inputProperties));
            ResultEx.Check(convert.SetProperty(
                CodeBookProperty.MediaFilter.OutputFormat, VideoFormat.Planar420YUV));
            ResultEx.Check(convert.Begin());
            // The chain runs filters in the order they are added: the format converter first, then
            // the compressor.
            _videoChain.AddFilter(convert);

            using CVideoProperties toYuv = convert.GetOutputProperties();
            // The compressor's input is described by the converter's output properties, linking
            // the two stages.
            CVideoCompressor h264 =
                CVideoCompressorInventory.CreateInstance(FilterType.H264Compressor)
                ?? throw new CreationException("couldn't create h264 compressor");
            ResultEx.Check(h264.AddInputMedia(toYuv));
            ResultEx.Check(h264.SetProperty(CodeBookProperty.H264Compressor.Preset, Preset));
            // Constant rate factor with RateFactor aims at a quality level rather than a bit rate.
            ResultEx.Check(h264.SetProperty(
                CodeBookProperty.H264Compressor.RateControlMethod, RateControlCrf));
            ResultEx.Check(h264.SetProperty(CodeBookProperty.H264Compressor.RateFactor, RateFactor));
            ResultEx.Check(h264.Begin());
            _videoChain.AddFilter(h264);

            using CVideoProperties h264Out = h264.GetOutputProperties();

            // Source first, so its properties are in hand before the writer is
            // created: whether the audio goes in by pass-through or by re-encode
            // is a decision taken against the source's own codec.
            CAudioProperties sourceAudio = null;
            // Without a source path the reader stays null and the file gets a video track only.
            if (audioSourcePath != null) {
                _audioReader = CContainerReader.Create(audioSourcePath)
                    ?? throw new CreationException("couldn't create reader for '" + audioSourcePath + "'");
                ResultEx.Check(_audioReader.SetProperty(ContainerProperty.ContainerReader.ReadTimeout, 0));
                ResultEx.Check(_audioReader.BeginIndex());
                // Media properties follow from indexing, so wait for them.
                _audioReader.WaitForMedia(1000);
                // A source without audio gives the same video-only file, but the reader is still
                // kept and is closed in Dispose.
                if (_audioReader.GetAudioMediaCount() > 0) {
                    sourceAudio = _audioReader.GetAudioProperties(0);
                } else {
                    Log.Warning("[DibVideoWriter] {path} has no audio; writing video only", audioSourcePath);
                }
            }

            // A using on null is allowed here; the source properties are released once the writer
            // has its tracks.
            using (sourceAudio) {
                // Tracks must all be added before BeginIndex, so the audio decision below comes
                // before indexing starts.
                _writer = CreateWriter(h264Out);
                if (sourceAudio == null) {
                    ResultEx.Check(_writer.BeginIndex());
                } else {
                    _hasAudio = true;
                    _audioTimeScale = Math.Max(1, sourceAudio.GetTimeScale());

                    bool passedThrough = false;
                    // Pass-through is tried first unless the caller forces re-encoding.
                    if (!reencodeAudio) {
                        try {
                            ResultEx.Check(_writer.AddAudioMedia(sourceAudio));
                            ResultEx.Check(_writer.BeginIndex());
                            passedThrough = true;
                        } catch (Exception e) {
                            // The native writer decides, not this code: it checks the
                            // codec against its own mux support and raises otherwise.
                            Log.Warning(
                                "[DibVideoWriter] {path}: source audio can't be passed through ({message}); " +
                                "re-encoding to AAC", outputPath, e.Message);
                            // Start over with a fresh writer for the re-encoded track.
                            _writer.Dispose();
                            // The failed writer may already have created the file, so it is
                            // removed before a new writer opens the same path.
                            DeleteOutput();
                            _writer = CreateWriter(h264Out);
                        }
                    }

                    // Reached when reencodeAudio is set or pass-through failed; either way _writer
                    // holds only the video track at this point.
                    if (!passedThrough) {
                        // The chain's final output properties describe the AAC track; they are
                        // needed only until AddAudioMedia and are disposed right after.
                        _audioChain = CreateAacChain(sourceAudio, out CAudioProperties aacOut);
                        using (aacOut) {
                            ResultEx.Check(_writer.AddAudioMedia(aacOut));
                        }
                        ResultEx.Check(_writer.BeginIndex());
                    }
                    Log.Information("[DibVideoWriter] {path}: audio {mode}", outputPath, passedThrough ? "passed through" : "re-encoded to AAC");
                }
            }

            // The worker starts only after all native objects exist, so Run never sees a
            // half-built writer.
            _thread = new Thread(Run) { IsBackground = true, Name = "DibVideoWriter " + Path.GetFileName(outputPath) };
            _thread.Start();
        }
        
        /// <summary>
        /// Returns a writer for _outputPath with a one-entry output template and the video track
        /// added; the caller adds any audio and calls BeginIndex.
        /// </summary>
        private CContainerWriter CreateWriter(CVideoProperties videoProperties) {
            using CString path = new CString(_outputPath);
            CContainerWriter writer = CContainerWriter.Create(path, ContainerFormat.MPEG4)
                ?? throw new CreationException("couldn't create mp4 writer for '" + _outputPath + "'");
            using CProperties props = new CProperties();
            ResultEx.Check(props.SetProperty(PropertyName.Create("Name"), "media"));
            ResultEx.Check(props.SetProperty(PropertyName.Create("Path"), "$container$.$extension$"));
            using CVariant variant = new CVariant(props);
            using CVariantArray template = new CVariantArray(1);
            ResultEx.Check(template.Set(0, variant));
            ResultEx.Check(writer.SetProperty(ContainerProperty.ContainerWriter.Template, template));
            ResultEx.Check(writer.AddVideoMedia(videoProperties));
            return writer;
        }
        
        /// <summary>
        /// Each filter is fed the previous filter's output properties. On any failure the partly
        /// built chain is disposed and the exception rethrown, so the caller gets a whole chain
        /// plus aacProperties or nothing.
        /// </summary>
        private static DibFilterChain CreateAacChain(CAudioProperties sourceProperties, out CAudioProperties aacProperties) {
            DibFilterChain chain = new DibFilterChain();
            try {
                // Decode (when a decoder is offered), then float, stereo mix,
                // resample, 16-bit integer and finally AAC.
                using (CAudioDecompressorList decoders =
                    CAudioDecompressorFilterInventory.GetValidComponents(sourceProperties)) {
                    // With no matching decoder the source properties feed the first converter
                    // directly.
                    CAudioDecompressor decoder = decoders?.GetFirst();
                    if (decoder != null) {
                        decoder.SetInputProperties(sourceProperties);
                        ResultEx.Check(decoder.Begin());
                        chain.AddFilter(decoder);
                    }

                    using CAudioProperties decoded = new CAudioProperties(
                        decoder == null ? sourceProperties : decoder.GetOutputMedia());

                    CAudioConverter toFloat =
                        CAudioConverterInventory.CreateInstance(FilterType.AudioFormatConverter)
                        ?? throw new CreationException();
                    ResultEx.Check(toFloat.AddInputMedia(decoded));
                    ResultEx.Check(toFloat.SetProperty(
                        CodeBookProperty.MediaFilter.OutputFormat, AudioFormat.Float32L));
                    ResultEx.Check(toFloat.Begin());
                    chain.AddFilter(toFloat);
                    using CAudioProperties floatOut = toFloat.GetOutputProperties();

                    // The mix works on floating-point samples; this is where the
                    // source's channels are mixed down to stereo.
                    CAudioConverter mix =
                        CAudioConverterInventory.CreateInstance(FilterType.AudioMixConverter)
                        ?? throw new CreationException();
                    ResultEx.Check(mix.AddInputMedia(floatOut));
                    ResultEx.Check(mix.SetProperty(
                        CodeBookProperty.AudioMixConverter.ChannelLayout, Stereo));
                    ResultEx.Check(mix.SetProperty(
                        CodeBookProperty.AudioMixConverter.NormalizeMatrix, true));
                    ResultEx.Check(mix.SetProperty(
                        CodeBookProperty.MediaFilter.OutputFormat, AudioFormat.Float32L));
                    ResultEx.Check(mix.Begin());
                    chain.AddFilter(mix);
                    using CAudioProperties mixOut = mix.GetOutputProperties();

                    // Resamples the stereo float stream to AudioSampleRate.
                    CAudioConverter logRatio =
                        CAudioConverterInventory.CreateInstance(FilterType.SampleRateConverter)
                        ?? throw new CreationException();
                    ResultEx.Check(logRatio.AddInputMedia(mixOut));
                    ResultEx.Check(logRatio.SetProperty(
                        CodeBookProperty.SampleRateConverter.SampleRate, AudioSampleRate));
                    ResultEx.Check(logRatio.Begin());
                    chain.AddFilter(logRatio);
                    using CAudioProperties logRatioOut = logRatio.GetOutputProperties();

                    CAudioConverter toInt16 =
                        CAudioConverterInventory.CreateInstance(FilterType.AudioFormatConverter)
                        ?? throw new CreationException();
                    ResultEx.Check(toInt16.AddInputMedia(logRatioOut));
                    ResultEx.Check(toInt16.SetProperty(
                        CodeBookProperty.MediaFilter.OutputFormat, AudioFormat.Int16L));
                    ResultEx.Check(toInt16.Begin());
                    chain.AddFilter(toInt16);
                    using CAudioProperties int16Out = toInt16.GetOutputProperties();

                    CAudioCompressor aac =
                        CAudioCompressorInventory.CreateInstance(FilterType.MainConceptAacCompressor)
                        ?? throw new CreationException("couldn't create aac compressor");
                    ResultEx.Check(aac.AddInputMedia(int16Out));
                    ResultEx.Check(aac.SetProperty(
                        CodeBookProperty.MainConceptAacCompressor.BitRate, AudioBitRate));
                    ResultEx.Check(aac.Begin());
                    chain.AddFilter(aac);
                    // Ownership of these properties passes to the caller, which disposes them.
                    aacProperties = aac.GetOutputProperties();
                    return chain;
                }
            } catch {
                // Releases the filters already added before the failure propagates.
                chain.Dispose();
                throw;
            }
        }

        // Blocks while the frame lies beyond the reorder window; throws once the
        // writer has failed, been disposed or been completed.
        public void Submit(int seq, byte[] bgra) {
            // Checked before the lock, so a wrongly sized frame fails at once without waiting on
            // the window.
            if (bgra.Length != _frameBytes) {
                throw new ArgumentException($"frame {seq} is {bgra.Length} bytes, expected {_frameBytes}");
            }
            lock (_gate) {
                // With _nextSeq 10 and a window of 4, frames 10 to 13 go straight in, while frame
                // 14 waits until frame 10 has been encoded.
                while (_fault == null && seq >= _nextSeq + _window) {
                    Monitor.Wait(_gate);
                }
                // Checked after the wait because Abort and Dispose wake blocked callers by setting
                // the fault.
                if (_fault != null) {
                    throw new InvalidOperationException(Path.GetFileName(_outputPath) + " encoder failed", _fault);
                }
                if (_completeAdding) {
                    throw new InvalidOperationException(Path.GetFileName(_outputPath) + " is already complete");
                }
                // Frames already encoded, including any negative seq while _nextSeq is 0, and
                // duplicates still pending are both reported as submitted twice.
                if (seq < _nextSeq || !_pending.TryAdd(seq, bgra)) {
                    throw new ArgumentException($"frame {seq} submitted twice");
                }
                // Wakes the worker, which may be waiting for exactly this seq.
                Monitor.PulseAll(_gate);
            }
        }

        // Marks the writer as failed: pending frames are dropped and every waiter wakes up.
        public void Abort(Exception reason) {
            // Later reasons are ignored. The worker sees the fault at its next lock and returns
            // without Finish, so _completed stays false and Dispose deletes the file.
            lock (_gate) {
                if (_fault == null) {
                    _fault = reason;
                }
                _pending.Clear();
                Monitor.PulseAll(_gate);
            }
        }

        public string OutputPath { get { return _outputPath; } }

        public bool IsFaulted {
            get { lock (_gate) { return _fault != null; } }
        }

        // The number of frames already encoded, never those still waiting in the
        // reorder window.
        public int FramesWritten {
            // _nextSeq advances only after EncodeFrame returns, so this counts frames whose encode
            // call has finished.
            get { lock (_gate) { return _nextSeq; } }
        }

        // Called once, after the last frame has been logically submitted.
        public Task CompleteAsync() {
            // Wakes the worker so it can stop once the frames still pending are used up.
            lock (_gate) {
                _completeAdding = true;
                Monitor.PulseAll(_gate);
            }
            // The join runs on a pool task so the caller isn't blocked. The task faults with the
            // worker's failure, or with ObjectDisposedException if Dispose stopped an unfinished
            // run first.
            return Task.Run(() => {
                _thread.Join();
                lock (_gate) {
                    if (_fault != null) {
                        throw new InvalidOperationException(Path.GetFileName(_outputPath) + " encoder failed", _fault);
                    }
                }
            });
        }

        private void Run() {
            try {
                while (true) {
                    byte[] bgra;
                    int seq;
                    // Only the handoff is done under the lock; the encode runs outside it.
                    lock (_gate) {
                        // Frames beyond _nextSeq alone don't release this wait; only the next
                        // frame in order, completion or a fault does.
                        while (_fault == null && !_completeAdding && !_pending.ContainsKey(_nextSeq)) {
                            Monitor.Wait(_gate);
                        }
                        // Returning here skips Finish, leaving the unfinished file for Dispose to
                        // close and delete.
                        if (_fault != null) return;
                        seq = _nextSeq;
                        if (!_pending.Remove(seq, out bgra)) {
                            // _completeAdding with nothing more the video side is
                            // waiting on.
                            if (_pending.Count > 0) {
                                // Frames 0 to 4 and 6 followed by CompleteAsync stop here at seq 5
                                // with one frame pending, rather than writing a gap.
                                throw new InvalidOperationException($"frame {seq} never submitted ({_pending.Count} later frame(s) pending)");
                            }
                            break;
                        }
                    }
                    // Encoding outside the lock lets Submit keep filling the window meanwhile.
                    EncodeFrame(seq, bgra);
                    lock (_gate) {
                        // Advancing only after the encode keeps Submit's window measured against
                        // frames actually processed, and wakes callers blocked on it.
                        _nextSeq++;
                        Monitor.PulseAll(_gate);
                    }
                }
                Finish();
                lock (_gate) {
                    // Set only after Finish succeeds; Dispose relies on it to keep the file.
                    _completed = true;
                }
            } catch (Exception e) {
                Log.Error(e, "[DibVideoWriter] {path} failed", _outputPath);
                // Any exception, including one from Finish, becomes the fault, so CompleteAsync
                // rethrows it and Dispose deletes the file.
                Abort(e);
            }
        }

        // Wraps the bytes as a sample, runs it through the video chain and writes
        // whatever the chain hands back.
        private void EncodeFrame(int seq, byte[] bgra) {
            CByteArray.FromByteArray(bgra, bgra.Length, out CByteArray wrapper);
            using (wrapper) {
                ResultEx.Check(CMemoryDataReference.Create(_inputProperties, wrapper, out CMemoryDataReference reference));
                using (reference) {
                    using CVideoSample sample = new CVideoSample();
                    ResultEx.Check(sample.SetPictureType(CVideoSample.I));
                    ResultEx.Check(sample.SetTime(seq * _frameDuration));
                    ResultEx.Check(sample.SetDuration(_frameDuration));
                    ResultEx.Check(sample.SetCompositionOffset(0));
                    ResultEx.Check(sample.SetDataReference(reference));
                    _videoChain.WriteSample(sample);
                }
            }
            // The compressor may hand back none, one or several samples for one input, so its
            // output is drained after each frame.
            WriteEncodedVideo();
        }

        private void WriteEncodedVideo() {
            while (true) {
                using CMediaSample encoded = _videoChain.ReadSample();
                // A null sample means nothing more is ready for now.
                if (encoded == null) break;
                using (CVideoSample video = CVideoSample.Upcast(encoded)) {
                    ResultEx.Check(_writer.WriteVideoSample(0, video));
                }
                // Audio is topped up after each written video sample, which interleaves the tracks
                // in the file.
                long frames = ++_videoFramesWritten;
                PumpAudio(frames);
            }
        }

        // Reads and writes audio until it has caught up with the given number of
        // video frames, comparing both in seconds.
        private void PumpAudio(long frames) {
            if (!_hasAudio || _audioEnded) return;

            // Compares audio seconds, ticks / _audioTimeScale, with video seconds, frames *
            // _fpsDen / _fpsNum, by cross-multiplying. At 30000/1001 fps with a 48000 scale, after
            // 30 frames the loop runs until 48048 ticks (1.001 s) have been read.
            while (_audioReadTicks * _fpsNum < frames * _fpsDen * _audioTimeScale) {
                // Samples of the other streams are read away so they don't pile up in the reader.
                DrainUnusedMedia();

                ResultEx.Check(_audioReader.ReadAudioSample(0, out CAudioSample sourceSample));
                // A null sample means the source has no more audio, so the track is closed and
                // later calls return early.
                if (sourceSample == null) {
                    EndAudio();
                    return;
                }
                using (sourceSample) {
                    // The audio clock advances by the sample's duration before its data is read.
                    _audioReadTicks += sourceSample.GetCompositionDuration();
                    ResultEx.Check(_audioReader.ReadAudioData(0, sourceSample));

                    if (_audioChain == null) {
                        // Pass-through writes the source sample unchanged and skips the chain.
                        ResultEx.Check(_writer.WriteAudioSample(0, sourceSample));
                        continue;
                    }

                    _audioChain.WriteSample(sourceSample);
                    // Writes whatever AAC output the chain has ready after this input.
                    WriteEncodedAudio();
                }
            }
        }

        private void WriteEncodedAudio() {
            while (true) {
                using CMediaSample encoded = _audioChain.ReadSample();
                // A null sample means the chain has nothing more ready for now.
                if (encoded == null) break;
                using (CAudioSample audio = CAudioSample.Upcast(encoded)) {
                    ResultEx.Check(_writer.WriteAudioSample(0, audio));
                }
            }
        }

        // Flushes the audio chain and ends the audio track with a null sample.
        private void EndAudio() {
            if (_audioChain != null) {
                _audioChain.WriteSample(null);
                WriteEncodedAudio();
            }
            // The null sample closes the audio track in both modes, after any flushed AAC output.
            ResultEx.Check(_writer.WriteAudioSample(0, null));
            _audioEnded = true;
        }

        /// Reads away and discards every ready sample of the streams this writer
        /// doesn't consume: all video and subtitle streams and every audio stream but the first.
        private void DrainUnusedMedia() {
            CContainerReader reader = _audioReader;
            for (int m = 0; m < reader.GetVideoMediaCount(); m++) {
                // Reads only while the reader reports a sample ready, discarding each one.
                while (reader.IsVideoReady(m)) {
                    ResultEx.Check(reader.ReadVideoSample(m, out CVideoSample v));
                    if (v == null) break;
                    v.Dispose();
                }
            }
            // Audio stream 0 is the one PumpAudio consumes.
            for (int m = 1; m < reader.GetAudioMediaCount(); m++) {
                while (reader.IsAudioReady(m)) {
                    ResultEx.Check(reader.ReadAudioSample(m, out CAudioSample a));
                    if (a == null) break;
                    a.Dispose();
                }
            }
            for (int m = 0; m < reader.GetSubtitleMediaCount(); m++) {
                while (reader.IsSubtitleReady(m)) {
                    ResultEx.Check(reader.ReadSubtitleSample(m, out CSubtitleSample s));
                    if (s == null) break;
                    s.Dispose();
                }
            }
        }

        /// <summary>
        /// The order matters. Video is flushed first so every frame counts toward the audio clock,
        /// then audio is topped up and closed, then the video track and the index end.
        /// </summary>
        private void Finish() {
            _videoChain.WriteSample(null);
            WriteEncodedVideo();
            if (_hasAudio && !_audioEnded) {
                // Whatever's left after the last video frame gets the same pull-then-write treatment.
                PumpAudio(_nextSeq);
                // Source audio longer than the video is not read further; the track is closed at
                // this point.
                if (!_audioEnded) EndAudio();
            }
            ResultEx.Check(_writer.WriteVideoSample(0, null));
            ResultEx.Check(_writer.EndIndex());
            Log.Information("[DibVideoWriter] wrote {frames} frames to {path}", _nextSeq, _outputPath);
        }

        public void Dispose() {
            bool normal;
            lock (_gate) {
                _completeAdding = true;
                if (_fault == null) {
                    // An unfinished run gets ObjectDisposedException as its fault, which stops the
                    // worker at its next lock and makes a pending CompleteAsync task fault. After
                    // a completed run _fault stays null.
                    _fault = _completed ? null : new ObjectDisposedException(nameof(DibVideoWriter));
                }
                _pending.Clear();
                Monitor.PulseAll(_gate);
            }
            // Waits for the worker so no native object is released while it is in use; a frame
            // being encoded finishes first.
            _thread.Join();
            lock (_gate) {
                normal = _completed;
            }
            // An unfinished recording is closed as far as possible and then deleted.
            if (!normal) {
                // Errors are ignored because the file is deleted afterwards anyway.
                try { _writer.EndIndex(); } catch { }
            }
            // The chains, writer and reader are released only after the worker has stopped using
            // them.
            _videoChain.Dispose();
            _audioChain?.Dispose();
            _writer.Dispose();
            _audioReader?.EndIndex();
            _audioReader?.Dispose();
            _inputProperties.Dispose();
            if (!normal) DeleteOutput();
        }

        /// <summary>
        /// Called by the constructor before the re-encode retry and by Dispose after an unfinished
        /// run.
        /// </summary>
        private void DeleteOutput() {
            // A failed or abandoned run would otherwise leave a partial file behind.
            try {
                if (File.Exists(_outputPath)) File.Delete(_outputPath);
            } catch (Exception e) {
                // A failed delete is only logged, so the constructor and Dispose carry on.
                Log.Warning("[DibVideoWriter] couldn't delete partial {path}: {message}", _outputPath, e.Message);
            }
        }
    }
}
