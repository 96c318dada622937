using System;
using System.Collections.Generic;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using Obratia.Dib;

namespace Obratia.Glimpse.Core.Models.Audio;

/// <summary>
/// Turns decoded audio of one track into HLS audio segments: optional channel mapping, 16-bit
/// conversion and AAC compression into an MPEG-2 transport stream, with one loudness meter frame
/// per video frame carried as ID3 metadata. A segment is complete once the compressed output
/// covers its samples; compressed output past that point is kept for the next segment's writer.
/// </summary>
public class AudioPipeline : IDisposable
{
    private readonly ILogger _logger;
    private readonly int _track;
    private readonly CAudioFanInConverter? _channelMapConverter;
    private readonly CAudioConverter _converter;
    private readonly CAudioCompressor _compressor;
    private readonly int _drainWriterDuration;
    private readonly Queue<CAudioSample> _pendingSamples = new();
    private AudioLoudnessAnalyzer _loudnessAnalyzer;
    private AudioContext _audioContext;
    private FileStreamModel? _mediaStream;
    private CSwigStream.WriteCallback _writeCallback;
    private CContainerStreamContext? _containerStreamContext;
    private CContainerWriter? _writer;
    private long _segmentSamples;
    private long _writtenSamples;
    private bool _segmentCompleted;

    /// <param name="drainWriterDuration">Compressed frames the compressor may still hold when the
    /// input of a segment has been written; the segment waits for them instead of draining the
    /// compressor, which would break the stream for the next segment.</param>
    public AudioPipeline(ILogger logger, int track, long startSample, CAudioProperties properties, FileStreamModel? mediaStream,
        IMediaWriter mediaWriter, int drainWriterDuration, long segmentSamples, CAudioFanInConverter? channelMapConverter,
        AudioContext audioContext)
    {
        _logger = logger;
        _track = track;
        _drainWriterDuration = drainWriterDuration;
        _channelMapConverter = channelMapConverter;

        using var mappedProperties = channelMapConverter?.GetOutputProperties();
        _converter = FilterFactory.GetAudioConverter(mappedProperties ?? properties);
        using var convertedProperties = _converter.GetOutputProperties();
        _compressor = FilterFactory.GetAudioCompressor(convertedProperties);

        _logger.LogTrace("Audio pipeline for track {Track} from sample {StartSample}", track, startSample);
        _mediaStream = mediaStream;
        StartWriter(mediaWriter, segmentSamples, audioContext);
    }

    /// <summary>
    /// Starts the next segment on a new writer; compressed output kept from the previous segment
    /// goes first.
    /// </summary>
    public void SetMediaWriter(IMediaWriter mediaWriter, long requestSample, long segmentSamples, AudioContext audioContext)
    {
        _logger.LogTrace("Audio pipeline for track {Track} continues at sample {RequestSample}", _track, requestSample);
        _mediaStream = null;
        StartWriter(mediaWriter, segmentSamples, audioContext);
        while (_pendingSamples.Count > 0 && !_segmentCompleted)
        {
            using var sample = _pendingSamples.Dequeue();
            WriteCompressed(sample);
        }
    }

    private void StartWriter(IMediaWriter mediaWriter, long segmentSamples, AudioContext audioContext)
    {
        _segmentSamples = segmentSamples;
        _writtenSamples = 0;
        _segmentCompleted = false;
        _audioContext = audioContext;
        _loudnessAnalyzer?.Dispose();
        _loudnessAnalyzer = new AudioLoudnessAnalyzer(_track, audioContext);

        // The delegate is kept in a field so native code can call it after the wrapper is gone.
        _writeCallback = _mediaStream != null ? _mediaStream.NativeWrite : mediaWriter.NativeWrite;
        using var stream = new CSwigStream(_writeCallback);
        _containerStreamContext = new CContainerStreamContext(stream);
        _writer = CContainerWriter.Create(_containerStreamContext, ContainerFormat.MPEG2_TS) ?? throw new CreationException();

        using var configuration = new CProperties();
        ResultEx.Check(configuration.SetProperty(PackageProperty.Mpeg2Container.PtsOffset, audioContext.AudioPts));
        ResultEx.Check(_writer.SetProperties(configuration));

        using var compressedProperties = _compressor.GetOutputProperties();
        ResultEx.Check(_writer.AddAudioMedia(compressedProperties));

        // Meter frames travel as ID3 metadata on a subtitle track timed like the audio.
        using var subtitle = new CSubtitleProperties();
        ResultEx.Check(subtitle.SetTimeScale(audioContext.AudioProperties.GetTimeScale()));
        ResultEx.Check(subtitle.SetFormat(SubtitleFormat.AncillaryData));
        ResultEx.Check(_writer.AddSubtitleMedia(subtitle));
        ResultEx.Check(_writer.BeginIndex());
    }

