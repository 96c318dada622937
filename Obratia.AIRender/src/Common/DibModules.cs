using System.Runtime.InteropServices;
using Obratia.AutoFrame.Pipeline;
using Obratia.Dib;
using Obratia.Glimpse.Core;
using Obratia.Soa.Media;
using Serilog;

namespace Common;

/// <summary>
/// The media front end of the jobs, over the Dib wrappers. An instance opens the job's media file
/// (ConfigureIndexer), answers its properties (size, frame rate, duration, channels) and, while
/// indexing, delivers the chosen audio track as 16 kHz mono: float32 samples into the f32 stream
/// and, for timing refinement, the same samples as int16 into the i16 stream. The static members
/// read video frames (DibModules.Video.cs).
/// </summary>
public partial class DibModules
{
    public const int SampleRate = 16000;
    private const int ReadTimeoutMs = 1000;

    private static readonly object InitLock = new();
    private static bool _initialized;

    private readonly Configuration _configuration;
    private readonly TrimmableStream _f32WavStream;
    private readonly TrimmableStream _i16WavStream;
    private CContainerReader? _reader;
    private string? _startTimeCode;

    /// <summary>Also write the int16 stream, which the timing refinement reads.</summary>
    public readonly bool refineTiming;

    /// <summary>True from the start of Index until it has delivered the last audio sample.</summary>
    public volatile bool dibStillIndexing;

    /// <summary>Seconds of media the job covers (between mark-in and mark-out when they are set).</summary>
    public double Duration { get; private set; }
    public int Width { get; private set; }
    public int Height { get; private set; }
    /// <summary>Video frames per second; 0 without video.</summary>
    public double FrameRate { get; private set; }
    public (long Numerator, long Denominator) VideoFrameRate { get; private set; }
    /// <summary>Frames of video the duration holds at the frame rate.</summary>
    public long VirtualFrameCount { get; private set; }
    public int AudioChannels { get; private set; }

    public DibModules(Configuration configuration, TrimmableStream f32WavStream, TrimmableStream i16WavStream, bool refineTiming)
    {
        _configuration = configuration;
        _f32WavStream = f32WavStream;
        _i16WavStream = i16WavStream;
        this.refineTiming = refineTiming;
    }

    /// <summary>Loads the media engine once per process.</summary>
    public static void EnsureInitialized()
    {
        lock (InitLock)
        {
            if (_initialized) return;
            _initialized = true;
            Log.Information("media engine {branch} {revision} build {build}", Module.GetBranch(), Module.GetRevision(), Module.GetBuildNumber());
        }
    }

    /// <summary>
    /// Opens the media file and reads its properties. Throws when the file can't be read.
    /// </summary>
    public void ConfigureIndexer()
    {
        EnsureInitialized();
        var path = _configuration.videoFile;
        if (string.IsNullOrEmpty(path))
            throw new ArgumentException("videoFile is not set");
        if (!File.Exists(path))
            throw new FileNotFoundException($"media file not found: {path}", path);

        _reader = CContainerReader.Create(path) ?? throw new CreationException($"couldn't create reader for '{path}'");
        _reader.SetProperty(ContainerProperty.ContainerReader.ReadTimeout, ReadTimeoutMs).Check();
        _reader.BeginIndex().Check();
        // Media properties follow from indexing.
        _reader.WaitForMedia(ReadTimeoutMs);

        double duration = 0;
        if (_reader.GetVideoMediaCount() > 0)
        {
            using var video = _reader.GetVideoProperties(0);
            Width = video.GetWidth();
            Height = video.GetHeight();
            using var rate = video.GetFrameRate();
            VideoFrameRate = (rate.numerator, rate.denominator);
            FrameRate = rate.IsZeroOrInvalid() ? 0 : rate.ToDouble();
            duration = Seconds(video.GetDuration(), video.GetTimeScale());
            (_, _startTimeCode) = GetFrameRateAndStartTimeCode(_reader);
        }
        if (_reader.GetAudioMediaCount() > 0)
        {
            using var audio = _reader.GetAudioProperties(AudioTrack());
            AudioChannels = audio.GetChannels();
            duration = Math.Max(duration, Seconds(audio.GetDuration(), audio.GetTimeScale()));
        }

        double markIn = Math.Max(0, _configuration.markInTime ?? 0);
        double markOut = _configuration.markOutTime is double o && o > markIn ? Math.Min(o, duration) : duration;
        Duration = Math.Max(0, markOut - markIn);
        VirtualFrameCount = (long)Math.Round(duration * FrameRate);
        Log.Information("media {path}: {width}x{height} @ {fps:F3} fps, {channels} audio channel(s), {duration:F2}s",
            path, Width, Height, FrameRate, AudioChannels, duration);
    }

