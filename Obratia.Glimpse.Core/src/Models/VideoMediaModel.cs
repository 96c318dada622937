/*
 * Wraps a native container writer that takes encoded video from subclasses and can add a
 * video-scope filter chain in front of the encoder. The constructor binds output either to a file
 * stream model or to a media writer, and StartWriter must run before samples are written, because
 * the write helpers do nothing while no writer exists. Drain flushes the tracks, ends the index
 * and closes the stream. CreateVideoScope builds a chain of an optional resizer, an input
 * converter, the scope, a 420 converter and an optional overlay. PreprocessVideoScope and
 * DrainVideoScope push samples through that chain, and Dispose ends and releases every stage it
 * still owns.
 */
using System;
using System.IO;

using Obratia.Dib;

using ScopeMode = Obratia.Glimpse.Core.Hls.VideoScope;

namespace Obratia.Glimpse.Core.Models;

/// <summary>
/// Base for video writer models.
/// </summary>
public abstract class VideoMediaModel : IVideoMediaModel
{
    /// <summary>
    /// Contsructs a video model with specified stream and optional <see cref="IMediaWriter"/>
    /// </summary>
    /// <param name="mediaStream">A stream.</param>
    /// <param name="mediaWriter">Optional media writer.</param>
    protected VideoMediaModel(
        FileStreamModel mediaStream,
        IMediaWriter? mediaWriter = null)
    {
        // The stream takes precedence; when it is null the media writer is dereferenced without a
        // check, so one of the two must be supplied.
        if (mediaStream != null)
        {
            _mediaStream = mediaStream;
            _writeCallback = new CSwigStream.WriteCallback(mediaStream.NativeWrite);
        }
        else
        {
            // The delegate is kept in a field, so it stays referenced for as long as the model
            // exists.
            _writeCallback = new CSwigStream.WriteCallback(mediaWriter!.NativeWrite);
        }

        // Only the container context outlives the constructor; the wrapper stream object is
        // disposed as soon as the context has been built from it.
        using var cStream = new CSwigStream(_writeCallback);
        _containerStreamContext = new CContainerStreamContext(cStream);
    }

    /// <summary>
    /// Writes a video sample to the model.
    /// </summary>
    /// <param name="sample">A sample to write.</param>
    public abstract void Write(CVideoSample sample);

    /// <summary>
    /// Starts internal container writer.
    /// </summary>
    /// <param name="containerFormat">A format id of the container.</param>
    /// <param name="properties">Track properties.</param>
    /// <param name="configuration">Container writer configuration.</param>
    protected void StartWriter(uint containerFormat, CVideoProperties properties, IProperties? configuration = null)
    {
        _writer = CContainerWriter.Create(_containerStreamContext, containerFormat);
        // The writer counts as ended until BeginIndex succeeds, so Dispose does not call EndIndex
        // on a writer whose index was never begun when setup stops partway.
        _writerEnded = true;

        if (configuration != null)
        {
            ResultEx.Check(_writer.SetProperties(configuration));
        }

        // Any transport stream PID is removed from the caller's properties before the track is
        // added, so the container writer never receives that value.
        ResultEx.Check(properties.RemoveProperty(MediaProperty.Mpeg2TransportStreamPid));

        ResultEx.Check(_writer.AddVideoMedia(properties));

        var trackFormat = properties.GetFormat();
        // Every track gets a companion ancillary-data subtitle track on the same time scale,
        // except JPEG or PNG tracks and Y4M containers.
        if (
            trackFormat != VideoFormat.JPEG &&
            trackFormat != VideoFormat.Png &&
            containerFormat != ContainerFormat.Y4M)
        {
            // adding subtitle track
            using var subtitle = new CSubtitleProperties();
            ResultEx.Check(subtitle.SetTimeScale(properties.GetTimeScale()));
            ResultEx.Check(subtitle.SetFormat(SubtitleFormat.AncillaryData));
            ResultEx.Check(_writer.AddSubtitleMedia(subtitle));
        }

        // Only after BeginIndex is the writer open for samples; the flag is then cleared so
        // Dispose knows EndIndex is still owed.
        ResultEx.Check(_writer.BeginIndex());
        _writerEnded = false;
    }