    /// <summary>
    /// Writes one decoded sample; true when this completed the current segment.
    /// </summary>
    public bool Write(CAudioSample sample)
    {
        var wasCompleted = _segmentCompleted;
        WriteMeters(sample);

        if (_channelMapConverter != null)
        {
            ResultEx.Check(_channelMapConverter.WriteSample(0, sample));
            while (true)
            {
                ResultEx.Check(_channelMapConverter.ReadSample(0, out var mappedSample));
                if (mappedSample == null)
                {
                    break;
                }

                Convert(mappedSample);
                mappedSample.Dispose();
            }
        }
        else
        {
            Convert(sample);
        }

        return !wasCompleted && _segmentCompleted;
    }

    private void WriteMeters(CAudioSample sample)
    {
        foreach (var meterFrame in _loudnessAnalyzer.Write(sample))
        {
            var json = JsonSerializer.Serialize(meterFrame, Id3Extensions.JsonSerializerOptions);
            using var subtitleSample = new CSubtitleSample();
            // One meter frame per video frame, e.g. 1601.6 samples at 48000 Hz and 30000/1001.
            ResultEx.Check(subtitleSample.SetDuration(_audioContext.AudioProperties.GetTimeScale() * _audioContext.FrameRate.denominator / _audioContext.FrameRate.numerator));
            Id3Extensions.AddId3Metadata(subtitleSample, "AudioMeter", json, _audioContext.PtsOffset);
            if (!_segmentCompleted)
            {
                _writer?.WriteSubtitleSample(0, subtitleSample).Check();
            }
        }
    }

    private void Convert(CAudioSample sample)
    {
        ResultEx.Check(_converter.WriteSample(sample));
        while (true)
        {
            ResultEx.Check(_converter.ReadSample(out var convertedSample));
            if (convertedSample == null)
            {
                break;
            }

            ResultEx.Check(_compressor.WriteSample(convertedSample));
            convertedSample.Dispose();
            Process();
        }
    }

    private void Process()
    {
        while (true)
        {
            ResultEx.Check(_compressor.ReadSample(out var compressedSample));
            if (compressedSample == null)
            {
                break;
            }

            if (_segmentCompleted)
            {
                // Belongs to the next segment; written once its writer is set.
                _pendingSamples.Enqueue(compressedSample);
                continue;
            }

            WriteCompressed(compressedSample);
            compressedSample.Dispose();
        }
    }

    private void WriteCompressed(CAudioSample compressedSample)
    {
        ResultEx.Check(_writer!.WriteAudioSample(0, compressedSample));
        _writtenSamples += compressedSample.GetDuration();
        if (_writtenSamples >= _segmentSamples)
        {
            EndWriter();
        }
    }

    private void EndWriter()
    {
        if (_writer == null)
        {
            return;
        }

        _writer.WriteAudioSample(0, null).Check();
        _writer.WriteSubtitleSample(0, null).Check();
        _writer.EndIndex().Check();
        _writer.Dispose();
        _writer = null;
        _containerStreamContext?.Dispose();
        _containerStreamContext = null;
        _mediaStream?.Close();
        _segmentCompleted = true;
    }

    /// <summary>
    /// End of input: flushes the converter and compressor into the current segment and closes it.
    /// </summary>
    public void DrainWriter()
    {
        _logger.LogTrace("Draining audio track {Track} ({DrainWriterDuration} frames held)", _track, _drainWriterDuration);
        ResultEx.Check(_converter.Drain());
        while (true)
        {
            ResultEx.Check(_converter.ReadSample(out var convertedSample));
            if (convertedSample == null)
            {
                break;
            }

            ResultEx.Check(_compressor.WriteSample(convertedSample));
            convertedSample.Dispose();
        }

        ResultEx.Check(_compressor.Drain());
        // Whatever is left ends up in this last segment, however long it runs.
        _segmentSamples = long.MaxValue;
        while (_pendingSamples.Count > 0)
        {
            using var sample = _pendingSamples.Dequeue();
            if (_writer != null)
            {
                WriteCompressed(sample);
            }
        }

        if (_writer != null)
        {
            Process();
        }

        EndWriter();
    }

    public void Dispose()
    {
        if (_writer != null)
        {
            _writer.EndIndex().LogIfFailed();
            _writer.Dispose();
        }

        _containerStreamContext?.Dispose();
        while (_pendingSamples.Count > 0)
        {
            _pendingSamples.Dequeue().Dispose();
        }

        _loudnessAnalyzer?.Dispose();
        _converter.End().LogIfFailed();
        _converter.Dispose();
        _compressor.End().LogIfFailed();
        _compressor.Dispose();
        if (_channelMapConverter != null)
        {
            _channelMapConverter.End().LogIfFailed();
            _channelMapConverter.Dispose();
        }
    }
}
