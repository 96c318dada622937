/*
 * Encodes incoming video frames into an MPEG-2 transport stream proxy at a variant's width and
 * bitrate, and writes per-frame ID3 timecode metadata alongside. The constructor builds the chain
 * in order: an optional compositor that lays alpha video over a checkerboard, then either a
 * video-scope converter or a format converter plus a resize or deinterlace stage in an order
 * chosen by pixel format. Next comes a compressor fed by the last stage, then an overlay that
 * settings changes can replace. Write passes each frame through InitializeMetadata and the chain,
 * and Process pumps Second, the overlay and the compressor into the writer. Drain flushes the
 * stages in order and pads with black frames up to the expected count.
 */
using System;
using System.Collections.Immutable;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Obratia.Dib;
using Obratia.Glimpse.Core.Hls;
using Obratia.Glimpse.Core.Models;
using Obratia.Glimpse.Core.Settings;
using DeinterlaceModes = Obratia.Dib.CodeBookProperty.DeinterlaceConverter.DeinterlaceModes;

namespace Obratia.Glimpse.Core.Models;

using Dto;
using Microsoft.Extensions.Options;
using System.IO;
using System.Reflection;

public class ProxyVideoMediaModel : VideoMediaModel
{
    /// <summary>
    /// Options for the per-frame metadata JSON: camel-case names, with null properties left out.
    /// </summary>
    private static readonly JsonSerializerOptions JsonSerializerOptions = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
    };
    private static readonly PropertyName CompositionTimePropertyName = PropertyName.Create("compositionTime");
    private static readonly PropertyName TimecodePropertyName = PropertyName.Create("timecode");
    private static readonly PropertyName FramePropertyName = PropertyName.Create("frame");
    private readonly CVideoConverter _converter;
    private readonly bool _resizerFirst;
    private readonly CVideoConverter _resizer;
    private readonly CVideoCompressor _compressor;
    private readonly GenericSerialDisposable<CVideoConverter> _overlay;
    /// <summary>
    /// Frame number for the next metadata sample. It starts at the requested frame and rises by one
    /// per InitializeMetadata call, so timecodes continue from the request point.
    /// </summary>
    private int _frame;
    /// <summary>
    /// Count of samples handed to the compressor. Drain compares it with _expectedFrames to decide
    /// how many black frames to add.
    /// </summary>
    private int _compressorFramesIngested;
    private int _expectedFrames;
    private readonly EncodeSettings _encodeSettings;
    private readonly Variant _variant;
    /// <summary>
    /// Set once the writer starts. The first sample taken from Second gets the KeyFrameAligned
    /// hint, and then the flag is cleared.
    /// </summary>
    private bool _firstFrame;
    private readonly Device _device;
    private readonly string _userName;
    /// <summary>
    /// Subscription from overlaySettings.OnChange. It stays null when video scope is used or
    /// construction returned early.
    /// </summary>
    private readonly IDisposable _overlayChange;
    /// <summary>
    /// Set only when the alpha channel is drawn: _alphaConverter makes packed RGBA and _compositor
    /// combines it with _checkerboardSample.
    /// </summary>
    private CVideoFanInConverter _compositor;
    private CVideoConverter _alphaConverter;
    private CVideoSample _checkerboardSample;

    public ProxyVideoMediaModel(
        int requestFrame,
        int expectedFrames,
        IndexerModel indexer,
        CVideoProperties outputProperties,
        FileStreamModel stream,
        IMediaWriter mediaWriter,
        EncodeSettings encodeSettings,
        IOptionsMonitor<OverlaySettings> overlaySettings,
        string userName,
        Variant variant,
        Device device,
        bool drawAlphaChannel,
        VideoScope videoScope)
        : base(stream, mediaWriter)
    {
        _overlay = new GenericSerialDisposable<CVideoConverter>();
        _userName = userName;
        _frame = requestFrame;
        _expectedFrames = expectedFrames;
        _encodeSettings = encodeSettings;
        _variant = variant;
        _device = device;

        // Returns early: with no output properties, no filter, compressor or writer is created.
        if (outputProperties == null)
        {
            return;
        }

        // The compositor's output replaces outputProperties, so every later stage is configured
        // for the composited RGBA frames.
        if (drawAlphaChannel)
        {
            CreateAlphaChannelConverter(outputProperties);
            outputProperties = _compositor.GetOutputProperties();
        }

        // In video scope mode the base class builds the converter and _resizer stays null. With
        // _resizerFirst true, First is null and the converter is Second.
        if (videoScope != VideoScope.None)
        {
            CreateVideoScope(outputProperties, videoScope, false, out _converter);
            _resizerFirst = true;
        }
        else
        {
            var sourceIsInterlaced = outputProperties.GetFieldOrder() == CVideoProperties.LowerFieldFirst || outputProperties.GetFieldOrder() == CVideoProperties.UpperFieldFirst;
            var deinterlaceMode = variant.Deinterlace;
            // Devices at SmallHeight or above get half-height field deinterlacing when the variant
            // names no mode.
            if (deinterlaceMode is null && device >= Device.SmallHeight)
            {
                deinterlaceMode = DeinterlaceModes.Field1_HalfHeight;
            }
            // Deinterlacing takes the resizer's place only when the width already matches the
            // variant. The format converter runs first and feeds the deinterlacer, so
            // _resizerFirst is false.
            if (sourceIsInterlaced && deinterlaceMode is not null && outputProperties.GetWidth() == _variant.Width)
            {
                _resizerFirst = false;
                _converter = FilterFactory.GetVideoConverter(outputProperties);
                using var converterProperties = _converter?.GetOutputProperties();
                _resizer = CVideoConverterInventory.CreateInstance(FilterType.DeinterlacerConverter);
                ResultEx.Check(_resizer.SetInputProperties(converterProperties));
                ResultEx.Check(_resizer.SetProperty(CodeBookProperty.DeinterlaceConverter.DeinterlaceMode, (int) deinterlaceMode));
                ResultEx.Check(_resizer.Begin());
            }
            else if (outputProperties.GetWidth() == _variant.Width)
            {
                _resizerFirst = true;
                _converter = FilterFactory.GetVideoConverter(outputProperties);
            }
            else
            {
                // The width differs. The resize stage goes first if it accepts the source pixel
                // format. Otherwise the converter runs first and the resizer is configured from
                // the converter's output.
                _resizer = CVideoConverterInventory.CreateInstance(FilterType.ResizeConverter);
                using var allowedInputFormats = _resizer?.GetInputFormats();
                if (allowedInputFormats is null)
                {
                    // If the resizer reports no input formats, construction stops here without a
                    // compressor or writer.
                    return;
                }
                _resizerFirst = allowedInputFormats.ContainsValue(outputProperties.GetFormat());
                if (_resizerFirst)
                {
                    FilterFactory.ConfigureResizer(_resizer, outputProperties, _variant.Width, encodeSettings.Interpolation);
                    using var resizerProperties = _resizer.GetOutputProperties();
                    _converter = FilterFactory.GetVideoConverter(resizerProperties);
                }
                else
                {
                    _converter = FilterFactory.GetVideoConverter(outputProperties);
                    using var converterProperties = _converter?.GetOutputProperties();
                    FilterFactory.ConfigureResizer(_resizer, converterProperties, _variant.Width, encodeSettings.Interpolation);
                }
            }
        }

        // The compressor reads from whichever stage is Second, so its input matches the end of the
        // chain.
        _compressor = FilterFactory.GetVideoCompressor(_resizerFirst ? _converter : _resizer, _variant.Bitrate, _encodeSettings, device);
        using var compressorOutputProperties = _compressor.GetOutputProperties();
        if (videoScope == VideoScope.None)
        {
            // The overlay is sized to the compressor output, and these captured values are reused
            // when the overlay settings change.
            var outputWidth = compressorOutputProperties.GetWidth();
            var outputHeight = compressorOutputProperties.GetHeight();

            CreateOverlayConverter(indexer, overlaySettings.CurrentValue, outputWidth, outputHeight);

            // The OnChange callback can replace the overlay while frames are flowing, which is why
            // CreateOverlayConverter and Process both lock _overlay.
            _overlayChange = overlaySettings.OnChange(newOverlay => CreateOverlayConverter(indexer, newOverlay, outputWidth, outputHeight));
        }

        using var initialSampleProperties = new CProperties();
        // PtsOffset turns the starting frame into 90 kHz ticks. For example, frame duration 1001
        // at time scale 30000 with requestFrame 300 gives 1001*300*90000/30000 = 900900, about
        // 10.01 s. The 90000L factor makes the product a long before the division.
        ResultEx.Check(initialSampleProperties.SetProperty(Dib.PackageProperty.Mpeg2Container.PtsOffset, compressorOutputProperties.GetFrameDuration() * requestFrame * 90000L / compressorOutputProperties.GetTimeScale()));

        StartWriter(ContainerFormat.MPEG2_TS, compressorOutputProperties, initialSampleProperties);
        _firstFrame = true;
    }

    private void CreateOverlayConverter(
        IndexerModel indexer, OverlaySettings overlaySettings, int width, int height)
    {
        // An overlay is built only when the settings carry file content and the indexer is not
        // invalid. Otherwise the value is set to null, and Process then skips the overlay.
        lock (_overlay)
        {
            _overlay.Value = !string.IsNullOrEmpty(overlaySettings.FileContent) && !indexer.Invalid
                ? FilterFactory.GetVideoOverlay(_compressor, overlaySettings, _userName, width, height)
                : null;
        }
    }
    
    private void CreateAlphaChannelConverter(CVideoProperties inputProperties)
    {
        _alphaConverter = CVideoConverterInventory.CreateInstance(FilterType.VideoFormatConverter) ?? throw new CreationException();
        ResultEx.Check(_alphaConverter.SetInputProperties(inputProperties));
        // Converts the source to packed RGBA so it can be composited.
        ResultEx.Check(_alphaConverter.SetFourProperty(CodeBookProperty.MediaFilter.OutputFormat, VideoFormat.PackedRGBA));
        ResultEx.Check(_alphaConverter.Begin());
        using var alphaOutputProperties = _alphaConverter.GetOutputProperties();
        _compositor = CVideoFanInConverterInventory.CreateInstance(FilterType.VideoCompositionConverter) ?? throw new CreationException();
        // Both compositor inputs use the same RGBA properties: input 0 gets the checkerboard and
        // input 1 gets the video in Preprocess.
        ResultEx.Check(_compositor.AddInputMedia(alphaOutputProperties));
        ResultEx.Check(_compositor.AddInputMedia(alphaOutputProperties));
        ResultEx.Check(_compositor.Begin());
        // Background frame: a grey, fully opaque checkerboard with squareSize = width / 20, for
        // example 96 pixels when the width is 1920.
        _checkerboardSample = new CVideoSample(0, 0L, 0);
        var width = alphaOutputProperties.GetWidth();
        var height = alphaOutputProperties.GetHeight();
        var data = new byte[width * height * 4];
        var squareSize = width / 20;
        for (var y = 0; y < height; y++)
        {
            for (var x = 0; x < width; x++)
            {
                // Equality binds tighter than ^, so a pixel is 255 when exactly one of its column
                // and row square indices is even, and 128 otherwise. For example, (0,0) is 128,
                // and (96,0) with squareSize 96 is 255.
                var component = x / squareSize % 2 == 0 ^ y / squareSize % 2 == 0 ? (byte) 255 : (byte) 128;
                // Four bytes per pixel, with the fourth always 255. The data reference below is
                // given the same row stride, width * 4.
                data[(y * width + x) * 4] = component;
                data[(y * width + x) * 4 + 1] = component;
                data[(y * width + x) * 4 + 2] = component;
                data[(y * width + x) * 4 + 3] = 255;
            }
        }
        CByteArray.FromByteArray(data, data.Length, out var bytes);
        using var dataReference = new CPixelBufferDataReference(bytes, width, height, width * 4);
        bytes.Dispose();
        ResultEx.Check(_checkerboardSample.SetDataReference(dataReference));
    }

    /// <summary>
    /// Each stage is ended before it is disposed: the alpha stages first, then the converter,
    /// resizer, overlay and compressor, and the base writer last.
    /// </summary>
    public override void Dispose()
    {
        _checkerboardSample?.Dispose();
        if (_compositor != null)
        {
            ResultEx.Check(_compositor.End());
        }
        _compositor?.Dispose();
        if (_alphaConverter != null)
        {
            ResultEx.Check(_alphaConverter.End());
        }
        _alphaConverter?.Dispose();
        if (_converter != null)
        {
            ResultEx.Check(_converter.End());
        }
        _converter?.Dispose();
        if (_resizer != null)
        {
            ResultEx.Check(_resizer.End());
        }
        _resizer?.Dispose();
        // The settings subscription is dropped before the overlay ends, so a settings change
        // cannot install a new overlay afterwards.
        _overlayChange?.Dispose();
        if (_overlay.Value != null)
        {
            ResultEx.Check(_overlay.Value.End());
        }
        _overlay.Value?.Dispose();
        _overlay.Dispose();
        if (_compressor != null)
        {
            ResultEx.Check(_compressor.End());
        }
        _compressor?.Dispose();
        base.Dispose();
    }

    /// <summary>
    /// First and Second give the chain order. First is null when only the converter exists, and
    /// Preprocess then writes straight to Second.
    /// </summary>
    public CVideoFilter First => _resizerFirst ? _resizer : _converter;
    public CVideoFilter Second => _resizerFirst ? _converter : _resizer;

    /// <summary>
    /// Upstream stages are drained before downstream ones, with Process in between. This moves
    /// their output into the compressor before the compressor itself is drained.
    /// </summary>
    public override void Drain()
    {
        DrainVideoScope(_converter);
        Drain(First, Second);
        using var compressorOutputProperties = _compressor?.GetOutputProperties();
        Second?.Drain();
        Process();
        // Padding: if fewer samples reached the compressor than expected, black frames fill the
        // gap. For example, 240 ingested of 250 expected adds 10 black frames, pumping after each
        // one.
        if (_compressorFramesIngested < _expectedFrames)
        {
            using var inputProperties = _compressor.GetInputProperties();
            using var blackSample = _compressor.CreateBlackSample(inputProperties);
            while (_compressorFramesIngested < _expectedFrames)
            {
                ResultEx.Check(_compressor.WriteSample(blackSample));
                _compressorFramesIngested++;
                Process();
            }
        }
        _compressor?.Drain();
        Process();
        base.Drain();
    }

    /// <summary>
    /// Metadata for the incoming frame is emitted first, before the frame enters the chain.
    /// </summary>
    private void Preprocess(CVideoSample sample)
    {
        using var properties = _compressor?.GetOutputProperties();
        InitializeMetadata(sample, properties);
        if (_alphaConverter != null)
        {
            ResultEx.Check(_alphaConverter.WriteSample(sample));
            ResultEx.Check(_alphaConverter.ReadSample(out var convertedSample));
            // When there is no RGBA output yet, null samples are written to both compositor
            // inputs.
            if (convertedSample == null)
            {
                ResultEx.Check(_compositor.WriteSample(0, default));
                ResultEx.Check(_compositor.WriteSample(1, default));
            }
            else
            {
                // The checkerboard takes the frame's duration so both compositor inputs match.
                ResultEx.Check(_checkerboardSample.SetDuration(convertedSample.GetDuration()));
                ResultEx.Check(_compositor.WriteSample(0, _checkerboardSample));
                ResultEx.Check(_compositor.WriteSample(1, convertedSample));
                convertedSample.Dispose();
            }
            ResultEx.Check(_compositor.ReadSample(out var compositedSample));
            // From here on, sample is the composited frame, which this method disposes below.
            // Without alpha, the incoming sample is not disposed here.
            sample = compositedSample;
        }
        if (First == null)
        {
            Second?.WriteSample(0, sample);
        }
        else
        {
            ResultEx.Check(First.WriteSample(0, sample));
            // The first stage may return zero or several samples per input. Each one is forwarded
            // to Second until the read returns null.
            while (true)
            {
                ResultEx.Check(First.ReadSample(0, out var firstSampleOut));
                if (firstSampleOut == null)
                {
                    break;
                }
                Second?.WriteSample(0, firstSampleOut);
                firstSampleOut.Dispose();
            }
        }

        if (_alphaConverter != null)
        {
            sample?.Dispose();
        }
        // Pumps whatever Second and the compressor can now produce.
        Process();
    }

    public override void Write(CVideoSample sample)
    {
        if (HasVideoScope)
        {
            // Video scope input takes the base class path, which uses _converter and calls back
            // into Process.
            PreprocessVideoScope(sample, _converter, Process);
        }
        else
        {
            Preprocess(sample);
        }
    }

    /// <summary>
    /// Builds one subtitle sample per video frame. It carries an ID3 user text frame named
    /// TimeCode, whose value is JSON of the frame's descriptive metadata plus the frame number,
    /// timecode and composition time.
    /// </summary>
    private void InitializeMetadata(CVideoSample sample, CVideoProperties videoProperties)
    {
        if (sample == null) return;
        using var metadata = sample.GetMetadata() ?? new CMetadata();
        // VBI data is removed before the remaining metadata is read.
        metadata.RemoveElement(MetadataType.Vbi);

        using var copyMetadata = new CMetadata();
        using var swigId3Metadata = new CId3Metadata();
        ResultEx.Check(swigId3Metadata.SetDisplayOrder(true));
        using var id3Tag = new CId3Tag();
        ResultEx.Check(swigId3Metadata.SetTag(id3Tag));

        var values = metadata.GetDescriptiveRepresentation() ?? new CProperties();
        var existingData = sample.GetUserData();

        // User data on the sample is merged into the values, and its reference is released after
        // upcasting.
        if (existingData != null)
        {
            using var existingProperties = CProperties.Upcast(existingData);
            existingData.Release();
            ResultEx.Check(values.SetProperties(existingProperties));
        }

        ResultEx.Check(values.SetProperty(FramePropertyName, _frame));

        var frameRate = videoProperties.GetFrameRate();
        var frameRateD = frameRate.ToDouble();
        var roundedFrameRate = (int)Math.Ceiling(frameRateD);
        // The timecode base is the frame rate rounded up. Drop-frame counting is used only for
        // fractional rates that round to 30 or 60: 29.97 gives 30 with drop-frame, while 23.976
        // gives 24 without.
        using var timeCode = new CTimeCode(
            videoProperties.GetTimeScale(),
            videoProperties.GetFrameDuration(),
            roundedFrameRate,
            (frameRateD != roundedFrameRate) && (roundedFrameRate == 30 || roundedFrameRate == 60));
        // The post-increment stamps this frame with the current _frame and advances it for the
        // next sample.
        timeCode.FromFrames(_frame++);
        using var timeCodeString = timeCode.ToString(';');
        var roundedFrameRateD = Math.Round(frameRateD, 3);
        // Stored as the ';'-separated timecode, then '@', then the rate rounded to three decimals
        // in invariant culture, such as 29.97.
        ResultEx.Check(values.SetProperty(TimecodePropertyName, timeCodeString.GetChars() + "@" + roundedFrameRateD.ToString(CultureInfo.InvariantCulture)));

        // Formatted as whole seconds and truncated milliseconds padded to three digits. For
        // example, 3003 at time scale 30000 is 0.1001 s, giving "0.100", and 60000 gives "2.000".
        double compositionTime = sample.GetCompositionTime();
        double timeScale = videoProperties.GetTimeScale();
        double seconds = compositionTime / timeScale;
        var wholeSeconds = (int) (Math.Floor(seconds));
        var millis = (int) (Math.Floor((seconds - wholeSeconds) * 1000));
        var timeString = wholeSeconds.ToString(CultureInfo.InvariantCulture) + '.' + millis.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0');

        ResultEx.Check(values.SetProperty(CompositionTimePropertyName, timeString));

        var item = PropertiesExt.GetProperties(null, values);
        // Rates that round above 39, such as 50 or 59.94, also have their timecodes adjusted
        // through ProcessHiFrameRateTimecodes on the items named metadata.
        if (roundedFrameRate > 39)
        {
            PropertiesExt.ProcessHiFrameRateTimecodes(item.Where(p => p.Name == "metadata").ToArray(), frameRateD, roundedFrameRate);
        }
        values.Dispose();
        var properties = JsonSerializer.Serialize(item, JsonSerializerOptions);

        AddId3Frame(id3Tag, "TimeCode", properties);
        ResultEx.Check(copyMetadata.AddElement(swigId3Metadata));

        // The subtitle sample is given the video frame's duration before being written.
        using var sampleToWrite = new CSubtitleSample();
        ResultEx.Check(sampleToWrite.SetMetadata(copyMetadata));
        ResultEx.Check(sampleToWrite.SetDuration(sample.GetDuration()));
        WriteSubtitleSample(sampleToWrite);
    }

    /// <summary>
    /// Adds an ID3 user text frame whose description is the identifier and whose value is the given
    /// text.
    /// </summary>
    private static void AddId3Frame(CId3Tag id3Tag, string identifier, string value)
    {
        using var id3UserFrame = new CId3UserTextFrame();
        using var id3Identifier = new CId3Text(identifier);
        ResultEx.Check(id3UserFrame.SetDescription(id3Identifier));
        using var id3Value = new CId3Text(value);
        ResultEx.Check(id3UserFrame.SetValue(id3Value));
        ResultEx.Check(id3Tag.AddFrame(id3UserFrame));
    }

    /// <summary>
    /// Pump loop: compressed output is written out before more input is fed in. Feeding stops when
    /// Second has nothing left or the overlay read fails.
    /// </summary>
    private void Process()
    {
        while (_compressor != null)
        {
            ResultEx.Check(_compressor.ReadSample(0, out var compressedSample));
            if (compressedSample != null)
            {
                using var _ = new CMetadata();
                // Metadata is cleared from each compressed sample before writing. Frame metadata
                // goes out separately as subtitle samples from InitializeMetadata.
                ResultEx.Check(compressedSample.SetMetadata(default));
                WriteVideoSample(compressedSample);
                compressedSample.Dispose();
            }
            else
            {
                CVideoSample sample = null;
                Second?.ReadSample(0, out sample);
                if (sample == null)
                {
                    break;
                }

                if (_firstFrame)
                {
                    // Only the first frame that reaches the compressor is marked KeyFrameAligned.
                    ResultEx.Check(sample.SetHint(sample.GetHint() | CMediaSample.KeyFrameAligned));
                    _firstFrame = false;
                }

                // The lock guards against the settings callback replacing the overlay mid-frame.
                // The input sample is disposed and replaced by the overlay's output.
                lock (_overlay)
                {
                    if (_overlay.Value != null)
                    {
                        ResultEx.Check(_overlay.Value.WriteSample(sample));
                        sample.Dispose();
                        if (_overlay.Value.ReadSample(out sample).Failed())
                        {
                            break;
                        }
                    }
                }
                _compressor?.WriteSample(sample);
                if (sample != null)
                {
                    // Only non-null samples count toward the total that Drain pads up to.
                    _compressorFramesIngested++;
                }
                sample?.Dispose();
            }
        }
    }
}