    /// <summary>
    /// Writes video sample
    /// </summary>
    /// <param name="sample">A sample to write.</param>
    protected void WriteVideoSample(CVideoSample sample)
    {
        // Both tracks use index 0 within their media type. The call does nothing when StartWriter
        // has not run.
        _writer?.WriteVideoSample(0, sample).Validate();
    }

    /// <summary>
    /// Writes subtitle sample.
    /// </summary>
    /// <param name="sample">A sample to write.</param>
    protected void WriteSubtitleSample(CSubtitleSample sample)
    {
        _writer?.WriteSubtitleSample(0, sample).Validate();
    }

    /// <summary>
    /// Drains all the buffers
    /// </summary>
    public virtual void Drain()
    {
        // Writing a null sample flushes the video track. The subtitle track is flushed the same
        // way only if StartWriter actually added one.
        _writer?.WriteVideoSample(0, null).Validate();
        if (_writer?.GetSubtitleMediaCount() > 0)
        {
            _writer?.WriteSubtitleSample(0, null).Validate();
        }

        _writer?.EndIndex().Validate();

        // Setting the flag stops Dispose from ending the index a second time. The stream is closed
        // only when the model was built from a stream.
        _writerEnded = true;

        _mediaStream?.Close();
    }

    /// <summary>
    /// Disposes the model.
    /// </summary>
    public virtual void Dispose()
    {
        // Each scope stage is ended before it is released, in order from the final converter back
        // to the resizer. Stages that were never created are skipped.
        _videoConverter?.End().Validate();
        _videoConverter?.Dispose();

        _videoScope?.End().Validate();
        _videoScope?.Dispose();

        _videoScopeInputConverter?.End().Validate();
        _videoScopeInputConverter?.Dispose();

        _videoScopeResizer?.End().Validate();
        _videoScopeResizer?.Dispose();

        if (!_writerEnded)
        {
            _writer?.EndIndex().Validate();
            _writerEnded = true;
        }

        // The writer is disposed before the container context it was created on.
        _writer?.Dispose();

        _containerStreamContext?.Dispose();
    }

    /// <summary>
    /// Draining function for a filter chain
    /// </summary>
    /// <param name="first">An optional source filter.</param>
    /// <param name="next">An optional sink filter.</param>
    protected void Drain(CVideoFilter? first, CVideoFilter? next)
    {
        // A null source leaves the sample null, so the loop ends at once. A null sink discards
        // every drained sample, which is then disposed.
        first?.Drain().Validate();

        while (true)
        {
            CVideoSample? sample = null;
            first?.ReadSample(0, out sample).Validate();
            if (sample == null)
            {
                break;
            }

            // Each sample is disposed after it is forwarded, so the sink must not keep a reference
            // to it.
            next?.WriteSample(0, sample).Validate();

            sample.Dispose();
        }
    }

    /// <summary>
    /// Whether the model has a video scope.
    /// </summary>
    public bool HasVideoScope => _videoScope != null;