    /// <summary>
    /// Starts delivering the audio in the background; dibStillIndexing falls to false when the last
    /// sample has been written or the read fails.
    /// </summary>
    public Task Index(CancellationToken token)
    {
        if (_reader == null)
            throw new InvalidOperationException("ConfigureIndexer must run before Index");
        dibStillIndexing = true;
        return Task.Run(() =>
        {
            try
            {
                ReadAudio(token);
            }
            catch (Exception e) when (e is not OperationCanceledException)
            {
                Log.Error(e, "reading audio of {path} failed: {message}", _configuration.videoFile, e.Message);
                throw;
            }
            finally
            {
                _reader.EndIndex().Dispose();
                _reader.Dispose();
                dibStillIndexing = false;
            }
        });
    }

    /// <summary>
    /// The timecode of a time given in seconds of the delivered audio, which starts at the mark-in.
    /// </summary>
    public TimeCode VideoTimeCodeAt(double seconds)
    {
        double rate = FrameRate > 0 ? FrameRate : TimeCode.DefaultFrameRate;
        var tc = _startTimeCode != null ? TimeCode.Parse(_startTimeCode, rate) : new TimeCode(0, rate);
        tc.AddSeconds((_configuration.markInTime ?? 0) + seconds);
        if (tc.TotalFrames < 0) tc.TotalFrames = 0;
        return tc;
    }

    private int AudioTrack()
    {
        int count = _reader!.GetAudioMediaCount();
        // A track of -1 (or none) means the first.
        int track = _configuration.track is int t && t >= 0 ? t : 0;
        if (track >= count)
            throw new ArgumentException($"audio track {track} not found; '{_configuration.videoFile}' has {count}");
        return track;
    }

    private static double Seconds(long ticks, long timeScale) => timeScale > 0 ? ticks / (double)timeScale : 0;

    private void ReadAudio(CancellationToken token)
    {
        var reader = _reader!;
        if (reader.GetAudioMediaCount() == 0)
        {
            Log.Warning("{path} has no audio", _configuration.videoFile);
            return;
        }
        int track = AudioTrack();
        using var source = reader.GetAudioProperties(track);

        // Compressed audio goes through the first decoder offered; PCM is read as it is.
        DibFilterChain? decoder = null;
        CAudioProperties pcm = source;
        if (!PcmForms.ContainsKey(source.GetFormat()))
        {
            using var decoders = CAudioDecompressorFilterInventory.GetValidComponents(source);
            CAudioDecompressor? first = decoders?.GetFirst()
                ?? throw new CreationException($"no decompressor for the audio of '{_configuration.videoFile}'");
            first.SetInputProperties(source);
            first.Begin().Check();
            decoder = new DibFilterChain();
            decoder.AddFilter(first);
            pcm = new CAudioProperties(first.GetOutputMedia());
        }

        try
        {
            var converter = new PcmTo16kMono(pcm.GetFormat(), pcm.GetChannels(), pcm.GetSampleRate(),
                _configuration.selectedChannels, _configuration.markInTime, _configuration.markOutTime);
            while (!converter.Done)
            {
                token.ThrowIfCancellationRequested();
                DrainOtherMedia(reader, track);
                reader.ReadAudioSample(track, out CAudioSample sample).Check();
                if (sample == null)
                    break;
                using (sample)
                {
                    reader.ReadAudioData(track, sample).Check();
                    if (decoder == null)
                    {
                        Deliver(converter.Convert(SampleBytes(sample)));
                        continue;
                    }
                    decoder.WriteSample(sample);
                    DeliverDecoded(decoder, converter);
                }
            }
            if (decoder != null && !decoder.IsEndOfStream)
            {
                decoder.WriteSample(null);
                DeliverDecoded(decoder, converter);
            }
        }
        finally
        {
            decoder?.Dispose();
            if (!ReferenceEquals(pcm, source))
                pcm.Dispose();
        }
    }

    private void DeliverDecoded(DibFilterChain decoder, PcmTo16kMono converter)
    {
        while (decoder.ReadSample() is CMediaSample decoded)
        {
            using (decoded)
                Deliver(converter.Convert(SampleBytes(decoded)));
        }
    }

    private void Deliver(float[] samples)
    {
        if (samples.Length == 0) return;
        var f32 = new byte[samples.Length * sizeof(float)];
        Buffer.BlockCopy(samples, 0, f32, 0, f32.Length);
        if (refineTiming)
        {
            var i16 = new byte[samples.Length * sizeof(short)];
            for (int i = 0; i < samples.Length; i++)
                BitConverter.TryWriteBytes(i16.AsSpan(i * 2), (short)Math.Clamp(samples[i] * 32768f, short.MinValue, short.MaxValue));
            // The int16 stream is written first, so it never lags the float stream that drives the
            // transcription.
            _i16WavStream.Write(i16);
        }
        _f32WavStream.Write(f32);
    }

    private static byte[] SampleBytes(CMediaSample sample)
    {
        using CLockedDataReference data = sample.GetLockedDataReference();
        if (data == null) return Array.Empty<byte>();
        IntPtr pointer = data.GetData();
        int length = data.GetLength();
        var bytes = new byte[pointer == IntPtr.Zero ? 0 : length];
        if (bytes.Length > 0)
            Marshal.Copy(pointer, bytes, 0, bytes.Length);
        return bytes;
    }

