/*
 * Encodes video samples into JPEG frames: a converter, either a general video converter or one
 * built for the chosen video scope, feeds a JPEG compressor whose output properties configure the
 * writer. With a scope, Write hands samples to PreprocessVideoScope with Process as the callback;
 * otherwise it writes to the converter and runs Process, which pulls converted samples one by one,
 * compresses each synchronously and writes it out.
 */
using Obratia.Dib;
using Obratia.Glimpse.Core.Hls;

namespace Obratia.Glimpse.Core.Models;

public class HighResolutionVideoMediaModel : VideoMediaModel
{
    /// <summary>
    /// Video converter.
    /// </summary>
    private readonly CVideoConverter? _converter;

    /// <summary>
    /// Video compressor.
    /// </summary>
    private readonly CVideoCompressor _compressor;

    public HighResolutionVideoMediaModel(CVideoProperties outputProperties, FileStreamModel mediaStream, VideoScope videoScope) : base(mediaStream)
    {

        if (videoScope != VideoScope.None)
        {
            CreateVideoScope(outputProperties, videoScope, true, out _converter);
        }
        else
        {
            _converter = FilterFactory.GetVideoConverter(outputProperties);
        }

        _compressor = FilterFactory.GetJpegCompressor(_converter);

        using var compressedProps = _compressor.GetOutputProperties();

        StartWriter(ContainerFormat.Video, compressedProps);

    }

    /// <summary>
    /// Ends and disposes the converter before the compressor, calling End before Dispose on each.
    /// </summary>
    public override void Dispose()
    {
        if (_converter is not null)
            ResultEx.Check(_converter.End());
        _converter?.Dispose();

        ResultEx.Check(_compressor.End());
        _compressor.Dispose();
        
        base.Dispose();
    }

    public override void Drain()
    {
        DrainVideoScope(_converter); 

        // Flushing the converter before Process lets samples it still holds reach the compressor
        // before the base drains.
        ResultEx.Check(_converter!.Drain());

        Process();

        base.Drain();
    }

    public override void Write(CVideoSample sample)
    {
        if (HasVideoScope)
        {
            PreprocessVideoScope(sample, _converter!, Process);
            return;
        }

        ResultEx.Check(_converter!.WriteSample(0, sample));

        Process();


    }

    private void Process()
    {
        while (_converter is not null)
        {
            ResultEx.Check(_converter.ReadSample(0, out var videoSample));
            if (videoSample is null)
                break;
    
            ResultEx.Check(_compressor.WriteSample(videoSample));
            _compressor.WaitForOutputMedia();

            ResultEx.Check(_compressor.ReadSample(out var compressedSample));
            videoSample.Dispose();

            WriteVideoSample(compressedSample);

            compressedSample.Dispose();
        }
    }
}