    /// <summary>
    /// Creates a video scope.
    /// </summary>
    /// <param name="inputProperties">A track properties.</param>
    /// <param name="videoScope">A mode of the scope.</param>
    /// <param name="overlay">Whether should overplay source image.</param>
    /// <param name="converter">Resulting video converter.</param>
    /// <exception cref="CreationException">An internal componnets fail to create.</exception>
    protected void CreateVideoScope(
        CVideoProperties inputProperties,
        ScopeMode videoScope,
        bool overlay,
        out CVideoConverter converter)
    {
        // This converter always runs: it turns the source into PackedRGB for a component parade,
        // or into planar YUV for other scope modes, and it keeps the source's video range.
        _videoScopeInputConverter = CVideoConverterInventory.CreateInstance(FilterType.VideoFormatConverter) ??
            throw new CreationException();

        _videoScopeInputConverter
            .SetProperty(CodeBookProperty.VideoFormatConverter.VideoRange, inputProperties.GetVideoRange())
            .Validate();

        if (videoScope == ScopeMode.ComponentParade)
        {
            // The component parade is drawn from a picture one third of the source width. The
            // resizer goes first if it accepts the source format directly, and otherwise after the
            // RGB conversion.
            _videoScopeResizer = CVideoConverterInventory.CreateInstance(FilterType.ResizeConverter) ??
                throw new CreationException();

            using var supportedFormats = _videoScopeResizer?.GetInputFormats() ??
                throw new Exception("Resizer input formats not supported");

            _videoScopeResizerFirst = supportedFormats.ContainsValue(inputProperties.GetFormat());

            // resizer in from: download and resize before scope converter
            if (_videoScopeResizerFirst)
            {
                using var displayAspectRatio = inputProperties.GetDisplayAspectRatio();
                // For a 1920-wide source with a 16:9 display aspect ratio, the target is 640 wide
                // and 1920*9/16 = 1080 high; the height uses the full width, not the reduced one.
                var destinationWidth = inputProperties.GetWidth() / 3;
                var destinationHeight = inputProperties.GetWidth() * displayAspectRatio.denominator / displayAspectRatio.numerator;

                FilterFactory.ConfigureResizer(
                    _videoScopeResizer,
                    inputProperties,
                    destinationWidth,
                    destinationHeight,
                    CodeBookProperty.ResizeConverter.Interpolation.NearestNeighbor);

                // The input converter takes the resizer's output properties as its input, so the
                // resizer must be configured before this point.
                using var interimProperties = _videoScopeResizer.GetOutputProperties()!;

                _videoScopeInputConverter.SetInputProperties(interimProperties).Validate();

                _videoScopeInputConverter
                    .SetFourProperty(CodeBookProperty.MediaFilter.OutputFormat, VideoFormat.PackedRGB)
                    .Validate();
                _videoScopeInputConverter.Begin().Validate();
            }
            // resizer in to: download and resize after scope converter
            else
            {
                _videoScopeInputConverter.SetInputProperties(inputProperties).Validate();
                _videoScopeInputConverter
                    .SetFourProperty(CodeBookProperty.MediaFilter.OutputFormat, VideoFormat.PackedRGB)
                    .Validate();
                _videoScopeInputConverter.Begin().Validate();

                using var interimProperties = _videoScopeInputConverter.GetOutputProperties()!;
                using var displayAspectRatio = interimProperties.GetDisplayAspectRatio();
                var destinationWidth = interimProperties.GetWidth() / 3;
                var destinationHeight = interimProperties.GetWidth() * displayAspectRatio.denominator / displayAspectRatio.numerator;

                FilterFactory.ConfigureResizer(
                    _videoScopeResizer,
                    interimProperties,
                    destinationWidth,
                    destinationHeight,
                    CodeBookProperty.ResizeConverter.Interpolation.NearestNeighbor);
            }
        }
        else
        {
            _videoScopeInputConverter.SetInputProperties(inputProperties).Validate();
            // The planar output keeps 4:2:0 or 4:2:2 subsampling; any other subsampling becomes
            // 4:4:4.
            if (inputProperties.GetSubsampling() == CVideoProperties.YUV420)
            {
                _videoScopeInputConverter
                    .SetFourProperty(CodeBookProperty.MediaFilter.OutputFormat, VideoFormat.Planar420YUV)
                    .Validate();
            }
            else if (inputProperties.GetSubsampling() == CVideoProperties.YUV422)
            {
                _videoScopeInputConverter
                    .SetFourProperty(CodeBookProperty.MediaFilter.OutputFormat, VideoFormat.Planar422YUV)
                    .Validate();
            }
            else
            {
                _videoScopeInputConverter
                    .SetFourProperty(CodeBookProperty.MediaFilter.OutputFormat, VideoFormat.Planar444YUV)
                    .Validate();
            }

            _videoScopeInputConverter.Begin().Validate();
        }

        // The scope reads from whichever stage comes last before it: the input converter when
        // there is no resizer or the resizer runs first, otherwise the resizer.
        using var inputScopeProperties = _videoScopeResizer == null || _videoScopeResizerFirst ?
            _videoScopeInputConverter.GetOutputProperties()! :
            _videoScopeResizer.GetOutputProperties()!;

        _videoScope = CVideoConverterInventory.CreateInstance(FilterType.VideoScopeConverter) ??
            throw new CreationException();

        _videoScope.SetInputProperties(inputScopeProperties).Validate();
        _videoScope.SetProperty(CodeBookProperty.VideoScopeConverter.VideoScopeMode, (int)videoScope).Validate();
        _videoScope.Begin().Validate();

        using var outputScopeProperties = _videoScope.GetOutputProperties()!;

        _videoConverter = CVideoConverterInventory.CreateInstance(FilterType.VideoFormatConverter) ??
            throw new CreationException();

        // The scope output is always converted to planar 4:2:0 before it reaches the encoder side.
        _videoConverter.SetInputProperties(outputScopeProperties).Validate();

        _videoConverter
            .SetFourProperty(CodeBookProperty.MediaFilter.OutputFormat, VideoFormat.Planar420YUV)
            .Validate();

        _videoConverter.Begin().Validate();

        // Without overlay the 420 converter is handed to the caller, and the field is cleared, so
        // Dispose will not end or release it and PreprocessVideoScope sends scope samples straight
        // to the caller's converter.
        if (!overlay)
        {
            // encode video scope only, i.e. source picture is replaced
            converter = _videoConverter;
            _videoConverter = null;
            return;
        }

        // encode scope over source picture
        using var outputVideoConverterProperties = _videoConverter.GetOutputProperties()!;

        // With overlay the 420 converter stays internal and feeds a new overlay converter built
        // from its output properties. That overlay converter goes to the caller and is not tracked
        // or disposed here.
        converter = CVideoConverterInventory.CreateInstance(FilterType.VideoOverlayConverter)!;
        converter.SetInputProperties(outputVideoConverterProperties).Validate();
        converter.SetFourProperty(CodeBookProperty.MediaFilter.OutputFormat, VideoFormat.Planar420YUV).Validate();
        converter.Begin().Validate();
    }