    /// <summary>
    /// Reads away the samples of the tracks not delivered, so they don't pile up in the reader.
    /// </summary>
    private static void DrainOtherMedia(CContainerReader reader, int audioTrack)
    {
        for (int m = 0; m < reader.GetVideoMediaCount(); m++)
        {
            while (reader.IsVideoReady(m))
            {
                reader.ReadVideoSample(m, out CVideoSample v).Check();
                if (v == null) break;
                v.Dispose();
            }
        }
        for (int m = 0; m < reader.GetAudioMediaCount(); m++)
        {
            while (m != audioTrack && reader.IsAudioReady(m))
            {
                reader.ReadAudioSample(m, out CAudioSample a).Check();
                if (a == null) break;
                a.Dispose();
            }
        }
        for (int m = 0; m < reader.GetSubtitleMediaCount(); m++)
        {
            while (reader.IsSubtitleReady(m))
            {
                reader.ReadSubtitleSample(m, out CSubtitleSample s).Check();
                if (s == null) break;
                s.Dispose();
            }
        }
    }

    /// <summary>The interleaved PCM forms read without a decoder: bytes per sample, float or integer.</summary>
    private static readonly Dictionary<uint, (int Bytes, bool Float)> PcmForms = new()
    {
        [AudioFormat.UInt8] = (1, false),
        [AudioFormat.Int16L] = (2, false),
        [AudioFormat.Int24L] = (3, false),
        [AudioFormat.Int32L] = (4, false),
        [AudioFormat.Float32L] = (4, true),
        [AudioFormat.Float64L] = (8, true),
    };

    /// <summary>
    /// Interleaved PCM to 16 kHz mono float: the chosen channels (all when none are chosen) are
    /// averaged, then resampled by linear interpolation, and only the part between mark-in and
    /// mark-out is kept.
    /// </summary>
    private sealed class PcmTo16kMono
    {
        private readonly int _bytes;
        private readonly bool _float;
        private readonly int _channels;
        private readonly int[] _selected;
        private readonly double _step;
        private readonly long _firstOut;
        private readonly long _endOut;
        private byte[] _carry = Array.Empty<byte>();
        private double _position;         // input frame of the next output sample
        private long _inputFrames;        // input frames consumed before the current block
        private float _previous;          // last mono frame of the previous block
        private long _produced;

        public bool Done => _produced >= _endOut;

        public PcmTo16kMono(uint format, int channels, int sampleRate, int[]? selectedChannels, double? markIn, double? markOut)
        {
            (_bytes, _float) = PcmForms[format];
            _channels = Math.Max(1, channels);
            var chosen = (selectedChannels ?? Array.Empty<int>()).Where(c => c >= 0 && c < _channels).Distinct().ToArray();
            _selected = chosen.Length > 0 ? chosen : Enumerable.Range(0, _channels).ToArray();
            _step = sampleRate / (double)SampleRate;
            _firstOut = (long)Math.Round(Math.Max(0, markIn ?? 0) * SampleRate);
            _endOut = markOut is double o && o > (markIn ?? 0) ? (long)Math.Round(o * SampleRate) : long.MaxValue;
        }

        public float[] Convert(byte[] data)
        {
            // Whole frames only; a partial frame waits for the next block.
            int frameBytes = _bytes * _channels;
            byte[] all = _carry.Length == 0 ? data : _carry.Concat(data).ToArray();
            int frames = all.Length / frameBytes;
            _carry = all.AsSpan(frames * frameBytes).ToArray();

            var mono = new float[frames];
            for (int f = 0; f < frames; f++)
            {
                float sum = 0;
                foreach (int c in _selected)
                    sum += Read(all, (f * _channels + c) * _bytes);
                mono[f] = sum / _selected.Length;
            }

            var output = new List<float>();
            // Input frame i of this block is frame _inputFrames + i; frame -1 is the previous block's last.
            while (_position < _inputFrames + frames - 1 + 1e-9 && !Done)
            {
                double local = _position - _inputFrames;
                int i0 = (int)Math.Floor(local);
                double frac = local - i0;
                float a = i0 < 0 ? _previous : mono[i0];
                float b = i0 + 1 < frames ? mono[i0 + 1] : mono[frames - 1];
                if (_produced >= _firstOut)
                    output.Add((float)(a + (b - a) * frac));
                _produced++;
                _position += _step;
            }
            if (frames > 0)
                _previous = mono[frames - 1];
            _inputFrames += frames;
            return output.ToArray();
        }

        private float Read(byte[] b, int at)
        {
            if (_float)
                return _bytes == 4 ? BitConverter.ToSingle(b, at) : (float)BitConverter.ToDouble(b, at);
            return _bytes switch
            {
                1 => (b[at] - 128) / 128f,
                2 => BitConverter.ToInt16(b, at) / 32768f,
                3 => ((b[at] << 8 | b[at + 1] << 16 | b[at + 2] << 24) >> 8) / 8388608f,
                _ => BitConverter.ToInt32(b, at) / 2147483648f,
            };
        }
    }
}