    /// <summary>
    /// Drains the video scope.
    /// </summary>
    /// <param name="converter">A next element in the converter chain.</param>
    protected void DrainVideoScope(CVideoConverter converter)
    {
        // Only the input converter and the scope are drained here, in chain order, so the input
        // converter's last frames reach the scope before the scope flushes into the caller's
        // converter.
        if (_videoScope != null)
        {
            Drain(_videoScopeInputConverter!, _videoScope);
            Drain(_videoScope, converter);
        }
    }

    /// <summary>
    /// Processes samples in the video converter.
    /// </summary>
    /// <param name="videoScopeSample">A video scope sample.</param>
    /// <param name="converter">A next element in the converter chain.</param>
    /// <param name="process">An optinoal operation.</param>
    protected void PreprocessVideoConverter(
        CVideoSample videoScopeSample,
        CVideoConverter converter,
        Action? process)
    {
        // The scope sample is consumed and disposed here. The 420 converter must still be held, so
        // this runs only in overlay mode.
        _videoConverter!.WriteSample(videoScopeSample).Validate();
        videoScopeSample.Dispose();

        while (true)
        {
            _videoConverter.ReadSample(out CVideoSample? sample).Validate();
            if (sample == null)
            {
                break;
            }

            converter.WriteSample(sample).Validate();
            sample.Dispose();

            // The callback runs once for each sample delivered to the caller's converter, not once
            // for each input sample.
            process?.Invoke();
        }
    }

    /// <summary>
    /// Processes samples in the scope soft filter chain.
    /// </summary>
    /// <param name="sample">A sample to process</param>
    /// <param name="converter">A next converter element.</param>
    /// <param name="process">An optional operation to execute after read sample.</param>
    protected void PreprocessVideoScope(
        CVideoSample sample,
        CVideoConverter converter,
        Action? process)
    {
        // resizer in from case
        if (_videoScopeResizer != null && _videoScopeResizerFirst)
        {
            // The resize-first path reads exactly one resized sample per input sample and gives it
            // to the input converter.
            _videoScopeResizer.WriteSample(sample).Validate();
            _videoScopeResizer.ReadSample(out CVideoSample? resizedSample).Validate();
            _videoScopeInputConverter!.WriteSample(resizedSample!).Validate();
            resizedSample!.Dispose();
        }
        else
        {
            _videoScopeInputConverter!.WriteSample(sample).Validate();
        }

        while (true)
        {
            // The input converter may return several samples or none for one input. The loop ends
            // when it returns null.
            _videoScopeInputConverter!.ReadSample(out CVideoSample? outputConverterSample).Validate();

            if (outputConverterSample != null)
            {
                // resizer in to case
                if (_videoScopeResizer != null && !_videoScopeResizerFirst)
                {
                    // In resize-after mode each converted frame is resized one for one before it
                    // reaches the scope.
                    _videoScopeResizer.WriteSample(outputConverterSample).Validate();
                    outputConverterSample.Dispose();

                    _videoScopeResizer.ReadSample(out CVideoSample? resizedFrameSample).Validate();
                    _videoScope!.WriteSample(resizedFrameSample!).Validate();
                    resizedFrameSample!.Dispose();
                }
                else
                {
                    _videoScope!.WriteSample(outputConverterSample).Validate();
                    outputConverterSample.Dispose();
                }

                // Scope output goes through the internal 420 converter when overlay mode kept it.
                // Otherwise it goes directly to the caller's converter, and the callback runs once
                // per sample.
                while (true)
                {
                    _videoScope.ReadSample(out CVideoSample? scopeSample).Validate();

                    if (scopeSample == null)
                    {
                        break;
                    }

                    if (_videoConverter != null)
                    {
                        PreprocessVideoConverter(scopeSample, converter, process);
                        continue;
                    }

                    converter.WriteSample(scopeSample).Validate();
                    scopeSample.Dispose();

                    process?.Invoke();
                }

                continue;
            }

            break;
        }
    }

    /// <summary>
    /// Holds the callback given to the native stream wrapper; it is assigned in every constructor
    /// path.
    /// </summary>
    private readonly CSwigStream.WriteCallback _writeCallback;
    private readonly Stream? _mediaStream;
    private readonly CContainerStreamContext _containerStreamContext;
    private CContainerWriter? _writer;
    /// <summary>
    /// True whenever EndIndex has been called or BeginIndex has not yet succeeded; Dispose ends the
    /// index only while this is false.
    /// </summary>
    private bool _writerEnded;
    private CVideoConverter? _videoScope;
    private CVideoConverter? _videoScopeInputConverter;
    private CVideoConverter? _videoScopeResizer;
    /// <summary>
    /// Set only for component parade mode: true when the resizer accepts the source format and so
    /// runs before the input converter.
    /// </summary>
    private bool _videoScopeResizerFirst;
    /// <summary>
    /// Non-null only in overlay mode after CreateVideoScope; PreprocessVideoScope uses it to decide
    /// whether scope samples go through the 420 converter.
    /// </summary>
    private CVideoConverter? _videoConverter;
}
